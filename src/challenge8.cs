/*
 * Grades a switch-configuration exercise by reading the shared router state and command history
 * from the globals object, then ticking one check box per objective. Callers invoke updateForm,
 * which runs objectiveChecker to set private boolean flags and then checkMarkAdjust to copy them
 * onto the check boxes. While grading, a flag only ever moves from false to true, so an objective
 * stays ticked once it is met. checkMarkReset, run when Close is clicked, clears both the flags
 * and the boxes before the form is hidden for later reuse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NetChallenge2014
{
    public class challenge8 : Form
    {

        /// <summary>
        /// Each flag records one objective. Only objectiveChecker sets them, and only to true;
        /// checkMarkReset is the one place that puts them back to false. A met objective therefore
        /// stays met across later updates even if the router state changes.
        /// </summary>
        private bool privExecMode = false;
        private bool termConfigMode = false;
        private bool hostNameChange = false;
        private bool vlan1Config = false;
        private bool vlan1NoShut = false;
        private bool shVlan = false;
        private bool vlanDatabase = false;
        private bool vlanNameChange = false;
        private bool shVlanSecond = false;
        private bool fa2Config = false;
        private bool fa2Assign = false;
        private bool shVlanThird = false;
        private bool shVlanSales = false;
        private bool shRun = false;
        
        // global
        private globals global;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One check box per objective. The code sets them only in checkMarkAdjust and
        /// checkMarkReset.
        /// </summary>
        private System.Windows.Forms.CheckBox shRunChk;
        private System.Windows.Forms.CheckBox shVlanSalesChk;
        private System.Windows.Forms.CheckBox shVlanThirdChk;
        private System.Windows.Forms.CheckBox fa2AssignChk;
        private System.Windows.Forms.CheckBox fa2ConfigChk;
        private System.Windows.Forms.CheckBox shVlanSecondChk;
        private System.Windows.Forms.CheckBox vlanNameChangeChk;
        private System.Windows.Forms.CheckBox vlanDatabaseChk;
        private System.Windows.Forms.CheckBox shVlanChk;
        private System.Windows.Forms.CheckBox vlan1NoShutChk;
        private System.Windows.Forms.CheckBox vlan1Chk;
        private System.Windows.Forms.CheckBox hostnmChkBx;
        private System.Windows.Forms.CheckBox TermChkBx;
        private System.Windows.Forms.CheckBox privChkBx;
        private System.Windows.Forms.Button closeBtn;

        /// <summary>
        /// Builds the controls first, then keeps the shared globals reference that every grading
        /// check uses.
        /// </summary>
        public challenge8(globals globalVar)
        {
            InitializeComponent();
            global = globalVar;
        }

        /// <summary>
        /// Grades, then displays. The flags must be recomputed before checkMarkAdjust copies them,
        /// or the boxes would show the previous pass.
        /// </summary>
        public void updateForm()
        {
            objectiveChecker();
            checkMarkAdjust();
        }

        // If Statements grade the routers currentNode and commands entered
        public void objectiveChecker()
        {
            // Thresholds on currentNode. In node10SwitchPrivExec, node 10 takes privileged
            // commands and 'conf t' moves the router to 11, so being at or past those nodes counts
            // for the first two objectives.
            if (global.currentRouter.currentNode >= 10)
            {
                privExecMode = true;
            }

            if (global.currentRouter.currentNode >= 11)
            {
                termConfigMode = true;
            }
            
            // Exact, case-sensitive comparison: 'Switch-A' would not count.
            if (global.currentRouter.hostname == "switch-A")
            {
                hostNameChange = true;
            }
      
            // VLAN 1 counts as configured when vlan[0] holds the expected address and mask, or
            // when the router's vlan1set flag is already true. Both checks can only set the flag.
            if(global.currentRouter.vlan[0].getIp()=="10.10.20.250" && global.currentRouter.vlan[0].getSubnet() == "255.255.255.0")
            {
                vlan1Config = true;
            }

            if(global.currentRouter.vlan1set){
                vlan1Config = true;
            }

            // This test reads only the current shut value of vlan[0], not the command history.
            if(global.currentRouter.vlan[0].shut == false)
            {
                vlan1NoShut = true;
            }

            if (global.currentRouter.vlan2set)
            {
                vlanDatabase = true;
            }

            // Exact, case-sensitive name match: 'sales' would not count.
            if (global.currentRouter.vlan2.privateName == "Sales")
            {
                vlanNameChange = true;
            }

            // The whole command history is re-scanned on each call. Each entry is split on spaces
            // with empty entries dropped, so 'sh  vlan   br' gives the same three words as 'sh
            // vlan br'. Words are matched as abbreviations: "vlan".StartsWith(words[1]) accepts
            // any prefix, such as 'vl'.
            Object[] commandArray = global.currentRouter.commands.ToArray();
            for ( int i = 0 ; i < commandArray.Length ;i++)
            {
                // The try swallows index errors from entries with fewer words than a test reads.
                // For example, a one-word entry reaching words[1] in the interface test throws,
                // which skips the remaining tests for that entry; the loop then moves on to the
                // next entry.
                try
                {
                    string[] words = commandArray[i].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // The mode test uses the router's node at grading time, not when the command
                    // was typed. A recorded 'sh vlan br' therefore counts only while the router
                    // currently sits at node 10.
                    if (global.currentRouter.currentNode == 10)
                    {
                        if (words.Length == 3)
                        {
                            if ("show".StartsWith(words[0]) || "sh".StartsWith(words[0]))
                            {
                                if ("vlan".StartsWith(words[1]))
                                {
                                    if ("brief".StartsWith(words[2]))
                                    {
                                        shVlan = true;
                                    }
                                }
                            }
                        }
                    }
                    // Counted only once fa02set is true. words[1] only needs to be a prefix of
                    // fa0/2, so 'int fa0/2' and 'interface fa0/2' both match.
                    if (global.currentRouter.fa02set == true)
                    {
                        if ("int".StartsWith(words[0]) || "interface".StartsWith(words[0]))
                        {
                            if ("fa0/2".StartsWith(words[1]))
                            {
                                fa2Config = true;
                            }
                            else if ("fa".StartsWith(words[1]))
                            {
                                if ("0/2".StartsWith(words[2]))
                                {
                                    fa2Config = true;
                                }
                            }
                        }
                    }
                    // Needs exactly four words, and the VLAN id must be exactly '2'. Prefixes are
                    // accepted for the first three words, e.g. 'sw acc vl 2'.
                    if (words.Length == 4)
                    {
                        if ("switchport".StartsWith(words[0]))
                        {
                            if ("access".StartsWith(words[1]))
                            {
                                if ("vlan".StartsWith(words[2]))
                                {
                                    if ("2" == words[3])
                                    {
                                        fa2Assign = true;
                                    }
                                }
                            }
                        }
                    }
                    // Same command as the shVlanSales test below, but this one does not need
                    // fa2Assign. Once fa2Assign is true, 'sh vlan name Sales' at node 10 sets both
                    // flags in one pass.
                    if (words.Length == 4)
                    {
                        if (global.currentRouter.currentNode == 10)
                        {
                            if ("show".StartsWith(words[0]) || "sh".StartsWith(words[0]))
                            {
                                if ("vlan".StartsWith(words[1]))
                                {
                                    if ("name".StartsWith(words[2]))
                                    {
                                        if ("Sales" == words[3])
                                        {
                                            shVlanSecond = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // fa2Assign may come from an earlier entry in this pass or from a previous
                    // call. A 'sh vlan' that precedes the assignment in the history is picked up
                    // on the next call, because the flag stays true.
                    if (words.Length == 2)
                    {
                        if (fa2Assign == true)
                        {
                            if ("show".StartsWith(words[0]) || "sh".StartsWith(words[0]))
                            {
                                if ("vlan".StartsWith(words[1]))
                                {
                                    shVlanThird = true;
                                }
                            }
                        }
                    }
                    if (words.Length == 4)
                    {
                        if (global.currentRouter.currentNode == 10 && fa2Assign == true)
                        {
                            if ("show".StartsWith(words[0]) || "sh".StartsWith(words[0]))
                            {
                                if ("vlan".StartsWith(words[1]))
                                {
                                    if ("name".StartsWith(words[2]))
                                    {
                                        if ("Sales" == words[3])
                                        {
                                            shVlanSales = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Only prefixes of 'show' are accepted as the first word here, and words[1]
                    // must be a prefix of running-config; 'sh run' passes.
                    if (words.Length == 2)
                    {
                        if ("show".StartsWith(words[0]))
                        {
                            if ("running-config".StartsWith(words[1]))
                            {
                                shRun = true;
                            }
                        }
                    }
                        
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Copies each true flag onto its check box. A false flag leaves its box untouched, so
        /// nothing is unticked here.
        /// </summary>
        public void checkMarkAdjust()
        {
            if(privExecMode == true)
            {
                privChkBx.Checked = true;
            }

            if (termConfigMode == true)
            {
                TermChkBx.Checked = true;
            }

            if (hostNameChange == true)
            {
                hostnmChkBx.Checked = true;
            }

            if (vlan1Config == true)
            {
                vlan1Chk.Checked = true;
            }

            if (vlan1NoShut == true)
            {
                vlan1NoShutChk.Checked = true;
            }

            if (shVlan == true)
            {
                shVlanChk.Checked = true;
            }

            if (vlanDatabase == true)
            {
                vlanDatabaseChk.Checked = true;
            }

            if (vlanNameChange == true)
            {
                vlanNameChangeChk.Checked = true;
            }

            if (shVlanSecond == true)
            {
                shVlanSecondChk.Checked = true;
            }

            if (fa2Config == true)
            {
                fa2ConfigChk.Checked = true;
            }

            if (fa2Assign == true)
            {
                fa2AssignChk.Checked = true;
            }

            if (shVlanThird == true)
            {
                shVlanThirdChk.Checked = true;
            }

            if (shVlanSales == true)
            {
                shVlanSalesChk.Checked = true;
            }

            if (shRun == true)
            {
                shRunChk.Checked = true;
            }
 
        }

        /// <summary>
        /// Clears all fourteen flags, then unchecks every CheckBox held directly in this form's
        /// Controls collection.
        /// </summary>
        public void checkMarkReset()
        {
            privExecMode = termConfigMode = hostNameChange = vlan1Config = vlan1NoShut = shVlan = vlanDatabase = false;
            vlanNameChange = shVlanSecond = fa2Config = fa2Assign = shVlanThird = shVlanSales = shRun = false;
            Control.ControlCollection ctl = this.Controls;
            foreach (Control current in ctl)
            {
                if(current is CheckBox)
                {
                    CheckBox chk = current as CheckBox;
                    chk.Checked = false;     
                }
            }
        }

        /// <summary>
        /// Resets before hiding so the next showing starts unticked. The form is hidden rather than
        /// closed, so the instance keeps its globals reference, and the next updateForm regrades
        /// from the router's current state and history.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            checkMarkReset();
            this.Hide();
        }

        private void challenge8_Load(object sender, EventArgs e)
        {

        }

        private void vlanDatabaseChk_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void vlan1Chk_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose and only when it exists,
        /// then lets Form release its own resources.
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
        /// Creates the fourteen objective check boxes and the Close button, and stacks the boxes at
        /// the left edge from y=12 down to y=314 in objective order. It wires the Close click, the
        /// Load event and one CheckedChanged handler. All controls are added between SuspendLayout
        /// and ResumeLayout so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.shRunChk = new System.Windows.Forms.CheckBox();
            this.shVlanSalesChk = new System.Windows.Forms.CheckBox();
            this.shVlanThirdChk = new System.Windows.Forms.CheckBox();
            this.fa2AssignChk = new System.Windows.Forms.CheckBox();
            this.fa2ConfigChk = new System.Windows.Forms.CheckBox();
            this.shVlanSecondChk = new System.Windows.Forms.CheckBox();
            this.vlanNameChangeChk = new System.Windows.Forms.CheckBox();
            this.vlanDatabaseChk = new System.Windows.Forms.CheckBox();
            this.shVlanChk = new System.Windows.Forms.CheckBox();
            this.vlan1NoShutChk = new System.Windows.Forms.CheckBox();
            this.vlan1Chk = new System.Windows.Forms.CheckBox();
            this.hostnmChkBx = new System.Windows.Forms.CheckBox();
            this.TermChkBx = new System.Windows.Forms.CheckBox();
            this.privChkBx = new System.Windows.Forms.CheckBox();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // shRunChk
            // 
            this.shRunChk.AutoSize = true;
            this.shRunChk.Location = new System.Drawing.Point(11, 314);
            this.shRunChk.Name = "shRunChk";
            this.shRunChk.Size = new System.Drawing.Size(164, 17);
            this.shRunChk.TabIndex = 34;
            this.shRunChk.Text = "View the switch configuration";
            this.shRunChk.UseVisualStyleBackColor = true;
            // 
            // shVlanSalesChk
            // 
            this.shVlanSalesChk.AutoSize = true;
            this.shVlanSalesChk.Location = new System.Drawing.Point(11, 291);
            this.shVlanSalesChk.Name = "shVlanSalesChk";
            this.shVlanSalesChk.Size = new System.Drawing.Size(262, 17);
            this.shVlanSalesChk.TabIndex = 33;
            this.shVlanSalesChk.Text = "Display the interfaces assigned to the Sales VLAN";
            this.shVlanSalesChk.UseVisualStyleBackColor = true;
            // 
            // shVlanThirdChk
            // 
            this.shVlanThirdChk.AutoSize = true;
            this.shVlanThirdChk.Location = new System.Drawing.Point(11, 268);
            this.shVlanThirdChk.Name = "shVlanThirdChk";
            this.shVlanThirdChk.Size = new System.Drawing.Size(242, 17);
            this.shVlanThirdChk.TabIndex = 32;
            this.shVlanThirdChk.Text = "Display the interfaces assigned to each VLAN";
            this.shVlanThirdChk.UseVisualStyleBackColor = true;
            // 
            // fa2AssignChk
            // 
            this.fa2AssignChk.AutoSize = true;
            this.fa2AssignChk.Location = new System.Drawing.Point(11, 245);
            this.fa2AssignChk.Name = "fa2AssignChk";
            this.fa2AssignChk.Size = new System.Drawing.Size(158, 17);
            this.fa2AssignChk.TabIndex = 31;
            this.fa2AssignChk.Text = "Assign fa0/2 to Sales VLAN";
            this.fa2AssignChk.UseVisualStyleBackColor = true;
            // 
            // fa2ConfigChk
            // 
            this.fa2ConfigChk.AutoSize = true;
            this.fa2ConfigChk.Location = new System.Drawing.Point(11, 222);
            this.fa2ConfigChk.Name = "fa2ConfigChk";
            this.fa2ConfigChk.Size = new System.Drawing.Size(218, 17);
            this.fa2ConfigChk.TabIndex = 30;
            this.fa2ConfigChk.Text = "Enter switch configuation mode for fa0/2";
            this.fa2ConfigChk.UseVisualStyleBackColor = true;
            // 
            // shVlanSecondChk
            // 
            this.shVlanSecondChk.AutoSize = true;
            this.shVlanSecondChk.Location = new System.Drawing.Point(10, 199);
            this.shVlanSecondChk.Name = "shVlanSecondChk";
            this.shVlanSecondChk.Size = new System.Drawing.Size(194, 17);
            this.shVlanSecondChk.TabIndex = 29;
            this.shVlanSecondChk.Text = "Verify that Sales VLAN was created";
            this.shVlanSecondChk.UseVisualStyleBackColor = true;
            // 
            // vlanNameChangeChk
            // 
            this.vlanNameChangeChk.AutoSize = true;
            this.vlanNameChangeChk.Location = new System.Drawing.Point(10, 176);
            this.vlanNameChangeChk.Name = "vlanNameChangeChk";
            this.vlanNameChangeChk.Size = new System.Drawing.Size(172, 17);
            this.vlanNameChangeChk.TabIndex = 28;
            this.vlanNameChangeChk.Text = "Create a Sales VLAN (VLAN 2)";
            this.vlanNameChangeChk.UseVisualStyleBackColor = true;
            // 
            // vlanDatabaseChk
            // 
            this.vlanDatabaseChk.AutoSize = true;
            this.vlanDatabaseChk.Location = new System.Drawing.Point(10, 153);
            this.vlanDatabaseChk.Name = "vlanDatabaseChk";
            this.vlanDatabaseChk.Size = new System.Drawing.Size(183, 17);
            this.vlanDatabaseChk.TabIndex = 27;
            this.vlanDatabaseChk.Text = "Enter the command create vlan 2";
            this.vlanDatabaseChk.UseVisualStyleBackColor = true;
            this.vlanDatabaseChk.CheckedChanged += new System.EventHandler(this.vlanDatabaseChk_CheckedChanged);
            // 
            // shVlanChk
            // 
            this.shVlanChk.AutoSize = true;
            this.shVlanChk.Location = new System.Drawing.Point(11, 130);
            this.shVlanChk.Name = "shVlanChk";
            this.shVlanChk.Size = new System.Drawing.Size(232, 17);
            this.shVlanChk.TabIndex = 26;
            this.shVlanChk.Text = "Display current VLAN settings for the switch";
            this.shVlanChk.UseVisualStyleBackColor = true;
            // 
            // vlan1NoShutChk
            // 
            this.vlan1NoShutChk.AutoSize = true;
            this.vlan1NoShutChk.Location = new System.Drawing.Point(11, 106);
            this.vlan1NoShutChk.Name = "vlan1NoShutChk";
            this.vlan1NoShutChk.Size = new System.Drawing.Size(158, 17);
            this.vlan1NoShutChk.TabIndex = 25;
            this.vlan1NoShutChk.Text = "Enable the VLAN1 interface";
            this.vlan1NoShutChk.UseVisualStyleBackColor = true;
            // 
            // vlan1Chk
            // 
            this.vlan1Chk.AutoSize = true;
            this.vlan1Chk.Location = new System.Drawing.Point(11, 81);
            this.vlan1Chk.Name = "vlan1Chk";
            this.vlan1Chk.Size = new System.Drawing.Size(165, 17);
            this.vlan1Chk.TabIndex = 24;
            this.vlan1Chk.Text = "Enter command create vlan 1";
            this.vlan1Chk.UseVisualStyleBackColor = true;
            // 
            // hostnmChkBx
            // 
            this.hostnmChkBx.AutoSize = true;
            this.hostnmChkBx.Location = new System.Drawing.Point(12, 58);
            this.hostnmChkBx.Name = "hostnmChkBx";
            this.hostnmChkBx.Size = new System.Drawing.Size(146, 17);
            this.hostnmChkBx.TabIndex = 23;
            this.hostnmChkBx.Text = "Set hostname to switch-A";
            this.hostnmChkBx.UseVisualStyleBackColor = true;
            // 
            // TermChkBx
            // 
            this.TermChkBx.AutoSize = true;
            this.TermChkBx.Location = new System.Drawing.Point(12, 35);
            this.TermChkBx.Name = "TermChkBx";
            this.TermChkBx.Size = new System.Drawing.Size(177, 17);
            this.TermChkBx.TabIndex = 22;
            this.TermChkBx.Text = "Enter switch configuration mode";
            this.TermChkBx.UseVisualStyleBackColor = true;
            // 
            // privChkBx
            // 
            this.privChkBx.AutoSize = true;
            this.privChkBx.Location = new System.Drawing.Point(12, 12);
            this.privChkBx.Name = "privChkBx";
            this.privChkBx.Size = new System.Drawing.Size(160, 17);
            this.privChkBx.TabIndex = 21;
            this.privChkBx.Text = "Enter privileged EXEC Mode";
            this.privChkBx.UseVisualStyleBackColor = true;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(94, 352);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 23);
            this.closeBtn.TabIndex = 35;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // challenge8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 459);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.shRunChk);
            this.Controls.Add(this.shVlanSalesChk);
            this.Controls.Add(this.shVlanThirdChk);
            this.Controls.Add(this.fa2AssignChk);
            this.Controls.Add(this.fa2ConfigChk);
            this.Controls.Add(this.shVlanSecondChk);
            this.Controls.Add(this.vlanNameChangeChk);
            this.Controls.Add(this.vlanDatabaseChk);
            this.Controls.Add(this.shVlanChk);
            this.Controls.Add(this.vlan1NoShutChk);
            this.Controls.Add(this.vlan1Chk);
            this.Controls.Add(this.hostnmChkBx);
            this.Controls.Add(this.TermChkBx);
            this.Controls.Add(this.privChkBx);
            this.Name = "challenge8";
            this.Text = "Switch Configuration";
            this.Load += new System.EventHandler(this.challenge8_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
