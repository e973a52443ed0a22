/*
 * Grades a router exercise by reading the current router from the shared globals object and its
 * command history, then ticking one check box per objective met. updateForm runs objectiveChecker,
 * which sets the boolean flags, and then checkMarkAdjust, which copies set flags onto the check
 * boxes. Flags only move from false to true until checkMarkReset clears them and every check box.
 * The close button calls that reset before hiding the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NetChallenge2014
{
    public partial class challenge7 : Form
    {
        /// <summary>
        /// Shared state passed in by the constructor; every check in objectiveChecker reads
        /// global.currentRouter, so it must be set before updateForm is called.
        /// </summary>
        private globals global;

        /// <summary>
        /// These flags are sticky: objectiveChecker only sets them to true, and only checkMarkReset
        /// sets them back to false. An objective met once stays ticked even if the router later
        /// loses it.
        /// </summary>
        private bool privExecMode = false;
        private bool termConfigMode = false;
        private bool hostNameChange = false;

        private bool fa0Config = false;
        private bool fa0NoShut = false;
        private bool fa1Config = false;
        private bool fa1NoShut = false;
        private bool fa2Config = false;
        private bool fa2NoShut = false;

        private bool ospf = false;
        private bool area = false;
        private bool shIpIntBri = false;
        private bool shIpPro = false;
        private bool shIpRoute = false;
        private bool shRun = false;
        private bool cost = false;

        /// <summary>
        /// The form keeps the caller's globals object instead of its own copy, so later changes to
        /// currentRouter are seen on each updateForm.
        /// </summary>
        public challenge7(globals globalVar)
        {
            InitializeComponent();
            global = globalVar;
        }

        //Generic update check
        public void updateForm()
        {
            // The order matters, because checkMarkAdjust only reads the flags that
            // objectiveChecker has just set.
            objectiveChecker();
            checkMarkAdjust();
        }

        //Gathers any relevant information
        public void objectiveChecker()
        {
            // Any node whose numeric value is at least that of nodes.privExec counts, so being in
            // a later node also satisfies this objective.
            if (global.currentRouter.currentNode >= (int)nodes.privExec)
            {
                privExecMode = true;
            }

            if (global.currentRouter.currentNode >= (int)nodes.cfg)
            {
                termConfigMode = true;
            }

            // Plain string equality, so the match is exact and case-sensitive: "routera" does not
            // tick the box.
            if (global.currentRouter.hostname == "RouterA")
            {
                hostNameChange = true;
            }

            //Checks if FA0's IP and subnet are properly configured
            if (global.currentRouter.fastEthernet[0].getIp() == "10.10.20.250" && global.currentRouter.fastEthernet[0].getSubnet() == "255.255.255.0")
            {
                fa0Config = true;
            }

            // This is checked apart from the address check above, so an interface that is not shut
            // ticks its enable box even before it is configured.
            if (global.currentRouter.fastEthernet[0].shut == false)
            {
                fa0NoShut = true;
            }

            //Checks if FA1's IP and subnet are properly configured
            if (global.currentRouter.fastEthernet[1].getIp() == "10.10.200.1" && global.currentRouter.fastEthernet[1].getSubnet() == "255.255.255.0")
            {
                fa1Config = true;
            }

            if (global.currentRouter.fastEthernet[1].shut == false)
            {
                fa1NoShut = true;
            }

            //Checks if FA2's IP and subnet are properly configured
            if (global.currentRouter.fastEthernet[2].getIp() == "10.10.100.1" && global.currentRouter.fastEthernet[2].getSubnet() == "255.255.255.0")
            {
                fa2Config = true;
            }

            if (global.currentRouter.fastEthernet[2].shut == false)
            {
                fa2NoShut = true;
            }

            // The command history is copied to an array and each entry is compared through
            // ToString, so the loop works on a snapshot of the list.
            object[] presentCommands = global.currentRouter.commands.ToArray();

            //Because we might come across an exception, we add it in a try catch
            try
            {
                //Go through each element in the commands list and see if any of them match what the command is suppose to be
                for (int i = 0; i < presentCommands.Length; i++)
                {
                    // Splitting on spaces with RemoveEmptyEntries turns "sh  ip  route" into three
                    // tokens. Each pattern below is chosen by token count. Any exception in the
                    // loop ends the scan silently through the empty catch, keeping the flags
                    // already set.
                    String[] splitLine = presentCommands[i].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    //ospf check
                    if (splitLine.Length == 3)
                    {
                        // Keywords accept abbreviations by testing whether the full word starts
                        // with the typed token, so "r o 100" matches. Keyword tokens are
                        // case-sensitive, so "Router" fails.
                        if ("router".StartsWith(splitLine[0]))
                        {
                            if ("ospf".StartsWith(splitLine[1]))
                            {
                                // Numbers and addresses must match exactly, unlike keywords, so
                                // "0100" is not accepted as the process number.
                                if ("100" == splitLine[2])
                                {
                                    ospf = true;
                                }
                            }
                        }
                    }
                    //area check
                    if (splitLine.Length == 5)
                    {
                        if ("network".StartsWith(splitLine[0]))
                        {
                            if ("10.0.0.0" == splitLine[1])
                            {
                                if ("0.255.255.255" == splitLine[2])
                                {
                                    if ("area".StartsWith(splitLine[3]))
                                    {
                                        if ("100" == splitLine[4])
                                        {
                                            area = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //show ip int bri
                    if (splitLine.Length == 4)
                    {
                        // The four-token form covers abbreviations such as "sh ip int br". A
                        // three-token "show ip" line goes to the protocol and route checks
                        // instead.
                        if ("show".StartsWith(splitLine[0]))
                        {
                            if ("ip".StartsWith(splitLine[1]))
                            {
                                if ("interface".StartsWith(splitLine[2]))
                                {
                                    if ("brief".StartsWith(splitLine[3]))
                                    {
                                        shIpIntBri = true;
                                    }
                                }
                            }
                        }
                    }
                    //show ip pro
                    if (splitLine.Length == 3)
                    {
                        // A three-token "show ip" line goes through both this check and the route
                        // check. "protocols" and "route" start with different letters, so one
                        // token never ticks both.
                        if ("show".StartsWith(splitLine[0]))
                        {
                            if ("ip".StartsWith(splitLine[1]))
                            {
                                if ("protocols".StartsWith(splitLine[2]))
                                {
                                    shIpPro = true;
                                }
                            }
                        }
                    }
                    //show ip route
                    if (splitLine.Length == 3)
                    {
                        if ("show".StartsWith(splitLine[0]))
                        {
                            if ("ip".StartsWith(splitLine[1]))
                            {
                                if ("route".StartsWith(splitLine[2]))
                                {
                                    shIpRoute = true;
                                }
                            }
                        }
                    }
                    //show run
                    if (splitLine.Length == 2)
                    {
                        // Only the two-token form counts. A bare "show" has one token and matches
                        // nothing.
                        if ("show".StartsWith(splitLine[0]))
                        {
                            if ("running-config".StartsWith(splitLine[1]))
                            {
                                shRun = true;
                            }
                        }
                    }
                    //ip ospf cost
                    if (splitLine.Length == 4)
                    {
                        // The cost command is found anywhere in the history, whichever interface
                        // was selected when it was typed; only the value 5 is accepted.
                        if ("ip".StartsWith(splitLine[0]))
                        {
                            if ("ospf".StartsWith(splitLine[1]))
                            {
                                if ("cost".StartsWith(splitLine[2]))
                                {
                                    if ("5" == splitLine[3])
                                    {
                                        cost = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        
        //Performs the actual adjust of checkmarks based on the values given by objectiveChecker()
        public void checkMarkAdjust()
        {
            // Boxes are only ever ticked here, never cleared, so calling this repeatedly gives the
            // same result.
            if (privExecMode)
            {
                privChkBx.Checked = true;
            }

            if (termConfigMode)
            {
                TermChkBx.Checked = true;
            }

            if (hostNameChange)
            {
                hostnmChkBx.Checked = true;
            }

            if (fa0Config)
            {
                fa0Chk.Checked = true;
            }

            if (fa0NoShut)
            {
                fa0NoShutChk.Checked = true;
            }

            if (fa1Config)
            {
                fa1Chk.Checked = true;
            }

            if (fa1NoShut)
            {
                fa1NoShutChk.Checked = true;
            }

            if (fa2Config)
            {
                fa2Chk.Checked = true;
            }

            if (fa2NoShut)
            {
                fa2NoShutChk.Checked = true;
            }

            if (ospf)
            {
                ospfChk.Checked = true;
            }

            if (area)
            {
                areaChk.Checked = true;
            }

            if (shIpIntBri)
            {
                shIpIntBriChk.Checked = true;
            }

            if (shIpPro)
            {
                shIpProChk.Checked = true;
            }

            if (shIpRoute)
            {
                shIpRouteChk.Checked = true;
            }

            if (shRun)
            {
                shRunChk.Checked = true;
            }

            if (cost)
            {
                costChk.Checked = true;
            }
        }
        
        //Resets the checkmarks for the next router scenario
        public void checkMarkReset()
        {
            // Flags are cleared together with the boxes; otherwise the next updateForm would tick
            // them again from stale true values.
            privExecMode = termConfigMode = hostNameChange = fa0Config = fa0NoShut = fa1Config = fa1NoShut = fa2Config = fa2NoShut = false;
            ospf = area = shIpIntBri = shIpPro = shIpRoute = shRun = cost = false;
            // Only direct children of the form are visited, which covers these check boxes because
            // InitializeComponent adds each of them straight to this.Controls.
            foreach (Control c in this.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox ch = c as CheckBox;
                    ch.Checked = false;
                }
            }
        }

        //Simply hides the window so as to not leave the program incomplete
        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Resetting before hiding means the next showing starts with empty progress. Hide
            // keeps this instance, its globals reference and its controls, so the same form can be
            // shown again.
            checkMarkReset();
            this.Hide();
        }

        private void challenge7_Load(object sender, EventArgs e)
        {

        }
    }
}
