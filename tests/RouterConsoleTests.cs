/*
 * Checks the router consoles, mostly Router A's, as a person uses them: user exec, the password
 * prompt, privileged exec and the configuration modes. Each test checks both the text the console
 * shows and the state left in globals. Output is matched on the end or part of consoleTxt, so an
 * EndsWith reads the prompt left by the last line typed. The tests read currentNode as a number
 * and expect 0 at the banner, 1 in user exec and 2 while the password is asked. The last test
 * calls Interface.convertIpAddress directly, without the window.
 */
using System.Windows.Forms;
using NetChallenge2014;
using Xunit;

namespace NetChallenge2014.Tests
{
    public class RouterConsoleTests : ConsoleTest
    {
        [Fact]
        public void StartsOnRouterAConsole()
        {
            // A fresh globals points currentRouter at Router A, whose console shows only the
            // banner until RETURN is entered.
            Assert.Same(global.RouterA, global.currentRouter);
            Assert.EndsWith("Router con0 is now available\n\n", console());
            type("");
            Assert.EndsWith("available\r\n\r\nRouter>", console());
        }

        [Fact]
        public void UserExecShowsHelpVersionHistoryAndExits()
        {
            // show history lists lines newest first, includes itself, and leaves out the empty
            // line.
            type("", "?", "show version", "show history");
            Assert.Contains("Router>?\r\nenable\r\nshow\r\nexit\r\n", console());
            Assert.Contains("Cisco Internetwork Operating Systems Software", console());
            Assert.EndsWith("Router>show history\r\nshow history\r\nshow version\r\n?\r\nRouter>", console());
            // exit from user exec goes back to the banner at node 0.
            type("exit");
            Assert.Equal(0, global.RouterA.currentNode);
            Assert.EndsWith("Router con0 is now available\n\n", console());
        }

        [Fact]
        public void UnknownAndAmbiguousCommandsAreReported()
        {
            // A word that matches no command is first looked up as a host name and then refused.
            // "e" starts both exit and enable, so both are listed and the command is refused as
            // ambiguous. Neither line moves the router out of user exec.
            type("", "foo", "e");
            Assert.Contains("Translating \"foo\"...domain server(255.255.255.255)\r\n% Unknown command", console());
            Assert.Contains("exit\r\nenable\r\n% Ambiguous command:  \"e\"", console());
            Assert.Equal(1, global.RouterA.currentNode);
        }

        [Fact]
        public void EnablePasswordLeadsToPrivilegedExecAndIsNotEchoed()
        {
            // The input box masks characters while the password is asked, and the password never
            // reaches the console.
            type("", "enable");
            Assert.EndsWith("Router>enable\r\nPassword:", console());
            Assert.True(frm.inputTxt.UseSystemPasswordChar);
            type("Chile");
            Assert.EndsWith("Password:\r\nRouter#", console());
            Assert.DoesNotContain("Chile", console());
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // The password check is case sensitive: "chile" is refused and the router goes back to
            // user exec at node 1.
            type("", "enable", "chile");
            Assert.EndsWith("Password:\r\n% Bad secrets\r\nRouter>", console());
            Assert.Equal(1, global.RouterA.currentNode);
        }

        [Fact]
        public void EmptyLineOnlyGivesAFreshPrompt()
        {
            // Empty lines print a fresh prompt and are not added to commands, and neither is the
            // password, so only enable is there.
            type("", "enable", "Chile", "");
            Assert.EndsWith("Router#\r\nRouter#", console());
            Assert.Equal(new object[] { "enable" }, global.RouterA.commands.ToArray());
            //spaces alone do nothing, and leading spaces are ignored
            type("exit", "", "  ");
            Assert.EndsWith("Router>  \r\nRouter>", console());
            // A leading space still matches enable.
            type(" enable");
            Assert.EndsWith("Password:", console());
        }

        [Fact]
        public void ShowRunningConfigShowsItsSecondPageOnSpace()
        {
            // The listing stops after its first page, holding back the tail that has the vty
            // lines.
            type("", "enable", "Chile", "show running-config");
            Assert.Contains("hostname Router", console());
            Assert.DoesNotContain("line vty 0 4", console());
            // Space, not Enter, prints the rest, and running is clear once the listing ends.
            frm.inputTxt_KeyDown(frm.inputTxt, new KeyEventArgs(Keys.Space));
            Assert.EndsWith("line vty 0 4\r\n!\r\nend\r\n\r\nRouter#", console());
            Assert.False(global.RouterA.running);
        }

        [Fact]
        public void PrivilegedExecShowsAndSavesTheConfig()
        {
            toConfig();
            // The commands go to fa0/0 only, so fa0/1 keeps no address and shows as
            // administratively down.
            type("interface fa0/0", "ip address 10.10.20.250 255.255.255.0", "no shut", "exit", "exit");
            type("show ip interface brief");
            Assert.Contains("FastEthernet0/0   10.10.20.250     YES  unset  up  up", console());
            Assert.Contains("FastEthernet0/1   unassigned     YES  unset  administratively down  down", console());
            // The startup config holds the address only after copy running-config startup-config.
            type("show startup-config");
            Assert.DoesNotContain("\tip address 10.10.20.250", console());
            type("copy running-config startup-config", "show startup-config");
            Assert.Contains("0/0\r\n\tip address 10.10.20.250 255.255.255.0", console());
            type("show frame-relay");
            Assert.DoesNotContain("bytes copied", console());
            type("show ip route", "show flash", "show ip protocol");
            Assert.Contains("Codes: C connected", console());
            Assert.Contains("System flash directory", console());
            Assert.Contains("Routing Protocol is ''", console());
            type("exit");
            Assert.Equal(0, global.RouterA.currentNode);
        }

        [Fact]
        public void PingReachesOwnAddressAndOtherRoutersOnlyWithRouting()
        {
            // Router B's fa0/1 gets its address directly, without any console, so Router A has a
            // second router to ping.
            global.RouterB.fastEthernet[1].convertIpAddress("10.10.200.2", "255.255.255.0");
            toConfig();
            type("interface fa0/0", "ip address 10.10.20.250 255.255.255.0", "exit", "exit");
            // An address Router A owns answers at once, with 5/5 and times of 4/6/8 ms. Router B's
            // address gets 0/5 until router rip has been entered on Router A.
            type("ping 10.10.20.250");
            Assert.EndsWith("!!!!!\r\nSuccess rate is 100 percent (5/5), round-trip min/avg/max = 4/6/8 ms\r\nRouter#", console());
            type("ping 10.10.200.2");
            Assert.EndsWith("Success rate is 0 percent (0/5)\r\nRouter#", console());
            type("configure terminal", "router rip", "exit", "exit", "ping 10.10.200.2");
            Assert.EndsWith("Success rate is 100 percent (5/5), round-trip min/avg/max = 4/6/8 ms\r\nRouter#", console());
            // ping with no address is reported as incomplete.
            type("ping");
            Assert.EndsWith("% Incomplete Command\r\nRouter#", console());
            type("trace 10.10.20.250");
            Assert.EndsWith("Tracing the route to 10.10.20.250\r\n  1 10.10.20.250 4 msec 4 msec 4 msec\r\nRouter#", console());
            // A trace to an address that none of the shown interfaces has gives a single line of
            // stars.
            type("trace 10.10.5.250");
            Assert.EndsWith("  1  *  *  *\r\nRouter#", console());
        }

        [Fact]
        public void GlobalConfigSetsHostnameSecretAndStaticRoute()
        {
            toConfig();
            // The new secret replaces the password used by toConfig, and the static route appears
            // in show ip route as an S line.
            type("hostname RouterA", "enable secret cisco", "ip route 10.10.10.0 255.255.255.0 10.10.200.2");
            Assert.EndsWith("RouterA(config)#", console());
            type("line vty 0 4");
            Assert.EndsWith("RouterA(config-line)#", console());
            type("exit", "interface serial0/1");
            Assert.Same(global.RouterA.serial[1], global.RouterA.currentInterface);
            Assert.EndsWith("RouterA(config-if)#", console());
            type("exit", "router ospf");
            Assert.EndsWith("RouterA(config-router)#", console());
            // After leaving to the banner and coming back, Chile is refused and cisco is accepted.
            type("exit", "exit", "show ip route", "exit", "", "enable", "Chile");
            Assert.Contains("S 10.10.10.0 via 10.10.200.2", console());
            Assert.EndsWith("% Bad secrets\r\nRouterA>", console());
            type("enable", "cisco");
            Assert.EndsWith("RouterA#", console());
        }

        [Fact]
        public void LineConfigSetsTheVtyPassword()
        {
            toConfig();
            // A line of spaces, and a leading space before password, change nothing in config-line
            // mode.
            type("line vty 0 4", "  ", " password cisco");
            Assert.EndsWith("Router(config-line)#", console());
            type("exit");
            // The vty password is stored when the command is typed, and it is read here after
            // exit.
            Assert.Equal("cisco", global.RouterA.vtyPassword);
            Assert.EndsWith("Router(config)#", console());
        }

        [Fact]
        public void InterfaceConfigSetsAddressStateAndClockRate()
        {
            toConfig();
            // The clock rate is stored as a number on the serial port, and no shut reports the
            // line protocol as up.
            type("interface serial0/0", "ip address 10.10.100.1 255.255.255.0", "clockrate 64000", "no shut");
            Interface s0 = global.RouterA.serial[0];
            Assert.Equal("10.10.100.1", s0.getIp());
            Assert.Equal("255.255.255.0", s0.getSubnet());
            Assert.Equal(64000, global.RouterA.serial[0].clockspeed);
            Assert.False(s0.shut);
            Assert.Contains("Line protocol Interface Serial0/0, changed state to up", console());
            // shut sets the flag back to true.
            type("shut");
            Assert.True(s0.shut);
            type("exit");
            Assert.EndsWith("Router(config)#", console());
        }

        [Fact]
        public void InterfaceConfigRefusesABadAddressOrMask()
        {
            toConfig();
            // 300 is out of range, so the address is refused with a caret line. The three-part
            // mask below is refused the same way, with the caret further right.
            type("interface fa0/1", "ip address 10.10.300.1 255.255.255.0");
            Assert.EndsWith(new string(' ', 31) + "^\r\n% Invalid input detected at '^' marker.\r\nRouter(config-if)#", console());
            type("ip address 10.10.200.1 255.255.0");
            Assert.EndsWith(new string(' ', 42) + "^\r\n% Invalid input detected at '^' marker.\r\nRouter(config-if)#", console());
            Assert.Equal("0.0.0.0", global.RouterA.fastEthernet[1].getIp());
            type("exit", "exit", "show ip interface brief");
            Assert.Contains("FastEthernet0/1   unassigned", console());
        }

        [Fact]
        public void RoutingConfigSetsVersionAndNetwork()
        {
            toConfig();
            // The rip version is kept as the string "2", and show ip protocol lists the network.
            type("router rip", "version 2", "network 10.0.0.0", "exit");
            Assert.Equal("2", global.RouterA.ripVersion);
            Assert.EndsWith("Router(config)#", console());
            type("exit", "show ip protocol");
            Assert.Contains("Routing Protocol is 'rip'", console());
            Assert.Contains("Routing for Network: 10.0.0.0", console());
        }

        [Fact]
        public void EachRouterKeepsItsOwnConsoleAndState()
        {
            toConfig();
            // The hostname is set on Router A only.
            type("hostname RouterA");
            // Switching routers shows that router's own console, and coming back restores Router
            // A's prompt. Router B stays at its password prompt, node 2.
            frm.routerBMenuItem.PerformClick();
            Assert.Same(global.RouterB, global.currentRouter);
            Assert.EndsWith("Router con0 is now available\n\n", console());
            type("", "enable");
            Assert.EndsWith("Router>enable\r\nPassword:", console());
            frm.routerAMenuItem.PerformClick();
            Assert.EndsWith("RouterA(config)#", console());
            Assert.Equal(2, global.RouterB.currentNode);
            Assert.Equal("Router B", global.RouterB.routerPrivateName);
            frm.routerCMenuItem.PerformClick();
            Assert.Equal("Router C", global.currentRouter.routerPrivateName);
        }

        [Fact]
        public void ResetReturnsTheCurrentRouterToItsStart()
        {
            toConfig();
            type("hostname RouterA", "enable secret cisco");
            // Reset undoes the current router's hostname and secret, puts its console back at the
            // banner and empties its command list. Chile therefore works again, and commands holds
            // only the enable typed afterwards.
            frm.resetMenuItem.PerformClick();
            Assert.EndsWith("Router con0 is now available\n\n", console());
            type("", "enable", "Chile");
            Assert.EndsWith("Router#", console());
            Assert.Equal(new object[] { "enable" }, global.RouterA.commands.ToArray());
        }

        [Fact]
        public void AddressIsCheckedBeforeItIsStored()
        {
            // A new interface starts shut, with every octet 0.
            Interface fa = new Interface();
            Assert.True(fa.shut);
            Assert.Equal("0.0.0.0", fa.getIp());
            // Three parts, or a part that is not a number, give 1. 256 in the mask gives 2 even
            // though the address is good. Nothing is stored in that case, because both arrays are
            // replaced only after both parse.
            Assert.Equal(1, fa.convertIpAddress("10.10.20", "255.255.255.0"));
            Assert.Equal(1, fa.convertIpAddress("10.10.20.x", "255.255.255.0"));
            Assert.Equal(2, fa.convertIpAddress("10.10.20.1", "255.256.255.0"));
            Assert.Equal("0.0.0.0", fa.getIp());
            // A good pair returns 0 and replaces both arrays.
            Assert.Equal(0, fa.convertIpAddress("10.10.20.1", "255.255.255.0"));
            Assert.Equal(new[] { 10, 10, 20, 1 }, fa.ipOctets);
            Assert.Equal("255.255.255.0", fa.getSubnet());
        }
    }
}
