/*
 * Drives the challenge windows through the main window. A test opens a challenge from the
 * Challenges menu, types lines into the current device's console with the ConsoleTest helpers, and
 * then reads the challenge's check boxes by control name to see which steps were ticked. xUnit
 * builds a new test instance for every test, and ConsoleTest makes a fresh globals and window in
 * its constructor, so ticks never carry from one test to the next. The tests expect a challenge to
 * be updated only while it is open, and only as each line is entered, so the order of opening and
 * typing matters.
 */
using System.Windows.Forms;
using NetChallenge2014;
using Xunit;

namespace NetChallenge2014.Tests
{
    public class ChallengeTests : ConsoleTest
    {
        //opens a challenge window from the Challenges menu, by its place there
        private Form open(int index)
        {
            frm.challengeMenu.DropDownItems[index].PerformClick();
            return frm.challenges[index];
        }

        /// <summary>
        /// Find also searches nested controls, and [0] throws when no box has that name, so a
        /// misspelt name fails the test instead of reading as false.
        /// </summary>
        private static bool ticked(Form challenge, string name)
        {
            return ((CheckBox)challenge.Controls.Find(name, true)[0]).Checked;
        }

        /// <summary>
        /// Fills the PC A1 boxes and presses Set; the status label and global.A1 then show whether
        /// the window took the values.
        /// </summary>
        private void setA1(string ip, string mask, string gateway)
        {
            frm.a1IpTxt.Text = ip;
            frm.a1SubnetTxt.Text = mask;
            frm.a1GatewayTxt.Text = gateway;
            frm.a1SetBtn.PerformClick();
        }

        [Fact]
        public void StaticRoutesTicksRouterAGatewayAndFa0()
        {
            Form challenge = open(0);
            Assert.Equal("Static Routes Challenge", challenge.Text);
            Assert.True(challenge.Visible);
            // A1's gateway is the same address fa0/0 gets a few lines below.
            setA1("10.10.20.5", "255.255.255.0", "10.10.20.250");
            toConfig();
            type("interface fa0/0", "ip address 10.10.20.250 255.255.255.0", "no shut", "");
            Assert.True(ticked(challenge, "routerAChk"));
            Assert.True(ticked(challenge, "defaultGatewayChk"));
            Assert.True(ticked(challenge, "fa0Chk"));
            Assert.True(ticked(challenge, "fa0NoShutChk"));
            // fa0/1 and show ip interface brief have not been done yet, so their boxes stay clear.
            Assert.False(ticked(challenge, "fa1Chk"));
            Assert.False(ticked(challenge, "shIpIntBriChk"));
            //a short entry in the history stops no check of the older ones
            type("exit", "ip route 10.10.10.0 255.255.255.0 10.10.200.2", "ip");
            type("interface fa0/1", "ip address 10.10.200.1 255.255.255.0", "no shut", "exit", "ip route 10.10.10.0 255.255.255.0 10.10.100.2");
            Assert.True(ticked(challenge, "ipRouteChk"));
        }

        [Fact]
        public void A1IsSetOnlyWithAGoodAddressAndMask()
        {
            // An empty address fails before the mask is looked at, and the next call fails only on
            // the three-part mask; neither call changes A1's address or gateway.
            setA1("", "255.255.255.0", "10.10.20.250");
            Assert.Equal("% Invalid IP address", frm.a1StatusLbl.Text);
            setA1("10.10.20.5", "255.255.255", "10.10.20.250");
            Assert.Equal("% Invalid subnet mask", frm.a1StatusLbl.Text);
            Assert.Equal("0.0.0.0", global.A1.getIp());
            Assert.Equal("0.0.0.0", global.A1.getDefaultGateway());
            setA1("10.10.20.5", "255.255.255.0", "10.10.20.250");
            Assert.Equal("A1 is set", frm.a1StatusLbl.Text);
            Assert.Equal("10.10.20.5", global.A1.getIp());
            Assert.Equal("255.255.255.0", global.A1.getSubnet());
            Assert.Equal("10.10.20.250", global.A1.getDefaultGateway());
        }

        [Fact]
        public void RipTicksModesAndRipCommands()
        {
            Form challenge = open(1);
            toConfig();
            type("router rip", "version 2", "network 10.0.0.0");
            // The only steps before these are toConfig and the rip lines, so privChkBx and
            // TermChkBx come from reaching privileged exec and configure terminal.
            Assert.True(ticked(challenge, "privChkBx"));
            Assert.True(ticked(challenge, "TermChkBx"));
            Assert.True(ticked(challenge, "ripChk"));
            Assert.True(ticked(challenge, "version2Chk"));
            Assert.True(ticked(challenge, "networkChk"));
            // copy running-config startup-config and anything on fa0/0 were never typed.
            Assert.False(ticked(challenge, "copyRunStartChk"));
            Assert.False(ticked(challenge, "fa0Chk"));
        }

        [Fact]
        public void EigrpTicksHostnameAndEigrpCommands()
        {
            Form challenge = open(2);
            toConfig();
            type("hostname RouterA", "router eigrp 200", "network 10.0.0.0");
            Assert.True(ticked(challenge, "hostnmChkBx"));
            Assert.True(ticked(challenge, "eigrpChk"));
            Assert.True(ticked(challenge, "networkChk"));
            // The box stays clear until show running-config is entered, here after two exits back
            // to privileged exec.
            Assert.False(ticked(challenge, "shRunChk"));
            type("exit", "exit", "show running-config");
            Assert.True(ticked(challenge, "shRunChk"));
        }

        [Fact]
        public void OspfTicksOspfAndArea()
        {
            Form challenge = open(3);
            toConfig();
            type("router ospf 10", "network 10.0.0.0 0.255.255.255 area 10");
            // Process and area 10 leave both boxes clear, while the same lines with 100 tick them.
            Assert.False(ticked(challenge, "ospfChk"));
            Assert.False(ticked(challenge, "areaChk"));
            type("router ospf 100", "network 10.0.0.0 0.255.255.255 area 100");
            Assert.True(ticked(challenge, "ospfChk"));
            Assert.True(ticked(challenge, "areaChk"));
            Assert.False(ticked(challenge, "shIpProChk"));
            // The cost is set under fa0/0 after leaving router config.
            type("exit", "interface fa0/0", "ip ospf cost 5");
            Assert.True(ticked(challenge, "costChk"));
        }

        [Fact]
        public void CloseButtonStartsTheChallengeAfresh()
        {
            Form challenge = open(3);
            // Router A's RETURN, enable and password tick privChkBx.
            type("", "enable", "Chile");
            Assert.True(ticked(challenge, "privChkBx"));
            ((Button)challenge.Controls.Find("closeBtn", true)[0]).PerformClick();
            Assert.False(challenge.Visible);
            // After Close, the console moves to Router B, which only gets a RETURN and so stays in
            // user exec. The reopened challenge shows privChkBx clear, so the earlier tick was
            // dropped rather than kept.
            frm.routerBMenuItem.PerformClick();
            open(3);
            type("");
            Assert.False(ticked(challenge, "privChkBx"));
        }

        [Fact]
        public void SwitchConfigurationTicksAsTheSwitchIsConfigured()
        {
            Form challenge = open(4);
            frm.switchMenuItem.PerformClick();
            toConfig();
            type("hostname switch-A", "interface vlan 1", "ip address 10.10.20.250 255.255.255.0", "no shut", "exit");
            type("vlan 2", "name Sales", "exit", "interface fa0/2", "switchport access vlan 2", "exit", "exit");
            Assert.False(ticked(challenge, "shVlanChk"));
            type("show vlan brief", "show vlan name Sales", "show run");
            // The assertion message is the box name, so a failure reports which step was not
            // ticked.
            foreach (string name in new[] { "privChkBx", "TermChkBx", "hostnmChkBx", "vlan1Chk", "vlan1NoShutChk", "vlanDatabaseChk",
                "vlanNameChangeChk", "fa2ConfigChk", "fa2AssignChk", "shVlanChk", "shVlanSecondChk", "shVlanSalesChk", "shRunChk" })
                Assert.True(ticked(challenge, name), name);
        }

        [Fact]
        public void OnlyOpenChallengesAreUpdatedAndClosingHidesThem()
        {
            // Privileged exec is reached before the challenge is open, and opening it ticks
            // nothing by itself.
            type("", "enable", "Chile");
            Form challenge = open(1);
            Assert.False(ticked(challenge, "privChkBx"));
            // Close hides the window without disposing it, so open(1) returns the same form with
            // the same boxes.
            challenge.Close();
            Assert.False(challenge.Visible);
            Assert.False(challenge.IsDisposed);
            open(1);
            // The next line typed, even an empty one, lets the open challenge see that Router A is
            // in privileged exec and tick privChkBx.
            type("");
            Assert.True(ticked(challenge, "privChkBx"));
        }
    }
}
