/*
 * Tracks the objectives of a router exercise whose window title is "EIGRP" and shows each
 * objective as a checkbox. updateForm reads the shared router state and its command history into
 * boolean flags through objectiveChecker, then checkMarkAdjust copies every set flag onto its
 * checkbox. Flags and checkboxes are sticky: later router changes never clear them, and only
 * checkMarkReset, run by the Close button before the form is hidden, returns everything to false.
 * Callers should call updateForm whenever the router changes, because the form does not poll on
 * its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetChallenge2014
{
    public class challenge6 : Form
    {
        /// <summary>
        /// Shared state supplied by the constructor; every check reads global.currentRouter at the
        /// time it runs, so switching routers changes what later checks see.
        /// </summary>
        globals global; 


        /// <summary>
        /// Objective flags; each turns true once its condition is seen and stays true until
        /// checkMarkReset.
        /// </summary>
        bool privExecMode = false;//enter pEXEC
        bool termConfigMode = false;//conf t
        bool hostNameChange = false;//sets the host name to RouterA
        bool fa0Config = false;//Configure Fastethernet 0/0. ip is 10.10.20.250/24
        bool fa0NoShut = false;//no shut fa0/0
        bool fa1Config = false;//Configure Fastethernet 0/1. ip is 10.10.200.1/24
        bool fa1NoShut = false;//no shut fa0/1
        bool fa2Config = false;//Configure Fastethernet 0/2. ip is 10.10.100.1/24
        bool fa2NoShut = false;//no shut fa0/2
        bool eigrp = false;//router eigrp 200
        bool network = false;//using network command as to not advertise the interface that connects RouterA and ISP. The network number is 10.0.0.0. Wildcard is optional.
        bool shIpIntBri = false;//show ip int brief
        bool shIpPro = false;//show ip protocol
        bool shIpRoute = false;//show ip route
        bool shRun = false;//show running
        bool ping = false;
        bool ping1=false; //ping 10.10.5.250
        bool ping2 = false;//ping 10.10.150.1
        bool ping3 = false;//ping 10.10.200.2
        bool ping4 = false;//ping 10.10.100.2

        public challenge6(globals globalVar)
        {
            InitializeComponent();
            global = globalVar; 
        }

        /// <summary>
        /// Order matters: the flags must be refreshed before the checkboxes are copied from them.
        /// </summary>
        public void updateForm()
        {
            objectiveChecker();
            checkMarkAdjust();
        }


        public void objectiveChecker()
        {


            // Relies on the nodes enum growing with mode depth, so any node at or beyond privExec
            // also counts as privileged EXEC.
            if (global.currentRouter.currentNode >= (int)nodes.privExec)
            {
                privExecMode = true;
            }//pEXEC
            if (global.currentRouter.currentNode >= (int)nodes.cfg)
            {
                termConfigMode = true;
            }//conf t
            // Exact, case-sensitive comparison, so "routera" does not satisfy the objective.
            if (global.currentRouter.hostname == "RouterA")
            {
                hostNameChange = true;
            }//sets the host name to RouterA
            // Both address and mask must match as strings; "/24" is only accepted in its dotted
            // form 255.255.255.0.
            if ((global.currentRouter.fastEthernet[0].getIp() == "10.10.20.250")&&(global.currentRouter.fastEthernet[0].getSubnet()=="255.255.255.0"))
            {
                fa0Config = true;
            }//Configure Fastethernet 0/0. ip is 10.10.20.250/24
            // Checks the current shut state, so an interface enabled once keeps its flag even if
            // it is shut again later.
            if (global.currentRouter.fastEthernet[0].shut == false)
            {
                fa0NoShut = true;
            }//no shut fa0/0
            if ((global.currentRouter.fastEthernet[1].getIp() == "10.10.200.1") && (global.currentRouter.fastEthernet[1].getSubnet() == "255.255.255.0"))
            {
                fa1Config = true;
            }//Configure Fastethernet 0/1. ip is 10.10.200.1/24
            if (global.currentRouter.fastEthernet[1].shut == false)
            {
                fa1NoShut = true;
            }//no shut fa0/1
            if ((global.currentRouter.fastEthernet[2].getIp() == "10.10.100.1") && (global.currentRouter.fastEthernet[2].getSubnet() == "255.255.255.0"))
            {
                fa2Config = true;
            }//Configure Fastethernet 0/2. ip is 10.10.100.1/24
            if (global.currentRouter.fastEthernet[2].shut == false)
            {
                fa2NoShut = true;
            }//no shut fa0/2

            
            // Takes an array snapshot of the history and rescans every command on each call, so
            // earlier commands keep setting flags.
            Object[] cmdList = global.currentRouter.commands.ToArray();
            for (int i = 0; i != cmdList.Length; i++)
            {
                try
                {
                    // Empty entries are dropped, so repeated spaces do not shift token positions;
                    // an empty command gives no tokens and throws on splitCmd[0], which the catch
                    // below skips.
                    string[] splitCmd = cmdList[i].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Keywords are matched as abbreviations: "router".StartsWith("r") is true, so
                    // "r eigrp 200" counts; the match is case-sensitive, so "Router" does not.
                    if ("router".StartsWith(splitCmd[0]))
                    {
                        if ("eigrp".StartsWith(splitCmd[1]))
                            if ("200" == splitCmd[2])
                            {
                                eigrp = true;
                            }
                    }//router eigrp 200
                    if ("network".StartsWith(splitCmd[0]))
                    {
                        if ("10.0.0.0" == splitCmd[1])
                        {
                            network = true;
                        }
                    }
                    if ("show".StartsWith(splitCmd[0]))
                    {
                        // Trace for "sh ip int br": tokens are sh, ip, int, br, and each is a
                        // prefix of show, ip, interface, brief, so the flag is set.
                        if ("ip".StartsWith(splitCmd[1]))
                            if ("interface".StartsWith(splitCmd[2]))
                                if ("brief".StartsWith(splitCmd[3]))
                                {
                                    shIpIntBri = true;
                                }
                    }//show ip int brief 
                    if ("show".StartsWith(splitCmd[0]))
                    {
                        if ("ip".StartsWith(splitCmd[1]))
                            if ("protocols".StartsWith(splitCmd[2]))
                            {
                                shIpPro = true;
                            }
                    }//show ip protocol
                    if ("show".StartsWith(splitCmd[0]))
                    {
                        if ("ip".StartsWith(splitCmd[1]))
                            if ("route".StartsWith(splitCmd[2]))
                            {
                                shIpRoute = true;
                            }
                    }//show ip route
                    if ("show".StartsWith(splitCmd[0]))
                    {
                        // "sh run" sets this because "running-config" starts with "run"; it gets
                        // here without throwing because the ip checks above fail on "run" before
                        // indexing further.
                        if ("running-config".StartsWith(splitCmd[1]))
                        {
                            shRun = true;
                        }
                    }//show running
                    if ("ping".StartsWith(splitCmd[0]))
                    {
                        // Ping targets must match in full; any other address is ignored.
                        if ("10.10.5.250" == splitCmd[1])
                        {
                            ping1 = true;
                        }
                        else if ("10.10.150.1" == splitCmd[1])
                        {
                            ping2 = true;
                        }
                        else if ("10.10.200.2" == splitCmd[1])
                        {
                            ping3 = true;
                        }
                        else if ("10.10.100.2" == splitCmd[1])
                        {
                            ping4 = true;
                        }
                        

                    }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Only ever checks boxes, never unchecks them; a false flag leaves the box as it is.
        /// </summary>
        public void checkMarkAdjust()
        {
            if (privExecMode)
            {
                privChkBx.Checked = true;
            }//pEXEC
            if (termConfigMode)
            {
                TermChkBx.Checked = true;
            }//conf t
            if (hostNameChange)
            {
                hostnmChkBx.Checked = true;
            }//sets the host name to RouterA
            if (fa0Config)
            {
                fa0Chk.Checked = true;
            }//Configure Fastethernet 0/0. ip is 10.10.20.250/24
            if (fa0NoShut)
            {
                fa0NoShutChk.Checked = true;
            }//no shut fa0/0
            if (fa1Config)
            {
                fa1Chk.Checked = true;
            }//Configure Fastethernet 0/1. ip is 10.10.200.1/24
            if (fa1NoShut)
            {
                fa1NoShutChk.Checked = true;
            }//no shut fa0/1
            if (fa2Config)
            {
                fa2Chk.Checked = true;
            }//Configure Fastethernet 0/2. ip is 10.10.100.1/24
            if (fa2NoShut)
            {
                fa2NoShutChk.Checked = true;
            }//no shut fa0/2
            if (eigrp)
            {
                eigrpChk.Checked = true;
            }//router eigrp 200
            if (network)
            {
                networkChk.Checked = true;
            }//using network command as to not advertise the interface that connects RouterA and ISP. The network number is 10.0.0.0. Wildcard is optional.
            if (shIpIntBri)
            {
                shIpIntBriChk.Checked = true;
            }//show ip int brief
            if (shIpPro)
            {
                shIpProChk.Checked = true;
            }//show ip protocol
            if (shIpRoute)
            {
                shIpRouteChk.Checked = true;
            }//show ip route
            if (shRun)
            {
                shRunChk.Checked = true;
            }//show running
        }

        /// <summary>
        /// Clears every flag, including the ping flags, and then unchecks every CheckBox that is a
        /// direct child of the form.
        /// </summary>
        public void checkMarkReset()
        {
            privExecMode = termConfigMode = hostNameChange = fa0Config = fa0NoShut = fa1Config = fa1NoShut = fa2Config = fa2NoShut = false;
            eigrp = network = shIpIntBri = shIpPro = shIpRoute = shRun = ping = ping1 = ping2 = ping3 = ping4 = false;
            // Controls holds only top-level controls; a checkbox moved into a panel or group box
            // would no longer be reset here.
            foreach (Control c in Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox tempCtrl = c as CheckBox;
                    tempCtrl.Checked = false;
                }
            }

        }

        /// <summary>
        /// Resets before hiding, so reopening the form starts from an empty checklist. Hide keeps
        /// the form instance alive for reuse.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            checkMarkReset();
            this.Hide();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent; it does nothing, so the flags begin at their field
        /// initializers.
        /// </summary>
        private void challenge6_Load(object sender, EventArgs e)
        {
            
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so Dispose only disposes it if
        /// other code fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the checkboxes in one column at x=16, about 28 pixels apart, and adds them
        /// straight to the form's Controls, which is what checkMarkReset iterates.
        /// </summary>
        private void InitializeComponent()
        {
            this.privChkBx = new System.Windows.Forms.CheckBox();
            this.TermChkBx = new System.Windows.Forms.CheckBox();
            this.hostnmChkBx = new System.Windows.Forms.CheckBox();
            this.fa0Chk = new System.Windows.Forms.CheckBox();
            this.fa0NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa1Chk = new System.Windows.Forms.CheckBox();
            this.fa1NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa2Chk = new System.Windows.Forms.CheckBox();
            this.fa2NoShutChk = new System.Windows.Forms.CheckBox();
            this.eigrpChk = new System.Windows.Forms.CheckBox();
            this.networkChk = new System.Windows.Forms.CheckBox();
            this.shIpIntBriChk = new System.Windows.Forms.CheckBox();
            this.shIpProChk = new System.Windows.Forms.CheckBox();
            this.shIpRouteChk = new System.Windows.Forms.CheckBox();
            this.shRunChk = new System.Windows.Forms.CheckBox();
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
            this.privChkBx.TabIndex = 1;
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
            this.TermChkBx.TabIndex = 2;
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
            this.hostnmChkBx.TabIndex = 3;
            this.hostnmChkBx.Text = "Set hostname to RouterA";
            this.hostnmChkBx.UseVisualStyleBackColor = true;
            // 
            // fa0Chk
            // 
            this.fa0Chk.AutoSize = true;
            this.fa0Chk.Location = new System.Drawing.Point(16, 100);
            this.fa0Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0Chk.Name = "fa0Chk";
            this.fa0Chk.Size = new System.Drawing.Size(212, 21);
            this.fa0Chk.TabIndex = 4;
            this.fa0Chk.Text = "Configure FastEthernet fa0/0";
            this.fa0Chk.UseVisualStyleBackColor = true;
            // 
            // fa0NoShutChk
            // 
            this.fa0NoShutChk.AutoSize = true;
            this.fa0NoShutChk.Location = new System.Drawing.Point(16, 128);
            this.fa0NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0NoShutChk.Name = "fa0NoShutChk";
            this.fa0NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa0NoShutChk.TabIndex = 5;
            this.fa0NoShutChk.Text = "Enable fa0/0";
            this.fa0NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa1Chk
            // 
            this.fa1Chk.AutoSize = true;
            this.fa1Chk.Location = new System.Drawing.Point(16, 156);
            this.fa1Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1Chk.Name = "fa1Chk";
            this.fa1Chk.Size = new System.Drawing.Size(212, 21);
            this.fa1Chk.TabIndex = 6;
            this.fa1Chk.Text = "Configure FastEthernet fa0/1";
            this.fa1Chk.UseVisualStyleBackColor = true;
            // 
            // fa1NoShutChk
            // 
            this.fa1NoShutChk.AutoSize = true;
            this.fa1NoShutChk.Location = new System.Drawing.Point(16, 185);
            this.fa1NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1NoShutChk.Name = "fa1NoShutChk";
            this.fa1NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa1NoShutChk.TabIndex = 7;
            this.fa1NoShutChk.Text = "Enable fa0/1";
            this.fa1NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa2Chk
            // 
            this.fa2Chk.AutoSize = true;
            this.fa2Chk.Location = new System.Drawing.Point(16, 213);
            this.fa2Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa2Chk.Name = "fa2Chk";
            this.fa2Chk.Size = new System.Drawing.Size(212, 21);
            this.fa2Chk.TabIndex = 8;
            this.fa2Chk.Text = "Configure FastEthernet fa0/2";
            this.fa2Chk.UseVisualStyleBackColor = true;
            // 
            // fa2NoShutChk
            // 
            this.fa2NoShutChk.AutoSize = true;
            this.fa2NoShutChk.Location = new System.Drawing.Point(16, 241);
            this.fa2NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa2NoShutChk.Name = "fa2NoShutChk";
            this.fa2NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa2NoShutChk.TabIndex = 9;
            this.fa2NoShutChk.Text = "Enable fa0/2";
            this.fa2NoShutChk.UseVisualStyleBackColor = true;
            // 
            // eigrpChk
            // 
            this.eigrpChk.AutoSize = true;
            this.eigrpChk.Location = new System.Drawing.Point(16, 270);
            this.eigrpChk.Margin = new System.Windows.Forms.Padding(4);
            this.eigrpChk.Name = "eigrpChk";
            this.eigrpChk.Size = new System.Drawing.Size(120, 21);
            this.eigrpChk.TabIndex = 10;
            this.eigrpChk.Text = "Enable EIGRP";
            this.eigrpChk.UseVisualStyleBackColor = true;
            // 
            // networkChk
            // 
            this.networkChk.AutoSize = true;
            this.networkChk.Location = new System.Drawing.Point(16, 298);
            this.networkChk.Margin = new System.Windows.Forms.Padding(4);
            this.networkChk.Name = "networkChk";
            this.networkChk.Size = new System.Drawing.Size(197, 21);
            this.networkChk.TabIndex = 11;
            this.networkChk.Text = "Use the network command";
            this.networkChk.UseVisualStyleBackColor = true;
            // 
            // shIpIntBriChk
            // 
            this.shIpIntBriChk.AutoSize = true;
            this.shIpIntBriChk.Location = new System.Drawing.Point(16, 326);
            this.shIpIntBriChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpIntBriChk.Name = "shIpIntBriChk";
            this.shIpIntBriChk.Size = new System.Drawing.Size(222, 21);
            this.shIpIntBriChk.TabIndex = 12;
            this.shIpIntBriChk.Text = "Use show ip int brief command";
            this.shIpIntBriChk.UseVisualStyleBackColor = true;
            // 
            // shIpProChk
            // 
            this.shIpProChk.AutoSize = true;
            this.shIpProChk.Location = new System.Drawing.Point(16, 354);
            this.shIpProChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpProChk.Name = "shIpProChk";
            this.shIpProChk.Size = new System.Drawing.Size(161, 21);
            this.shIpProChk.TabIndex = 13;
            this.shIpProChk.Text = "Use show ip protocol";
            this.shIpProChk.UseVisualStyleBackColor = true;
            // 
            // shIpRouteChk
            // 
            this.shIpRouteChk.AutoSize = true;
            this.shIpRouteChk.Location = new System.Drawing.Point(16, 383);
            this.shIpRouteChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpRouteChk.Name = "shIpRouteChk";
            this.shIpRouteChk.Size = new System.Drawing.Size(143, 21);
            this.shIpRouteChk.TabIndex = 14;
            this.shIpRouteChk.Text = "Use show ip route";
            this.shIpRouteChk.UseVisualStyleBackColor = true;
            // 
            // shRunChk
            // 
            this.shRunChk.AutoSize = true;
            this.shRunChk.Location = new System.Drawing.Point(16, 411);
            this.shRunChk.Margin = new System.Windows.Forms.Padding(4);
            this.shRunChk.Name = "shRunChk";
            this.shRunChk.Size = new System.Drawing.Size(116, 21);
            this.shRunChk.TabIndex = 15;
            this.shRunChk.Text = "Use show run";
            this.shRunChk.UseVisualStyleBackColor = true;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(96, 480);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(100, 28);
            this.closeBtn.TabIndex = 18;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // challenge6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 523);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.shRunChk);
            this.Controls.Add(this.shIpRouteChk);
            this.Controls.Add(this.shIpProChk);
            this.Controls.Add(this.shIpIntBriChk);
            this.Controls.Add(this.networkChk);
            this.Controls.Add(this.eigrpChk);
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
            this.Name = "challenge6";
            this.Text = "EIGRP";
            this.Load += new System.EventHandler(this.challenge6_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// One checkbox per objective flag, paired by name in checkMarkAdjust; the ping flags have
        /// no checkbox.
        /// </summary>
        private System.Windows.Forms.CheckBox privChkBx;
        private System.Windows.Forms.CheckBox TermChkBx;
        private System.Windows.Forms.CheckBox hostnmChkBx;
        private System.Windows.Forms.CheckBox fa0Chk;
        private System.Windows.Forms.CheckBox fa0NoShutChk;
        private System.Windows.Forms.CheckBox fa1Chk;
        private System.Windows.Forms.CheckBox fa1NoShutChk;
        private System.Windows.Forms.CheckBox fa2Chk;
        private System.Windows.Forms.CheckBox fa2NoShutChk;
        private System.Windows.Forms.CheckBox eigrpChk;
        private System.Windows.Forms.CheckBox networkChk;
        private System.Windows.Forms.CheckBox shIpIntBriChk;
        private System.Windows.Forms.CheckBox shIpProChk;
        private System.Windows.Forms.CheckBox shIpRouteChk;
        private System.Windows.Forms.CheckBox shRunChk;
        private System.Windows.Forms.Button closeBtn;
    }
}
