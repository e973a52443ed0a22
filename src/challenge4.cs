/*
 * Tracks the objectives of a static-route exercise by reading the shared globals object:
 * objectiveChecker inspects the current router's interfaces, the A1 host and the router's recorded
 * command history, and sets boolean flags, and checkMarkAdjust copies those flags onto the
 * disabled checkboxes. updateForm runs the two in that order. Flags only move from false to true
 * until checkMarkReset clears them and every checkbox, which the Close button does before hiding
 * the form so the same instance can be shown again.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NetChallenge2014
{
    public partial class challenge4 : Form
    {
        /// <summary>
        /// Supplied by the constructor and dereferenced by objectiveChecker, so it must be set
        /// before updateForm is called.
        /// </summary>
        globals global;
        public challenge4(globals globalVar)
        {
            InitializeComponent();
            global = globalVar;
        }

        //set boolean variable that are set by the user
        bool routerASelected = false;
        /// <summary>
        /// objectiveChecker never sets these back to false, so an objective met once stays met
        /// until checkMarkReset runs.
        /// </summary>
        bool defaultGateway = false;
        bool fa0Config = false;
        bool fa0NoShut = false;
        bool fa1Config = false;
        bool fa1NoShut = false;
        bool shIpIntBri = false;
        bool ipRoute = false;
        bool shIpRoute = false;
        bool shRun = false;

        //determine challenge objectives
        public void objectiveChecker()
        {
            if (global.currentRouter.routerPrivateName == "Router A")
                routerASelected = true;
            // Both the host's address prefix and its gateway must match, and the gateway is the
            // same address that fa0/0 is expected to carry below.
            if (global.A1.getIp().StartsWith("10.10.20.") && global.A1.getDefaultGateway() == "10.10.20.250")
                defaultGateway = true;
            if ((global.currentRouter.fastEthernet[0].getIp() == "10.10.20.250") && (global.currentRouter.fastEthernet[0].getSubnet() == "255.255.255.0"))                
                fa0Config = true;
            // This passes whenever the port is not shut, whether or not its address is configured.
            if (global.currentRouter.fastEthernet[0].shut == false)
                fa0NoShut = true;
            if ((global.currentRouter.fastEthernet[1].getIp() == "10.10.200.1") && (global.currentRouter.fastEthernet[1].getSubnet() == "255.255.255.0"))
                fa1Config = true;
            if (global.currentRouter.fastEthernet[1].shut == false)
                fa1NoShut = true;
            // Because the flags persist, the history scan also runs when these four objectives
            // were met in an earlier call.
            if (fa1Config && fa1NoShut && fa0Config && fa0NoShut)
            {

                //"show ip interface brief"
                Object[] consoleCommands = global.currentRouter.commands.ToArray();
                int count = 0;
                // Commands are checked in recorded order, and later objectives depend on flags set
                // by earlier commands in the same pass.
                while (count != consoleCommands.Length)
                {
                    try
                    {
                        // Runs of spaces are dropped, so "sh  ip int br" becomes the tokens sh,
                        // ip, int, br.
                        String[] split = consoleCommands[count].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        
                        // Each keyword test accepts any prefix of the keyword, so "sh" matches
                        // "show". A command with fewer tokens than a test reads throws
                        // IndexOutOfRangeException, and the empty catch skips the rest of that
                        // command's checks.
                        if ("show".StartsWith(split[0]))
                            {
                                if ("ip".StartsWith(split[1]))
                                    {
                                        if ("interface".StartsWith(split[2]))
                                            {
                                                if ("brief".StartsWith(split[3]))
                                                    {
                                                        shIpIntBri = true;
                                                    }
                                            }
                                    }
                            }

                        // show ip route counts only after both static routes have been found,
                        // either earlier in this pass or in an earlier call.
                        if (ipRoute == true)
                            {
                                if ("show".StartsWith(split[0]))
                                    {
                                        if ("ip".StartsWith(split[1]))
                                            {
                                                if ("route".StartsWith(split[2]))
                                                    {
                                                        shIpRoute = true;
                                                    }
                                            }
                                    }

                            }
                        // show running-config counts only once show ip route has been credited.
                        if (shIpRoute == true)
                        {
                            if ("show".StartsWith(split[0]))
                                {
                                    if ("running-config".StartsWith(split[1]))
                                        {
                                        shRun = true;
                                        }
                                }
                        }
                        if ("ip".StartsWith(split[0]))
                        {
                            if ("route".StartsWith(split[1]))
                            {
                                // The destination and mask must match exactly, with no
                                // abbreviation allowed.
                                if (split[2] == "10.10.10.0")
                                {
                                    if (split[3] == "255.255.255.0")
                                    {
                                        // The next hop tells the two routes apart. The two flags
                                        // may be set by separate commands in either order.
                                        if (split[4] == "10.10.200.2")
                                        {
                                            ipRoute1 = true;
                                        }
                                        else if (split[4] == "10.10.100.2")
                                        {
                                            ipRoute2 = true;
                                        }
                                    }
                                }
                            }
                        }
                        if (ipRoute1 == true && ipRoute2 == true)
                        {
                            ipRoute = true;
                        }
                    }
                    catch { }
                    // The index advances outside the try, so a command that throws is skipped
                    // rather than stalling the loop.
                    count++;
                }
            }
            
        }
         /// <summary>
         /// Fields for the two individual routes. They persist across calls like the other flags
         /// and are cleared only by checkMarkReset.
         /// </summary>
         bool ipRoute1 = false;
         bool ipRoute2 = false;
        //check Marks based on objective completion
            public void checkMarkAdjust(){
            // Checkboxes are only ever ticked here, and unticking happens solely in
            // checkMarkReset.
            if (routerASelected == true)
            {
                routerAChk.Checked = true;
            }
            if (defaultGateway == true)
            {
                defaultGatewayChk.Checked = true;
            }
            if (fa0Config == true)
            {
                fa0Chk.Checked = true;
            }
            if (fa0NoShut == true)
            {
                fa0NoShutChk.Checked = true;
            }
            if (fa1Config == true)
            {
                fa1Chk.Checked = true;
            }
            if (fa1NoShut == true)
            {
                fa1NoShutChk.Checked = true;
            }
            if (shIpIntBri == true)
            {
                shIpIntBriChk.Checked = true;
            }
            if (ipRoute == true)
            {
                ipRouteChk.Checked = true;
            }
            if (shIpRoute == true)
            {
                shIpRouteChk.Checked = true;
            }
            if (shRun == true)
            {
                shRunChk.Checked = true;
            }
        }
            public void updateForm()
            {
                // The checker must run first so the checkboxes reflect the flags as just updated.
                this.objectiveChecker();
                this.checkMarkAdjust();
            }
        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Resetting before Hide means the next showing of this reused form starts with no
            // objectives marked.
            checkMarkReset();
            this.Hide();
        }

        public void checkMarkReset()
        {
            routerASelected = defaultGateway = fa0Config = fa0NoShut = fa1Config = fa1NoShut = false;
            shIpIntBri = ipRoute = ipRoute1 = ipRoute2 = shIpRoute = shRun = false;
            // Only direct children of the form are visited, which is where the designer places
            // every checkbox.
            foreach (Control c in this.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox cb = c as CheckBox;
                    cb.Checked = false;
                }
            }
        }
        private void challenge4_Load(object sender, EventArgs e)
        {

        }

                
        


    }
}
