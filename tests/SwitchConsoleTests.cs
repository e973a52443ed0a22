/*
 * Checks the switch console through the same main window. The constructor moves the console to the
 * Switch, and xUnit builds a new instance for every test, so each test starts at the switch banner
 * with a fresh globals. The tests cover the switch password, the show commands for vlans and
 * config, vlan database mode, and setting up vlans and ports in config. Each test reads both the
 * text shown and the Switch's fields.
 */
using NetChallenge2014;
using Xunit;

namespace NetChallenge2014.Tests
{
    public class SwitchConsoleTests : ConsoleTest
    {
        public SwitchConsoleTests()
        {
            // Picking the Switch from the menu makes it currentRouter before any line is typed.
            frm.switchMenuItem.PerformClick();
        }

        [Fact]
        public void SwitchUserExecAndPassword()
        {
            Assert.Same(global.Switch, global.currentRouter);
            type("", "show version");
            Assert.Contains("Switch>show version\r\nCisco Internetwork Operating Systems Software\r\nIOS (tm) C2950", console());
            // The switch refuses "Cisco" and accepts the same Chile password as the routers.
            // Router A is untouched and stays at node 0.
            type("enable", "Cisco");
            Assert.EndsWith("Switch>enable\r\nPassword:\r\n% Bad secrets\r\nSwitch>", console());
            type("enable", "Chile");
            Assert.EndsWith("Password:\r\nSwitch#", console());
            Assert.Equal(0, global.RouterA.currentNode);
        }

        [Fact]
        public void SwitchPrivilegedExecShowsVlansAndConfigAndExits()
        {
            type("", "enable", "Chile", "show vlan brief");
            // A new switch lists vlan 1 with no name, administratively down, with ports fa0/0 to
            // fa0/3.
            Assert.Contains("1        undefined            administratively down                     fa0/0, fa0/1, fa0/2, fa0/3", console());
            type("show running-config");
            Assert.Contains("interface vlan1\r\n\tno ip address\r\n\t\tshutdown\r\n\r\ninterface vlan2", console());
            type("show ip route");
            Assert.Contains("Switch#show ip route\r\nCodes: C connected", console());
            type("show vlan name vlan1");
            Assert.Contains("VLAN Name          Status                 Ports\r\n vlan1              up            fa0/0", console());
            // vlan database is a mode of its own with the (vlan) prompt, and exit leaves it.
            type("vlan database");
            Assert.EndsWith("Switch(vlan)#", console());
            type("exit", "configure terminal");
            Assert.EndsWith("Switch(config)#", console());
            // Two exits from config pass privileged exec and reach the banner at node 0, and
            // RETURN then gives the user prompt again.
            type("exit", "exit");
            Assert.Equal(0, global.Switch.currentNode);
            type("");
            Assert.EndsWith("Switch>", console());
        }

        [Fact]
        public void SwitchConfigNamesAVlanAndAssignsAPort()
        {
            toConfig();
            // Naming vlan 2 and putting fa0/2 in it sets vlan2set and fa02set. show vlan brief
            // then lists the port under Sales by its full name.
            type("hostname switch-A", "vlan 2", "name Sales", "exit", "interface fa0/2", "switchport access vlan 2", "exit", "exit", "show vlan brief");
            Assert.Contains("\r\n2        Sales            administratively down                     FastEthernet0/2", console());
            Assert.EndsWith("switch-A#", console());
            Assert.True(global.Switch.vlan2set);
            Assert.True(global.Switch.fa02set);
        }

        [Fact]
        public void SwitchInterfaceConfigReportsIncompleteCommandsAndTakesEveryInterfaceName()
        {
            toConfig();
            type("interface FastEthernet0/2");
            Assert.Same(global.Switch.fastEthernet[2], global.Switch.currentInterface);
            // Each of these lines lacks its last word, so each gets Incomplete Command and the
            // prompt stays in config-if.
            foreach (string line in new[] { "ip", "ip address", "ip address 10.10.20.1", "switchport", "switchport mode", "switchport access", "switchport access vlan" })
            {
                type(line);
                Assert.EndsWith("Switch(config-if)#" + line + "\r\n% Incomplete Command\r\nSwitch(config-if)#", console());
            }
            // vlan1 written without a space also selects the vlan interface.
            type("interface vlan1", "ip address 10.10.20.250 255.255.255.0");
            Assert.Equal("10.10.20.250", global.Switch.vlan1.getIp());
        }

        [Fact]
        public void VlanConfigHelpLeavesNameAndExitAsTheyWere()
        {
            toConfig();
            // "?" in vlan config does not stop the next name or exit from working.
            type("vlan 2", "?", "name Sales");
            Assert.EndsWith("Switch(config-vlan)#name Sales\r\nSwitch(config-vlan)#", console());
            type("exit");
            Assert.EndsWith("Switch(config)#", console());
            type("exit", "show vlan brief");
            Assert.Contains("\r\n2        Sales ", console());
        }

        [Fact]
        public void SwitchInterfaceVlanGetsAnAddressAndComesUp()
        {
            toConfig();
            type("interface vlan 1");
            Assert.EndsWith("Switch(config-if)#", console());
            // no shut brings vlan 1 up in show vlan brief, and the address then appears under
            // interface vlan1 in the running config.
            type("ip address 10.10.20.250 255.255.255.0", "no shut", "exit", "exit", "show vlan brief");
            Assert.Equal("10.10.20.250", global.Switch.vlan1.getIp());
            Assert.Contains("1        undefined            up ", console());
            type("show running-config");
            Assert.Contains("interface vlan1\r\n\tip address 10.10.20.250 255.255.255.0", console());
        }

        [Fact]
        public void VlanDatabaseNamesAVlanThatShowVlanNameFinds()
        {
            type("", "enable", "Chile", "vlan database", "vlan 3 name Lab");
            // A vlan named in vlan database is found by show vlan name, while a name no vlan has
            // is reported as an ambiguous command.
            Assert.EndsWith("Vlan 3 modified:\r\nName: Lab\r\nSwitch(vlan)#", console());
            type("exit", "show vlan name Lab", "show vlan name Nobody");
            Assert.Contains("Switch#show vlan name Lab\r\nVLAN Name          Status                 Ports\r\n Lab              up", console());
            Assert.EndsWith("% Ambiguous command:  \"show vlan name Nobody\"\r\nSwitch#", console());
        }

        [Fact]
        public void VlanConfigWithoutANameGivesTheDefaultName()
        {
            toConfig();
            // name with nothing after it gives vlan 3 the default name VLAN0003 and stays in
            // config-vlan.
            type("vlan 3", "name");
            Assert.Equal("VLAN0003", global.Switch.vlan3.vlanName);
            Assert.EndsWith("Switch(config-vlan)#", console());
            type("exit");
            Assert.EndsWith("Switch(config)#", console());
        }
    }
}
