namespace NetChallenge2014
{
    partial class challenge4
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
            this.routerAChk = new System.Windows.Forms.CheckBox();
            this.defaultGatewayChk = new System.Windows.Forms.CheckBox();
            this.fa0Chk = new System.Windows.Forms.CheckBox();
            this.fa0NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa1Chk = new System.Windows.Forms.CheckBox();
            this.fa1NoShutChk = new System.Windows.Forms.CheckBox();
            this.shIpIntBriChk = new System.Windows.Forms.CheckBox();
            this.ipRouteChk = new System.Windows.Forms.CheckBox();
            this.shIpRouteChk = new System.Windows.Forms.CheckBox();
            this.shRunChk = new System.Windows.Forms.CheckBox();
            this.routerALbl = new System.Windows.Forms.Label();
            this.defaultGatewayLbl = new System.Windows.Forms.Label();
            this.fa0Lbl = new System.Windows.Forms.Label();
            this.fa0NoShutLbl = new System.Windows.Forms.Label();
            this.fa1Lbl = new System.Windows.Forms.Label();
            this.fa1NoShutLbl = new System.Windows.Forms.Label();
            this.shIpIntBriLbl = new System.Windows.Forms.Label();
            this.ipRouteLbl = new System.Windows.Forms.Label();
            this.shIpRouteLbl = new System.Windows.Forms.Label();
            this.shRunLbl = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // routerAChk
            // 
            this.routerAChk.AutoSize = true;
            this.routerAChk.Enabled = false;
            this.routerAChk.Location = new System.Drawing.Point(20, 12);
            this.routerAChk.Margin = new System.Windows.Forms.Padding(4);
            this.routerAChk.Name = "routerAChk";
            this.routerAChk.Size = new System.Drawing.Size(18, 17);
            this.routerAChk.TabIndex = 0;
            this.routerAChk.UseVisualStyleBackColor = true;
            // 
            // defaultGatewayChk
            // 
            this.defaultGatewayChk.AutoSize = true;
            this.defaultGatewayChk.Enabled = false;
            this.defaultGatewayChk.Location = new System.Drawing.Point(20, 43);
            this.defaultGatewayChk.Margin = new System.Windows.Forms.Padding(4);
            this.defaultGatewayChk.Name = "defaultGatewayChk";
            this.defaultGatewayChk.Size = new System.Drawing.Size(18, 17);
            this.defaultGatewayChk.TabIndex = 1;
            this.defaultGatewayChk.UseVisualStyleBackColor = true;
            // 
            // fa0Chk
            // 
            this.fa0Chk.AutoSize = true;
            this.fa0Chk.Enabled = false;
            this.fa0Chk.Location = new System.Drawing.Point(20, 87);
            this.fa0Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0Chk.Name = "fa0Chk";
            this.fa0Chk.Size = new System.Drawing.Size(18, 17);
            this.fa0Chk.TabIndex = 2;
            this.fa0Chk.UseVisualStyleBackColor = true;
            // 
            // fa0NoShutChk
            // 
            this.fa0NoShutChk.AutoSize = true;
            this.fa0NoShutChk.Enabled = false;
            this.fa0NoShutChk.Location = new System.Drawing.Point(20, 118);
            this.fa0NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0NoShutChk.Name = "fa0NoShutChk";
            this.fa0NoShutChk.Size = new System.Drawing.Size(18, 17);
            this.fa0NoShutChk.TabIndex = 3;
            this.fa0NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa1Chk
            // 
            this.fa1Chk.AutoSize = true;
            this.fa1Chk.Enabled = false;
            this.fa1Chk.Location = new System.Drawing.Point(20, 160);
            this.fa1Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1Chk.Name = "fa1Chk";
            this.fa1Chk.Size = new System.Drawing.Size(18, 17);
            this.fa1Chk.TabIndex = 4;
            this.fa1Chk.UseVisualStyleBackColor = true;
            // 
            // fa1NoShutChk
            // 
            this.fa1NoShutChk.AutoSize = true;
            this.fa1NoShutChk.Enabled = false;
            this.fa1NoShutChk.Location = new System.Drawing.Point(20, 191);
            this.fa1NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1NoShutChk.Name = "fa1NoShutChk";
            this.fa1NoShutChk.Size = new System.Drawing.Size(18, 17);
            this.fa1NoShutChk.TabIndex = 5;
            this.fa1NoShutChk.UseVisualStyleBackColor = true;
            // 
            // shIpIntBriChk
            // 
            this.shIpIntBriChk.AutoSize = true;
            this.shIpIntBriChk.Enabled = false;
            this.shIpIntBriChk.Location = new System.Drawing.Point(20, 231);
            this.shIpIntBriChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpIntBriChk.Name = "shIpIntBriChk";
            this.shIpIntBriChk.Size = new System.Drawing.Size(18, 17);
            this.shIpIntBriChk.TabIndex = 6;
            this.shIpIntBriChk.UseVisualStyleBackColor = true;
            // 
            // ipRouteChk
            // 
            this.ipRouteChk.AutoSize = true;
            this.ipRouteChk.Enabled = false;
            this.ipRouteChk.Location = new System.Drawing.Point(20, 262);
            this.ipRouteChk.Margin = new System.Windows.Forms.Padding(4);
            this.ipRouteChk.Name = "ipRouteChk";
            this.ipRouteChk.Size = new System.Drawing.Size(18, 17);
            this.ipRouteChk.TabIndex = 7;
            this.ipRouteChk.UseVisualStyleBackColor = true;
            // 
            // shIpRouteChk
            // 
            this.shIpRouteChk.AutoSize = true;
            this.shIpRouteChk.Enabled = false;
            this.shIpRouteChk.Location = new System.Drawing.Point(20, 319);
            this.shIpRouteChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpRouteChk.Name = "shIpRouteChk";
            this.shIpRouteChk.Size = new System.Drawing.Size(18, 17);
            this.shIpRouteChk.TabIndex = 8;
            this.shIpRouteChk.UseVisualStyleBackColor = true;
            // 
            // shRunChk
            // 
            this.shRunChk.AutoSize = true;
            this.shRunChk.Enabled = false;
            this.shRunChk.Location = new System.Drawing.Point(20, 350);
            this.shRunChk.Margin = new System.Windows.Forms.Padding(4);
            this.shRunChk.Name = "shRunChk";
            this.shRunChk.Size = new System.Drawing.Size(18, 17);
            this.shRunChk.TabIndex = 9;
            this.shRunChk.UseVisualStyleBackColor = true;
            // 
            // routerALbl
            // 
            this.routerALbl.AutoSize = true;
            this.routerALbl.Location = new System.Drawing.Point(48, 14);
            this.routerALbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.routerALbl.Name = "routerALbl";
            this.routerALbl.Size = new System.Drawing.Size(123, 17);
            this.routerALbl.TabIndex = 10;
            this.routerALbl.Text = "Router A Selected";
            // 
            // defaultGatewayLbl
            // 
            this.defaultGatewayLbl.AutoSize = true;
            this.defaultGatewayLbl.Location = new System.Drawing.Point(48, 44);
            this.defaultGatewayLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.defaultGatewayLbl.Name = "defaultGatewayLbl";
            this.defaultGatewayLbl.Size = new System.Drawing.Size(220, 34);
            this.defaultGatewayLbl.TabIndex = 11;
            this.defaultGatewayLbl.Text = "Default Gateway is configured\r\n(press RETURN to display check)";
            // 
            // fa0Lbl
            // 
            this.fa0Lbl.AutoSize = true;
            this.fa0Lbl.Location = new System.Drawing.Point(48, 89);
            this.fa0Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fa0Lbl.Name = "fa0Lbl";
            this.fa0Lbl.Size = new System.Drawing.Size(125, 17);
            this.fa0Lbl.TabIndex = 12;
            this.fa0Lbl.Text = "fa0/0 is configured";
            // 
            // fa0NoShutLbl
            // 
            this.fa0NoShutLbl.AutoSize = true;
            this.fa0NoShutLbl.Location = new System.Drawing.Point(48, 119);
            this.fa0NoShutLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fa0NoShutLbl.Name = "fa0NoShutLbl";
            this.fa0NoShutLbl.Size = new System.Drawing.Size(212, 34);
            this.fa0NoShutLbl.TabIndex = 13;
            this.fa0NoShutLbl.Text = "FastEthernet Port 0/0 is enabled\r\nwith no shut";
            // 
            // fa1Lbl
            // 
            this.fa1Lbl.AutoSize = true;
            this.fa1Lbl.Location = new System.Drawing.Point(48, 161);
            this.fa1Lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fa1Lbl.Name = "fa1Lbl";
            this.fa1Lbl.Size = new System.Drawing.Size(125, 17);
            this.fa1Lbl.TabIndex = 14;
            this.fa1Lbl.Text = "fa0/1 is configured";
            // 
            // fa1NoShutLbl
            // 
            this.fa1NoShutLbl.AutoSize = true;
            this.fa1NoShutLbl.Location = new System.Drawing.Point(48, 192);
            this.fa1NoShutLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fa1NoShutLbl.Name = "fa1NoShutLbl";
            this.fa1NoShutLbl.Size = new System.Drawing.Size(212, 34);
            this.fa1NoShutLbl.TabIndex = 15;
            this.fa1NoShutLbl.Text = "FastEthernet Port 0/1 is enabled\r\nwith no shut\r\n";
            // 
            // shIpIntBriLbl
            // 
            this.shIpIntBriLbl.AutoSize = true;
            this.shIpIntBriLbl.Location = new System.Drawing.Point(48, 233);
            this.shIpIntBriLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shIpIntBriLbl.Name = "shIpIntBriLbl";
            this.shIpIntBriLbl.Size = new System.Drawing.Size(200, 17);
            this.shIpIntBriLbl.TabIndex = 16;
            this.shIpIntBriLbl.Text = "Use show ip int brief command";
            // 
            // ipRouteLbl
            // 
            this.ipRouteLbl.AutoSize = true;
            this.ipRouteLbl.Location = new System.Drawing.Point(48, 263);
            this.ipRouteLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ipRouteLbl.Name = "ipRouteLbl";
            this.ipRouteLbl.Size = new System.Drawing.Size(222, 51);
            this.ipRouteLbl.TabIndex = 17;
            this.ipRouteLbl.Text = "Use the ip route  command to\r\nenter two routes to the 10.10.10.0\r\nsubnet (Net)";
            // 
            // shIpRouteLbl
            // 
            this.shIpRouteLbl.AutoSize = true;
            this.shIpRouteLbl.Location = new System.Drawing.Point(48, 320);
            this.shIpRouteLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shIpRouteLbl.Name = "shIpRouteLbl";
            this.shIpRouteLbl.Size = new System.Drawing.Size(186, 17);
            this.shIpRouteLbl.TabIndex = 18;
            this.shIpRouteLbl.Text = "Use show ip route command";
            // 
            // shRunLbl
            // 
            this.shRunLbl.AutoSize = true;
            this.shRunLbl.Location = new System.Drawing.Point(48, 351);
            this.shRunLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.shRunLbl.Name = "shRunLbl";
            this.shRunLbl.Size = new System.Drawing.Size(183, 17);
            this.shRunLbl.TabIndex = 19;
            this.shRunLbl.Text = "Use the show run command";
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(89, 389);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(100, 28);
            this.closeBtn.TabIndex = 20;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // challenge4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 432);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.shRunLbl);
            this.Controls.Add(this.shIpRouteLbl);
            this.Controls.Add(this.ipRouteLbl);
            this.Controls.Add(this.shIpIntBriLbl);
            this.Controls.Add(this.fa1NoShutLbl);
            this.Controls.Add(this.fa1Lbl);
            this.Controls.Add(this.fa0NoShutLbl);
            this.Controls.Add(this.fa0Lbl);
            this.Controls.Add(this.defaultGatewayLbl);
            this.Controls.Add(this.routerALbl);
            this.Controls.Add(this.shRunChk);
            this.Controls.Add(this.shIpRouteChk);
            this.Controls.Add(this.ipRouteChk);
            this.Controls.Add(this.shIpIntBriChk);
            this.Controls.Add(this.fa1NoShutChk);
            this.Controls.Add(this.fa1Chk);
            this.Controls.Add(this.fa0NoShutChk);
            this.Controls.Add(this.fa0Chk);
            this.Controls.Add(this.defaultGatewayChk);
            this.Controls.Add(this.routerAChk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "challenge4";
            this.Text = "Static Routes Challenge";
            this.Load += new System.EventHandler(this.challenge4_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox routerAChk;
        private System.Windows.Forms.CheckBox defaultGatewayChk;
        private System.Windows.Forms.CheckBox fa0Chk;
        private System.Windows.Forms.CheckBox fa0NoShutChk;
        private System.Windows.Forms.CheckBox fa1Chk;
        private System.Windows.Forms.CheckBox fa1NoShutChk;
        private System.Windows.Forms.CheckBox shIpIntBriChk;
        private System.Windows.Forms.CheckBox ipRouteChk;
        private System.Windows.Forms.CheckBox shIpRouteChk;
        private System.Windows.Forms.CheckBox shRunChk;
        private System.Windows.Forms.Label routerALbl;
        private System.Windows.Forms.Label defaultGatewayLbl;
        private System.Windows.Forms.Label fa0Lbl;
        private System.Windows.Forms.Label fa0NoShutLbl;
        private System.Windows.Forms.Label fa1Lbl;
        private System.Windows.Forms.Label fa1NoShutLbl;
        private System.Windows.Forms.Label shIpIntBriLbl;
        private System.Windows.Forms.Label ipRouteLbl;
        private System.Windows.Forms.Label shIpRouteLbl;
        private System.Windows.Forms.Label shRunLbl;
        private System.Windows.Forms.Button closeBtn;
    }
}
