/*
 * Shows a checklist for a RIP routing exercise and ticks off objectives as the user meets them on
 * the simulated router. Each updateForm call runs objectiveChecker, which reads the current router
 * from the shared globals object: its mode, the address, mask and shut state of three FastEthernet
 * ports, and its typed command history. It sets one bool flag per objective, and checkMarkAdjust
 * then ticks the matching box for each true flag. The checks only ever set flags to true, so a met
 * objective stays ticked even if the router changes, until checkMarkReset clears every flag and
 * box.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace NetChallenge2014
{
    public class challenge5 : Form
    {
        /// <summary>
        /// Supplies currentRouter to every check in objectiveChecker; it is assigned only in the
        /// constructor.
        /// </summary>
        private globals global;                                                 // Global variable referance

        // Form controls
        private CheckBox privChkBx;
        private CheckBox TermChkBx;
        private CheckBox fa0Chk;
        private CheckBox fa0NoShutChk;
        private CheckBox fa1Chk;
        private CheckBox fa1NoShutChk;
        private CheckBox fa2Chk;
        private CheckBox fa2NoShutChk;
        private CheckBox version2Chk;
        private CheckBox ripChk;
        private CheckBox networkChk;
        private CheckBox shIpIntBriChk;
        private CheckBox shIpProChk;
        private CheckBox shIpRouteChk;
        private CheckBox shRunChk;
        private CheckBox shStartChk;
        private CheckBox copyRunStartChk;
        private Button closeBtn;

        // Possible challenge objectives
        private bool privExecMode = false;
        private bool termConfigMode = false;
        /// <summary>
        /// Each flag below pairs with the check box of like name and is never set back to false
        /// outside checkMarkReset.
        /// </summary>
        private bool fa0Config = false;
        private bool fa0NoShut = false;
        private bool fa1Config = false;
        private bool fa1NoShut = false;
        private bool fa2Config = false;
        private bool fa2NoShut = false;
        private bool rip = false;
        private bool version2 = false;
        private bool network = false;
        private bool shIpIntBri = false;
        private bool shIpPro = false;
        private bool shIpRoute = false;
        private bool shRun = false;
        private bool copyRunStart = false;
        private bool shStart = false;

        private System.ComponentModel.IContainer components = null;

        // Constructor
        public challenge5(globals globalVar)
        {
            // Builds the controls first, so the check boxes exist before any updateForm call can
            // touch them.
            InitializeComponent();
            global = globalVar;
        }

        // Public method to access the form object
        public void updateForm()
        {
            // Check if objectives are fullfilled
            objectiveChecker();

            // Adjust the check marks for the current objectives
            checkMarkAdjust();
        }

        // Method to update the checkmarks based on current objectives
        public void objectiveChecker()
        {
            // Check for the Privileged EXEC mode
            if (global.currentRouter.currentNode >= (int)nodes.privExec)
            {
                // Uses >= rather than ==, so any node value at or above privExec counts; being in
                // cfg mode also satisfies this objective.
                privExecMode = true;
            }

            // Check for the terminal configuration mode
            if (global.currentRouter.currentNode >= (int)nodes.cfg)
            {
                termConfigMode = true;
            }

            // Check fastEthernet 0 for ip and subnet configuration
            if (global.currentRouter.fastEthernet[0].getIp() == "10.10.20.250" && global.currentRouter.fastEthernet[0].getSubnet() == "255.255.255.0")
            {
                // Both strings must match exactly, with case-sensitive string equality, so the
                // right address with a different mask does not count.
                fa0Config = true;
            }

            // Check fastEthernet 0 noShut status
            if (!(global.currentRouter.fastEthernet[0].shut))
            {
                // Tested separately from the address, so an interface that is up but unaddressed
                // still ticks its enable box.
                fa0NoShut = true;
            }

            // Check fastEthernet 1 for ip and subnet configuration
            if (global.currentRouter.fastEthernet[1].getIp() == "10.10.200.1" && global.currentRouter.fastEthernet[1].getSubnet() == "255.255.255.0")
            {
                fa1Config = true;
            }

            // Check fastEthernet 1 noShut status
            if (!(global.currentRouter.fastEthernet[1].shut))
            {
                fa1NoShut = true;
            }

            // Check fastEthernet 2 for ip and subnet configuration
            if (global.currentRouter.fastEthernet[2].getIp() == "10.10.100.1" && global.currentRouter.fastEthernet[2].getSubnet() == "255.255.255.0")
            {
                fa2Config = true;
            }

            // Check fastEthernet 2 noShut status
            if (!(global.currentRouter.fastEthernet[2].shut))
            {
                fa2NoShut = true;
            }



            // The whole history is rescanned on every call, so a command typed earlier is still
            // found after later ones.
            object[] cmdHistory = global.currentRouter.commands.ToArray();
            for (int j = 0; j != cmdHistory.Length; j++)
            {
                // Empty entries are dropped, so "show   ip" splits the same as "show ip"; an empty
                // command yields no words at all.
                String[] words = cmdHistory[j].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                // One try covers all checks for a command; when an index runs past the end of
                // words, that command's remaining checks are skipped. For an empty command,
                // words[0] throws at once. For "show ip", the first show check throws at words[2],
                // which is harmless because no later check could match it.
                try
                {

                    // Check for router rip
                    if ("router".StartsWith(words[0]))
                    {
                        // With prefix matching, "r r" passes both tests and sets rip just as
                        // "router rip" does.
                        if ("rip".StartsWith(words[1]))
                        {
                                rip = true;
                        }

                    }

                    // Check for version 2
                    if ("version".StartsWith(words[0]))
                    {
                        // The keyword is matched by prefix but the argument exactly, so "ver 2"
                        // counts while "version 02" does not.
                        if ("2" == words[1])
                        {
                            version2 = true;
                        }

                    }

                    // Check for network 10.0.0.0               
                    if ("network".StartsWith(words[0]))
                    {
                        if ("10.0.0.0" == words[1])
                        {
                            network = true;
                        }
                    }

                    // Check for show ip interface brief
                    if ("show".StartsWith(words[0]))
                    {
                        if ("ip".StartsWith(words[1]))
                        {
                            if ("interface".StartsWith(words[2]))
                            {
                                // Traced for "sh ip int br": "show" starts with "sh", "ip" with
                                // "ip", "interface" with "int" and "brief" with "br", so the flag
                                // is set.
                                if ("brief".StartsWith(words[3]))
                                {
                                    shIpIntBri = true;
                                }

                            }
                        }
                    }

                    // Check for show ip protocol
                    if ("show".StartsWith(words[0]))
                    {
                        if ("ip".StartsWith(words[1]))
                        {
                            // Both "show ip protocol" and "sh ip p" match, since each typed word
                            // is a prefix of "protocols".
                            if ("protocols".StartsWith(words[2]))
                            {
                                shIpPro = true;
                            }

                        }
                    }
                   
                    // Check for show ip route
                    if ("show".StartsWith(words[0]))
                    {
                        if ("ip".StartsWith(words[1]))
                        {
                            // "sh ip r" reaches here: it fails the "interface" and "protocols"
                            // prefixes but matches "route".
                            if ("route".StartsWith(words[2]))
                            {
                                shIpRoute = true;
                            }

                        }
                    }

                    // Check for show run
                    if ("show".StartsWith(words[0]))
                    {
                        // A two-word "sh run" gets here safely, because the earlier show checks
                        // fail at "ip".StartsWith("run") before reading words[2].
                        if ("running-config".StartsWith(words[1]))
                        {
                            shRun = true;
                        }

                    }
                   
                    // Check for show start
                    if ("show".StartsWith(words[0]))
                    {
                        // "show start" matches, and so does "sh s". Neither matches the
                        // running-config check above, because "running-config" does not start with
                        // "s".
                        if ("startup-config".StartsWith(words[1]))
                        {
                            shStart = true;
                        }

                    }
                    

                    // Check for copy run to start
                    if ("copy".StartsWith(words[0]))
                    {
                        if ("running-config".StartsWith(words[1]))
                        {
                            // Accepts "copy run start" and the full "copy running-config
                            // startup-config"; "copy run" alone throws at words[2] and is caught.
                            if ("startup-config".StartsWith(words[2]))
                            {
                                copyRunStart = true;
                            }
                        }

                    }
                }
                catch
                {
                    // Skip commands with too few words
                }
            }
        }

        // Method to checkmark or not checkmark based on objective variables
        public void checkMarkAdjust()
        {
            // Check Privileged EXEC Mode
            if (privExecMode == true)
            {
                // checkMarkAdjust only ever ticks boxes and never clears them, so a box the user
                // ticks by hand is left as is.
                privChkBx.Checked = true;
            }

            // Check Term Config Mode
            if (termConfigMode == true)
            {
                TermChkBx.Checked = true;
            }

            // Check fastEthernet 0 Config
            if (fa0Config == true)
            {
                fa0Chk.Checked = true;
            }

            // Check fastEthernet 0 No shut
            if (fa0NoShut == true)
            {
                fa0NoShutChk.Checked = true;
            }
            // Check fastEthernet 1 Config
            if (fa1Config == true)
            {
                fa1Chk.Checked = true;
            }

            // Check fastEthernet 1 No shut
            if (fa1NoShut == true)
            {
                fa1NoShutChk.Checked = true;
            }

            // Check fastEthernet 2 Config
            if (fa2Config == true)
            {
                fa2Chk.Checked = true;
            }

            // Check fastEthernet 2 No shut
            if (fa2NoShut == true)
            {
                fa2NoShutChk.Checked = true;
            }

            // Check router rip
            if (rip == true)
            {
               // The RIP, version and network boxes can be ticked in any order; none of the checks
               // requires another to be met first.
               ripChk.Checked = true;
            }
            
            // Check for version 2
            if (version2 == true)
            {
               version2Chk.Checked = true;
            }

            // Check for network 10.0.0.0               
            if (network == true)
            {
                networkChk.Checked = true;
            }

            // Check for show ip interface brief
            if (shIpIntBri == true)
            {
                shIpIntBriChk.Checked = true;
            }

            // Check for show ip protocol
            if (shIpPro == true)
            {
                shIpProChk.Checked = true;
            }
                   
            // Check for show ip route
            if(shIpRoute == true)
            {
                shIpRouteChk.Checked = true;
            }

            // Check for show run
            if (shRun == true)
            {
                shRunChk.Checked = true;
            }
                   
            // Check for copy run to start
            if (copyRunStart == true)
            {
               copyRunStartChk.Checked = true;
            }
                    

            // Check for show start
            if (shStart == true)
            {
                shStartChk.Checked = true;
            }
        }

        public void checkMarkReset()
        {
            // Flags must be cleared together with the boxes. Otherwise the next checkMarkAdjust
            // would re-tick them from stale flags.
            privExecMode = termConfigMode = fa0Config = fa0NoShut = fa1Config = fa1NoShut = fa2Config = fa2NoShut = false;
            rip = version2 = network = shIpIntBri = shIpPro = shIpRoute = shRun = copyRunStart = shStart = false;
            // Walks only the form's direct children, which holds every check box because
            // InitializeComponent adds each one straight to this.Controls.
            foreach (Control c in this.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox check = c as CheckBox;
                    check.Checked = false;
                }
            }
        }
        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Resetting before hiding means the list is blank when the form is shown again until
            // updateForm runs. Because the history is rescanned, past commands will then re-tick
            // their boxes.
            checkMarkReset();
            this.Hide();
        }

        private void fa2Chk_CheckedChanged(object sender, EventArgs e)
        {

        }

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so only the base disposal runs in
            // that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Method to build the form layout
        private void InitializeComponent()
        {
            this.privChkBx = new System.Windows.Forms.CheckBox();
            this.TermChkBx = new System.Windows.Forms.CheckBox();
            this.fa0Chk = new System.Windows.Forms.CheckBox();
            this.fa0NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa1Chk = new System.Windows.Forms.CheckBox();
            this.fa1NoShutChk = new System.Windows.Forms.CheckBox();
            this.fa2Chk = new System.Windows.Forms.CheckBox();
            this.fa2NoShutChk = new System.Windows.Forms.CheckBox();
            this.version2Chk = new System.Windows.Forms.CheckBox();
            this.ripChk = new System.Windows.Forms.CheckBox();
            this.networkChk = new System.Windows.Forms.CheckBox();
            this.shIpIntBriChk = new System.Windows.Forms.CheckBox();
            this.shIpProChk = new System.Windows.Forms.CheckBox();
            this.shIpRouteChk = new System.Windows.Forms.CheckBox();
            this.shRunChk = new System.Windows.Forms.CheckBox();
            this.shStartChk = new System.Windows.Forms.CheckBox();
            this.copyRunStartChk = new System.Windows.Forms.CheckBox();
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
            this.privChkBx.TabIndex = 0;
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
            this.TermChkBx.TabIndex = 1;
            this.TermChkBx.Text = "Enter router configuration mode";
            this.TermChkBx.UseVisualStyleBackColor = true;
            // 
            // fa0Chk
            // 
            this.fa0Chk.AutoSize = true;
            this.fa0Chk.Location = new System.Drawing.Point(16, 71);
            this.fa0Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0Chk.Name = "fa0Chk";
            this.fa0Chk.Size = new System.Drawing.Size(212, 21);
            this.fa0Chk.TabIndex = 2;
            this.fa0Chk.Text = "Configure FastEthernet fa0/0";
            this.fa0Chk.UseVisualStyleBackColor = true;
            // 
            // fa0NoShutChk
            // 
            this.fa0NoShutChk.AutoSize = true;
            this.fa0NoShutChk.Location = new System.Drawing.Point(16, 100);
            this.fa0NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa0NoShutChk.Name = "fa0NoShutChk";
            this.fa0NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa0NoShutChk.TabIndex = 3;
            this.fa0NoShutChk.Text = "Enable fa0/0";
            this.fa0NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa1Chk
            // 
            this.fa1Chk.AutoSize = true;
            this.fa1Chk.Location = new System.Drawing.Point(16, 128);
            this.fa1Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1Chk.Name = "fa1Chk";
            this.fa1Chk.Size = new System.Drawing.Size(212, 21);
            this.fa1Chk.TabIndex = 4;
            this.fa1Chk.Text = "Configure FastEthernet fa0/1";
            this.fa1Chk.UseVisualStyleBackColor = true;
            // 
            // fa1NoShutChk
            // 
            this.fa1NoShutChk.AutoSize = true;
            this.fa1NoShutChk.Location = new System.Drawing.Point(16, 156);
            this.fa1NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa1NoShutChk.Name = "fa1NoShutChk";
            this.fa1NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa1NoShutChk.TabIndex = 5;
            this.fa1NoShutChk.Text = "Enable fa0/1";
            this.fa1NoShutChk.UseVisualStyleBackColor = true;
            // 
            // fa2Chk
            // 
            this.fa2Chk.AutoSize = true;
            this.fa2Chk.Location = new System.Drawing.Point(16, 185);
            this.fa2Chk.Margin = new System.Windows.Forms.Padding(4);
            this.fa2Chk.Name = "fa2Chk";
            this.fa2Chk.Size = new System.Drawing.Size(212, 21);
            this.fa2Chk.TabIndex = 6;
            this.fa2Chk.Text = "Configure FastEthernet fa0/2";
            this.fa2Chk.UseVisualStyleBackColor = true;
            this.fa2Chk.CheckedChanged += new System.EventHandler(this.fa2Chk_CheckedChanged);
            // 
            // fa2NoShutChk
            // 
            this.fa2NoShutChk.AutoSize = true;
            this.fa2NoShutChk.Location = new System.Drawing.Point(16, 213);
            this.fa2NoShutChk.Margin = new System.Windows.Forms.Padding(4);
            this.fa2NoShutChk.Name = "fa2NoShutChk";
            this.fa2NoShutChk.Size = new System.Drawing.Size(110, 21);
            this.fa2NoShutChk.TabIndex = 7;
            this.fa2NoShutChk.Text = "Enable fa0/2";
            this.fa2NoShutChk.UseVisualStyleBackColor = true;
            // 
            // version2Chk
            // 
            this.version2Chk.AutoSize = true;
            this.version2Chk.Location = new System.Drawing.Point(16, 270);
            this.version2Chk.Margin = new System.Windows.Forms.Padding(4);
            this.version2Chk.Name = "version2Chk";
            this.version2Chk.Size = new System.Drawing.Size(136, 21);
            this.version2Chk.TabIndex = 8;
            this.version2Chk.Text = "Enable version 2";
            this.version2Chk.UseVisualStyleBackColor = true;
            // 
            // ripChk
            // 
            this.ripChk.AutoSize = true;
            this.ripChk.Location = new System.Drawing.Point(16, 241);
            this.ripChk.Margin = new System.Windows.Forms.Padding(4);
            this.ripChk.Name = "ripChk";
            this.ripChk.Size = new System.Drawing.Size(100, 21);
            this.ripChk.TabIndex = 9;
            this.ripChk.Text = "Enable RIP";
            this.ripChk.UseVisualStyleBackColor = true;
            // 
            // networkChk
            // 
            this.networkChk.AutoSize = true;
            this.networkChk.Location = new System.Drawing.Point(16, 295);
            this.networkChk.Margin = new System.Windows.Forms.Padding(4);
            this.networkChk.Name = "networkChk";
            this.networkChk.Size = new System.Drawing.Size(197, 21);
            this.networkChk.TabIndex = 10;
            this.networkChk.Text = "Use the network command";
            this.networkChk.UseVisualStyleBackColor = true;
            // 
            // shIpIntBriChk
            // 
            this.shIpIntBriChk.AutoSize = true;
            this.shIpIntBriChk.Location = new System.Drawing.Point(16, 324);
            this.shIpIntBriChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpIntBriChk.Name = "shIpIntBriChk";
            this.shIpIntBriChk.Size = new System.Drawing.Size(222, 21);
            this.shIpIntBriChk.TabIndex = 11;
            this.shIpIntBriChk.Text = "Use show ip int brief command";
            this.shIpIntBriChk.UseVisualStyleBackColor = true;
            // 
            // shIpProChk
            // 
            this.shIpProChk.AutoSize = true;
            this.shIpProChk.Location = new System.Drawing.Point(16, 352);
            this.shIpProChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpProChk.Name = "shIpProChk";
            this.shIpProChk.Size = new System.Drawing.Size(161, 21);
            this.shIpProChk.TabIndex = 12;
            this.shIpProChk.Text = "Use show ip protocol";
            this.shIpProChk.UseVisualStyleBackColor = true;
            // 
            // shIpRouteChk
            // 
            this.shIpRouteChk.AutoSize = true;
            this.shIpRouteChk.Location = new System.Drawing.Point(16, 380);
            this.shIpRouteChk.Margin = new System.Windows.Forms.Padding(4);
            this.shIpRouteChk.Name = "shIpRouteChk";
            this.shIpRouteChk.Size = new System.Drawing.Size(143, 21);
            this.shIpRouteChk.TabIndex = 13;
            this.shIpRouteChk.Text = "Use show ip route";
            this.shIpRouteChk.UseVisualStyleBackColor = true;
            // 
            // shRunChk
            // 
            this.shRunChk.AutoSize = true;
            this.shRunChk.Location = new System.Drawing.Point(16, 409);
            this.shRunChk.Margin = new System.Windows.Forms.Padding(4);
            this.shRunChk.Name = "shRunChk";
            this.shRunChk.Size = new System.Drawing.Size(116, 21);
            this.shRunChk.TabIndex = 14;
            this.shRunChk.Text = "Use show run";
            this.shRunChk.UseVisualStyleBackColor = true;
            // 
            // shStartChk
            // 
            this.shStartChk.AutoSize = true;
            this.shStartChk.Location = new System.Drawing.Point(16, 465);
            this.shStartChk.Margin = new System.Windows.Forms.Padding(4);
            this.shStartChk.Name = "shStartChk";
            this.shStartChk.Size = new System.Drawing.Size(123, 21);
            this.shStartChk.TabIndex = 15;
            this.shStartChk.Text = "Use show start";
            this.shStartChk.UseVisualStyleBackColor = true;
            // 
            // copyRunStartChk
            // 
            this.copyRunStartChk.AutoSize = true;
            this.copyRunStartChk.Location = new System.Drawing.Point(16, 437);
            this.copyRunStartChk.Margin = new System.Windows.Forms.Padding(4);
            this.copyRunStartChk.Name = "copyRunStartChk";
            this.copyRunStartChk.Size = new System.Drawing.Size(237, 21);
            this.copyRunStartChk.TabIndex = 16;
            this.copyRunStartChk.Text = "Copy run-config to startup-config";
            this.copyRunStartChk.UseVisualStyleBackColor = true;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(83, 494);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(100, 28);
            this.closeBtn.TabIndex = 17;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // challenge5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 537);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.copyRunStartChk);
            this.Controls.Add(this.shStartChk);
            this.Controls.Add(this.shRunChk);
            this.Controls.Add(this.shIpRouteChk);
            this.Controls.Add(this.shIpProChk);
            this.Controls.Add(this.shIpIntBriChk);
            this.Controls.Add(this.networkChk);
            this.Controls.Add(this.ripChk);
            this.Controls.Add(this.version2Chk);
            this.Controls.Add(this.fa2NoShutChk);
            this.Controls.Add(this.fa2Chk);
            this.Controls.Add(this.fa1NoShutChk);
            this.Controls.Add(this.fa1Chk);
            this.Controls.Add(this.fa0NoShutChk);
            this.Controls.Add(this.fa0Chk);
            this.Controls.Add(this.TermChkBx);
            this.Controls.Add(this.privChkBx);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "challenge5";
            this.Text = "RIP";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
