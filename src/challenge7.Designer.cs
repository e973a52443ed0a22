namespace NetChallenge2014
{
    partial class challenge7
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.privChkBx = new System.Windows.Forms.CheckBox();
            this.TermChkBx = new System.Windows.Forms.CheckBox();
            this.hostnmChkBx = new System.Windows.Forms.CheckBox();
            this.fa2NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa2Chk = new System.Windows.Forms.CheckBox();
            this.fa1NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa1Chk = new System.Windows.Forms.CheckBox();
            this.fa0NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa0Chk = new System.Windows.Forms.CheckBox();
            this.ospfChk = new System.Windows.Forms.CheckBox();
            this.areaChk = new System.Windows.Forms.CheckBox();
            this.shRunChk = new System.Windows.Forms.CheckBox();
            this.costChk = new System.Windows.Forms.CheckBox();
            this.shIpRouteChk = new System.Windows.Forms.CheckBox();
            this.shIpProChk = new System.Windows.Forms.CheckBox();
            this.shIpIntBriChk = new System.Windows.Forms.CheckBox();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // privChkBx
            // 
            this.privChkBx.AutoSize = true;
            this.privChkBx.Location = new System.Drawing.Point(16, 15);
            this.privChkBx.Margin = new System.Windows.Forms.Padding(4);
            this.privChkBx.Name = "privChkBx";
            this.privChkBx.Size = new System.Drawing.Size(208, 21);
            this.privChkBx.TabIndex = 2;
            this.privChkBx.Text = "Enter privileged EXEC Mode";
            this.privChkBx.UseVisualStyleBackColor = true;
            // 
            // TermChkBx
            // 
            this.TermChkBx.AutoSize = true;
            this.TermChkBx.Location = new System.Drawing.Point(16, 43);
            this.TermChkBx.Margin = new System.Windows.Forms.Padding(4);
            this.TermChkBx.Name = "TermChkBx";
            this.TermChkBx.Size = new System.Drawing.Size(231, 21);
            this.TermChkBx.TabIndex = 3;
            this.TermChkBx.Text = "Enter router configuration mode";
            this.TermChkBx.UseVisualStyleBackColor = true;
            // 
            // hostnmChkBx
            // 
            this.hostnmChkBx.AutoSize = true;
            this.hostnmChkBx.Location = new System.Drawing.Point(16, 71);
            this.hostnmChkBx.Margin = new System.Windows.Forms.Padding(4);
            this.hostnmChkBx.Name = "hostnmChkBx";
            this.hostnmChkBx.Size = new System.Drawing.Size(189, 21);
            this.hostnmChkBx.TabIndex = 4;
            this.hostnmChkBx.Text = "Set hostname to RouterA";
            this.hostnmChkBx.UseVisualStyleBackColor = true;
            // 
            // fa2NoShutChk
            // 
            this.fa2NoShutChk.AutoSize = true;
            this.fa2NoShutChk.Location = new System.Drawing.Point(16, 242);
            this.fa2NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa2NoShutChk.Name = "fa2NoShutChk";
            this.fa2NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa2NoShutChk.TabIndex = 15;
            this.fa2NoShutChk.Text = "Enable fa0/2";
            this.fa2NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa2Chk
            // 
            this.fa2Chk.AutoSize = true;
            this.fa2Chk.Location = new System.Drawing.Point(16, 213);
            this.fa2Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa2Chk.Name = "fa2Chk";
            this.fa2Chk.Size = new System.Drawing.Size(212, 21);
            this.fa2Chk.TabIndex = 14;
            this.fa2Chk.Text = "Configure FastEthernet fa0/2";
            this.fa2Chk.UseVisualStyleBackColor = true;
            // 
            // fa1NoShutChk
            // 
            this.fa1NoShutChk.AutoSize = true;
            this.fa1NoShutChk.Location = new System.Drawing.Point(16, 185);
            this.fa1NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1NoShutChk.Name = "fa1NoShutChk";
            this.fa1NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa1NoShutChk.TabIndex = 13;
            this.fa1NoShutChk.Text = "Enable fa0/1";
            this.fa1NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa1Chk
            // 
            this.fa1Chk.AutoSize = true;
            this.fa1Chk.Location = new System.Drawing.Point(16, 156);
            this.fa1Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1Chk.Name = "fa1Chk";
            this.fa1Chk.Size = new System.Drawing.Size(212, 21);
            this.fa1Chk.TabIndex = 12;
            this.fa1Chk.Text = "Configure FastEthernet fa0/1";
            this.fa1Chk.UseVisualStyleBackColor = true;
            // 
            // fa0NoShutChk
            // 
            this.fa0NoShutChk.AutoSize = true;
            this.fa0NoShutChk.Location = new System.Drawing.Point(16, 128);
            this.fa0NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0NoShutChk.Name = "fa0NoShutChk";
            this.fa0NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa0NoShutChk.TabIndex = 11;
            this.fa0NoShutChk.Text = "Enable fa0/0";
            this.fa0NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa0Chk
            // 
            this.fa0Chk.AutoSize = true;
            this.fa0Chk.Location = new System.Drawing.Point(16, 100);
            this.fa0Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0Chk.Name = "fa0Chk";
            this.fa0Chk.Size = new System.Drawing.Size(212, 21);
            this.fa0Chk.TabIndex = 10;
            this.fa0Chk.Text = "Configure FastEthernet fa0/0";
            this.fa0Chk.UseVisualStyleBackColor = true;
            // 
            // ospfChk
            // 
            this.ospfChk.AutoSize = true;
            this.ospfChk.Location = new System.Drawing.Point(16, 270);
            this.ospfChk.Margin = new System.Windows.Forms.Padding(4);
            this.ospfChk.Name = "ospfChk";
            this.ospfChk.Size = new System.Drawing.Size(224, 21);
            this.ospfChk.TabIndex = 16;
            this.ospfChk.Text = "Enable OSPF with network 100";
            this.ospfChk.UseVisualStyleBackColor = true;
            // 
            // areaChk
            // 
            this.areaChk.AutoSize = true;
            this.areaChk.Location = new System.Drawing.Point(16, 298);
            this.areaChk.Margin = new System.Windows.Forms.Padding(4);
            this.areaChk.Name = "areaChk";
            this.areaChk.Size = new System.Drawing.Size(275, 38);
            this.areaChk.TabIndex = 17;
            this.areaChk.Text = "run OSPF on all three of the \r\nFastEthernet interfaces (use area 100)";
            this.areaChk.UseVisualStyleBackColor = true;
            // 
            // shRunChk
            // 
            this.shRunChk.AutoSize = true;
            this.shRunChk.Location = new System.Drawing.Point(16, 426);
            this.shRunChk.Margin = new System.Windows.Forms.Padding(4);
            this.shRunChk.Name = "shRunChk";
            this.shRunChk.Size = new System.Drawing.Size(116, 21);
            this.shRunChk.TabIndex = 21;
            this.shRunChk.Text = "Use show run";
            this.shRunChk.UseVisualStyleBackColor = true;
            // 
            // costChk
            // 
            this.costChk.AutoSize = true;
            this.costChk.Location = new System.Drawing.Point(16, 455);
            this.costChk.Margin = new System.Windows.Forms.Padding(4);
            this.costChk.Name = "costChk";
            this.costChk.Size = new System.Drawing.Size(170, 21);
            this.costChk.TabIndex = 22;
            this.costChk.Text = "Use ip ospf cost 5";
            this.costChk.UseVisualStyleBackColor = true;
            // 
            // shIpRouteChk
            // 
            this.shIpRouteChk.AutoSize = true;
            this.shIpRouteChk.Location = new System.Drawing.Point(16, 398);
            this.shIpRouteChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpRouteChk.Name = "shIpRouteChk";
            this.shIpRouteChk.Size = new System.Drawing.Size(143, 21);
            this.shIpRouteChk.TabIndex = 20;
            this.shIpRouteChk.Text = "Use show ip route";
            this.shIpRouteChk.UseVisualStyleBackColor = true;
            // 
            // shIpProChk
            // 
            this.shIpProChk.AutoSize = true;
            this.shIpProChk.Location = new System.Drawing.Point(16, 369);
            this.shIpProChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpProChk.Name = "shIpProChk";
            this.shIpProChk.Size = new System.Drawing.Size(161, 21);
            this.shIpProChk.TabIndex = 19;
            this.shIpProChk.Text = "Use show ip protocol";
            this.shIpProChk.UseVisualStyleBackColor = true;
            // 
            // shIpIntBriChk
            // 
            this.shIpIntBriChk.AutoSize = true;
            this.shIpIntBriChk.Location = new System.Drawing.Point(16, 341);
            this.shIpIntBriChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpIntBriChk.Name = "shIpIntBriChk";
            this.shIpIntBriChk.Size = new System.Drawing.Size(222, 21);
            this.shIpIntBriChk.TabIndex = 18;
            this.shIpIntBriChk.Text = "Use show ip int brief command";
            this.shIpIntBriChk.UseVisualStyleBackColor = true;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(95, 494);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(100, 28);
            this.closeBtn.TabIndex = 23;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // challenge7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 538);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.costChk);
            this.Controls.Add(this.shRunChk);
            this.Controls.Add(this.shIpRouteChk);
            this.Controls.Add(this.shIpProChk);
            this.Controls.Add(this.shIpIntBriChk);
            this.Controls.Add(this.areaChk);
            this.Controls.Add(this.ospfChk);
            this.Controls.Add(this.fa2NoShutChk);
            this.Controls.Add(this.fa2Chk);
            this.Controls.Add(this.fa1NoShutChk);
            this.Controls.Add(this.fa1Chk);
            this.Controls.Add(this.fa0NoShutChk);
            this.Controls.Add(this.fa0Chk);
            this.Controls.Add(this.hostnmChkBx);
            this.Controls.Add(this.TermChkBx);
            this.Controls.Add(this.privChkBx);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "challenge7";
            this.Text = "OSPF";
            this.Load += new System.EventHandler(this.challenge7_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox privChkBx;
        private System.Windows.Forms.CheckBox TermChkBx;
        private System.Windows.Forms.CheckBox hostnmChkBx;
        private System.Windows.Forms.CheckBox fa2NoShutChk;
        private System.Windows.Forms.CheckBox fa2Chk;
        private System.Windows.Forms.CheckBox fa1NoShutChk;
        private System.Windows.Forms.CheckBox fa1Chk;
        private System.Windows.Forms.CheckBox fa0NoShutChk;
        private System.Windows.Forms.CheckBox fa0Chk;
        private System.Windows.Forms.CheckBox ospfChk;
        private System.Windows.Forms.CheckBox areaChk;
        private System.Windows.Forms.CheckBox shRunChk;
        private System.Windows.Forms.CheckBox costChk;
        private System.Windows.Forms.CheckBox shIpRouteChk;
        private System.Windows.Forms.CheckBox shIpProChk;
        private System.Windows.Forms.CheckBox shIpIntBriChk;
        private System.Windows.Forms.Button closeBtn;
    }
}
