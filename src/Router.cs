/*
 * Models the state of one simulated network device and renders its show-command output as text.
 * The constructor gathers the separately declared interface objects into the fastEthernet, serial
 * and vlan arrays, so a change made through an array element or through the named field reaches
 * the same object. The show methods (getIpIntBri, getShVlan, getShIpRoute) build a table and pass
 * it to Update, which appends it to consoleContents, the shared console buffer. The two
 * getRunningConfig methods return text instead: the first half holds the hostname and FastEthernet
 * stanzas, and the second holds vlan or serial stanzas depending on currentNode. resetRouter and
 * consoleContentsReset put the text state back to its starting values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace NetChallenge2014
{
    /// <summary>
    /// Every member is a public field, so callers read and change the state directly; the methods
    /// here only format that state into text or reset it.
    /// </summary>
    public class Router
    {
        //Router
        public Interface[] fastEthernet;
        /// <summary>
        /// Both serial ports in order, Serial0/0 then Serial0/1, filled in the constructor;
        /// getRunningConfig2 reads them by the fixed indexes 0 and 1.
        /// </summary>
        public serialInterface[] serial;
        /// <summary>
        /// The four vlan interfaces, indexes 0 to 3 holding vlan1 to vlan4; getRunningConfig2 reads
        /// them by these fixed indexes.
        /// </summary>
        public Interface[] vlan;

        //A pointer variable used in the packet tracer use cases (i.e., commands) to know which interface to modified
        public Interface currentInterface;


        //Router data
        public string consoleContents = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\nRouter con0 is now available\n\n";
        /// <summary>
        /// Starting configuration text; resetRouter restores exactly this string, while
        /// getRunningConfig and getRunningConfig2 build their output from the live interfaces and
        /// never read this field.
        /// </summary>
        public string runningConfig = "service timestamps debug uptime\r\nservice timestamps log uptime\r\nno service password-encryption\r\nhostname Router\r\n!\r\nip subnet zero\r\n!\r\ninterface FastEthernet 0/0\r\n\tno ip address\r\n\t\tshutdown\r\ninterface FastEthernet 0/1\r\n\tno ip address\r\n\t\tshutdown\r\ninterface FastEthernet 0/2\r\n\tno ip address\r\n\t\tshutdown\r\ninterface FastEthernet 0/3\r\n\tno ip address\r\n\t        shutdown\r\ninterface Serial 0/0\r\n\tno ip address\r\n\t\tshutdown\r\ninterface Serial 0/1\r\n\tno ip address\r\n\t\tshutdown\r\n!\r\n!\r\n!\r\n!\r\n!\r\nno ip directed-broadcast\r\nip classless\r\n!\r\n!\r\n!\r\n!\r\n!\r\nline con0\r\ntransport input none\r\nline aux 0\r\nline vty 0 4\r\n!\r\nend";
        public String routerPrivateName = string.Empty;
        /// <summary>
        /// Chooses the layout of getRunningConfig2: a value of 8 or more gives the vlan stanzas,
        /// and a lower value gives the serial stanzas and routes; resetRouter sets it back to 0.
        /// </summary>
        public int currentNode = 0;

        //Router menus
        public string hostname = "Router";
        /// <summary>
        /// Default value that resetRouter restores; vtyPassword beside it is not reset there.
        /// </summary>
        public string password = "Chile";
        public string vtyPassword = string.Empty; 
        /// <summary>
        /// Filled by commandUpdater; being a stack, the most recently pushed command is the first
        /// one popped. resetRouter empties it.
        /// </summary>
        public Stack commands = new Stack();
        public string routingNetwork;
        /// <summary>
        /// Fixed listing text; nothing in this class changes it.
        /// </summary>
        public string flash = "System flash directory\r\n     File Length Name/Status\r\n     2    -rwx   110     Mar 1 1993 00:01:46 +00:00 info\r\n     3    -rwx   269     Jan 1 1970 00:01:34 +00:00 evn_vars\r\n     4    -rwx   856     Mar 1 1993 00:30:07 +00:00 vlan.dat\r\n     7    -rwx   3036020 Mar 1 1993 00:03:24 +00:00 c2950-i6q4l2-mz.121-20.EA1   A.bin\r\n     8    drwx   2688    Mar 1 1993 00:05:14 +00:00 html\r\n     90   -rwx   110     Mar 1 1993 00:05:15 +00:00 info.ver\r\n7741440 bytes total(1609728 bytes free) ";

        //Interfaces
        public Interface fastEthernet1 = new Interface();
        public Interface fastEthernet2 = new Interface();
        public Interface fastEthernet3 = new Interface();
        public Interface fastEthernet4 = new Interface();

        public serialInterface serial1 = new serialInterface();
        public serialInterface serial2 = new serialInterface();

        /// <summary>
        /// Of the four vlans, the constructor gives a port list and a shut state to vlan1 alone.
        /// </summary>
        public Interface vlan1 = new Interface();
        public Interface vlan2 = new Interface();
        public Interface vlan3 = new Interface();
        public Interface vlan4 = new Interface();

        //Routing stuff
        public string ripVersion;
        /// <summary>
        /// Legend that getShIpRoute prints first, with the route lines after it.
        /// </summary>
        public string ipRoute = "Codes: C connected, S static, I IGRP, R RIP, M mobile B BGP\r\nD EIGRP, EX EIGRP external, O OSPF, IA OSPF inter area\r\nN1 OSPF NSSA external type 1, N2 OPF NSSA external type 2\r\n E1 OSPF external type 1, E2 OSPF external type 2, E EGP\r\n i IS-IS, L1 IS-IS level-1, L2 IS-IS level-2, * candidate default\r\nU per-user static route, o ODR T traffic engineered route";
        /// <summary>
        /// The serial branch of getRunningConfig2 writes each entry on its own tab-indented line.
        /// </summary>
        public List<string> routeList = new List<string>();
        public string routingProtocol = string.Empty;
        /// <summary>
        /// Fourteen slots; getShIpRoute prints only the non-empty ones in index order, so slot 0
        /// leads the route lines while it is set, and callers fill the other slots by index.
        /// </summary>
        public string[] ipRouteSettings = new string[]{"Gateway of last resort is not set",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty };

        //Update for running config
        public string updateRunConfig = null;
        public ConsoleKeyInfo runConfig;
        /// <summary>
        /// getRunningConfig sets this to true and getRunningConfig2 sets it back to false, so after
        /// the first half is built and before the second it reads true.
        /// </summary>
        public bool running = false;
        public int currentVlan = 0;
        public bool vlan2set = false;
        public bool vlan1set = false;
        public bool fa02set = false;

        /// <summary>
        /// Links the arrays to the named interface fields and gives each interface the label later
        /// printed in tables and config stanzas.
        /// </summary>
        public Router()
        {
            //Set router interfaces
            fastEthernet = new Interface[] { fastEthernet1, fastEthernet2, fastEthernet3, fastEthernet4 };

            // These names are the labels printed in the first column of getIpIntBri.
            fastEthernet1.privateName = "FastEthernet0/0";
            fastEthernet2.privateName = "FastEthernet0/1";
            fastEthernet3.privateName = "FastEthernet0/2";
            fastEthernet4.privateName = "FastEthernet0/3";

            serial = new serialInterface[] {serial1, serial2};

            serial1.privateName = "Serial0/0";
            serial2.privateName = "Serial0/1";

            vlan = new Interface[] { vlan1, vlan2, vlan3, vlan4 };
            vlan1.privateName = "vlan1";
            vlan2.privateName = "vlan2";
            vlan3.privateName = "vlan3";
            vlan4.privateName = "vlan4";


            // Every vlan starts with the same placeholder name, which getShVlan prints in its Name
            // column.
            vlan1.vlanName= "undefined";
            vlan2.vlanName = "undefined";
            vlan3.vlanName = "undefined";
            vlan4.vlanName = "undefined";

            vlan1.vlanNum = "1";
            vlan2.vlanNum = "2";
            vlan3.vlanNum = "3";
            vlan4.vlanNum = "4";

            // Only vlan1 gets a port list and is marked shut, so getShVlan shows it as
            // administratively down with all four FastEthernet ports.
            vlan1.ports = "fa0/0, fa0/1, fa0/2, fa0/3";
            vlan1.shut = true;
        }

        //Methods
        public void commandUpdater(string command)
        {
            commands.Push(command);
        }
        /// <summary>
        /// Appends one block of output to the console buffer, first trimming two characters at each
        /// end so the buffer scrolls and blocks are separated by a single line break.
        /// </summary>
        public void Update(string appendContents)
        {
            // While the leading blank lines remain, each call drops one leading \r\n pair; once
            // the buffer starts with the R of the banner nothing more is cut there. The buffer
            // must hold at least two characters, or Substring and Remove throw
            // ArgumentOutOfRangeException.
            if (!consoleContents.StartsWith("R"))
            {
                consoleContents = consoleContents.Substring(2);
            }
            // Removes the trailing \r\n left by the previous call, or the \n\n after the banner on
            // the first call, so the blocks end up joined by one \r\n; a buffer ending in ! keeps
            // its last two characters.
            if (!consoleContents.EndsWith("!"))
            {
                consoleContents = consoleContents.Remove(consoleContents.Length - 2);
            }
            consoleContents = consoleContents + "\r\n"+ appendContents +"\r\n";
        }
        /// <summary>
        /// Restores only the console buffer; the configuration text and the interfaces are left
        /// untouched.
        /// </summary>
        public void consoleContentsReset()
        {
            consoleContents = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\nRouter con0 is now available\n\n";
        }

        /// <summary>
        /// Restores the console text, configuration text, currentNode, hostname and password and
        /// empties the command stack; the interface objects, vlans, routes and vtyPassword keep
        /// their current values.
        /// </summary>
        public void resetRouter()
        {
            consoleContents = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\nRouter con0 is now available\n\n";
            runningConfig = "service timestamps debug uptime\r\nservice timestamps log uptime\r\nno service password-encryption\r\nhostname Router\r\n!\r\nip subnet zero\r\n!\r\ninterface FastEthernet 0/0\r\n\tno ip address\r\n\t\tshutdown\r\ninterface FastEthernet 0/1\r\n\tno ip address\r\n\t\tshutdown\r\ninterface FastEthernet 0/2\r\n\tno ip address\r\n\t\tshutdown\r\ninterface FastEthernet 0/3\r\n\tno ip address\r\n\t        shutdown\r\ninterface Serial 0/0\r\n\tno ip address\r\n\t\tshutdown\r\ninterface Serial 0/1\r\n\tno ip address\r\n\t\tshutdown\r\n!\r\n!\r\n!\r\n!\r\n!\r\nno ip directed-broadcast\r\nip classless\r\n!\r\n!\r\n!\r\n!\r\n!\r\nline con0\r\ntransport input none\r\nline aux 0\r\nline vty 0 4\r\n!\r\nend";
            currentNode = 0;
            hostname = "Router";
            password = "Chile";
            commands.Clear();
        }

        /// <summary>
        /// Builds the interface brief table, with a header followed by one row per FastEthernet
        /// port and then one per serial port in array order, and sends it to the console through
        /// Update rather than returning it.
        /// </summary>
        public void getIpIntBri()
        {
            string append = "Interface        IP-Address     OK?  Method  Status                 Protocol";
            foreach (Interface o in fastEthernet)
            { 
                string name = o.privateName;
                string ipAddress = string.Empty;
                string status = string.Empty;
                string protocol = string.Empty;

                // A first octet of 0 counts as no address, so any 0.x.x.x address also prints as
                // unassigned; otherwise octets 192, 168, 1, 1 print as 192.168.1.1.
                if (o.ipOctets[0] != 0)
                {
                    ipAddress = o.ipOctets[0] + "." + o.ipOctets[1] + "." + o.ipOctets[2] + "." + o.ipOctets[3];
                }
                else
                {
                    ipAddress = "unassigned";
                }

                // Status and protocol depend only on the shut flag: shut gives administratively
                // down and down, and anything else gives up and up.
                if (o.shut)
                {
                    status = "administratively down";
                    protocol = "down";
                }
                else
                {
                    status = "up";
                    protocol = "up";
                }

                // Columns are joined with fixed runs of spaces and no padding to a width, so
                // column positions shift with the lengths of the name and address.
                string row = "\r\n" + name + "   " + ipAddress + "     YES  unset  " + status+ "  " + protocol;
                append = append + row;
            }

            // Serial rows follow the same address and status rules as the FastEthernet rows above.
            foreach (serialInterface n in serial)
            {
                string name = n.privateName;
                string ipAddress = string.Empty;
                string status = string.Empty;
                string protocol = string.Empty;

                if (n.ipOctets[0] != 0)
                {
                    ipAddress = n.ipOctets[0] + "." + n.ipOctets[1] + "." + n.ipOctets[2] + "." + n.ipOctets[3];
                }
                else
                {
                    ipAddress = "unassigned";
                }

                if (n.shut)
                {
                    status = "administratively down";
                    protocol = "down";
                }
                else
                {
                    status = "up";
                    protocol = "up";
                }
                string row = "\r\n" + name + "   " + ipAddress + "     YES  unset  " + status+ "  " + protocol;
                append = append + row;
            }
            this.Update(append);
        }

        /// <summary>
        /// Builds the vlan table from the four vlan objects in index order; the Status column
        /// depends on shut alone, and the Ports column prints the stored ports string unchanged.
        /// </summary>
        public void getShVlan()
        {
            string append = "VLAN     Name                 Status                 Ports";
            foreach (Interface i in vlan)
            {
                string name = i.vlanName;
                string status = string.Empty;
                string ports = i.ports;
                string number = i.vlanNum;

                if (i.shut)
                {
                    status = "administratively down";
                }
                else
                {
                    status = "up";
                }

                string row = "\r\n" + number + "        " + name + "            " + status + "                     " + ports; 
                append = append + row;
            }
            this.Update(append);
        }

        /// <summary>
        /// Prints the code legend followed by each non-empty ipRouteSettings entry on its own line;
        /// with the default settings that is the legend and then the gateway-not-set line.
        /// </summary>
        public void getShIpRoute()
        {
            string append = ipRoute;
            foreach (string s in ipRouteSettings)
            {
                if (s != string.Empty)
                {
                    append = append + "\r\n" + s;
                }
            }
            this.Update(append);
        }

        /// <summary>
        /// Returns the first half of the running configuration: a hostname block, then one stanza
        /// per FastEthernet port in index order. Both branches of the currentNode test produce the
        /// same text, and both set running to true.
        /// </summary>
        public string getRunningConfig()
        {
            string output = string.Empty;
            if (currentNode >= 8)
            {
                output = output +"\r\nhostname "+ hostname+"\r\n!\r\nip subnet zero\r\n!\r\n";
                if (fastEthernet[0].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/0\r\n\tip address " + fastEthernet[0].getIp() + " " + fastEthernet[0].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/0\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (fastEthernet[1].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/1\r\n\tip address " + fastEthernet[1].getIp() + " " + fastEthernet[1].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/1\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (fastEthernet[2].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/2\r\n\tip address " + fastEthernet[2].getIp() + " " + fastEthernet[2].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/2\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (fastEthernet[3].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/3\r\n\tip address " + fastEthernet[3].getIp() + " " + fastEthernet[3].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/3\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                this.running = true;
            }
            else
            {
                output = output + "\r\nhostname " + hostname + "\r\n!\r\nip subnet zero\r\n!\r\n";
                if (fastEthernet[0].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/0\r\n\tip address " + fastEthernet[0].getIp() + " " + fastEthernet[0].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/0\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (fastEthernet[1].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/1\r\n\tip address " + fastEthernet[1].getIp() + " " + fastEthernet[1].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/1\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (fastEthernet[2].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/2\r\n\tip address " + fastEthernet[2].getIp() + " " + fastEthernet[2].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/2\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (fastEthernet[3].getIp() != "0.0.0.0")
                {
                    output = output + "interface FastEthernet 0/3\r\n\tip address " + fastEthernet[3].getIp() + " " + fastEthernet[3].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface FastEthernet 0/3\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                this.running = true;
            }
            return output;
        }

        /// <summary>
        /// Returns the closing part of the running configuration, ending in the line and end
        /// statements, and sets running back to false.
        /// </summary>
        public string getRunningConfig2()
        {
            string output = string.Empty;
            // At 8 or more the output lists the four vlan interfaces and an ip http server line;
            // below 8 it lists the two serial ports, the stored routes, and the transport and aux
            // lines instead.
            if (currentNode >= 8)
            {
                if (vlan[0].getIp() != "0.0.0.0")
                {
                    output = output + "interface vlan1\r\n\tip address " + vlan[0].getIp() + " " + vlan[0].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface vlan1\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (vlan[1].getIp() != "0.0.0.0")
                {
                    output = output + "interface vlan2\r\n\tip address " + vlan[1].getIp() + " " + vlan[1].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface vlan2\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (vlan[2].getIp() != "0.0.0.0")
                {
                    output = output + "interface vlan3\r\n\tip address " + vlan[2].getIp() + " " + vlan[2].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface vlan3\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (vlan[3].getIp() != "0.0.0.0")
                {
                    output = output + "interface vlan4\r\n\tip address " + vlan[3].getIp() + " " + vlan[3].getSubnet();
                    output = output + "\r\n\r\n";
                }
                else
                {
                    output = output + "interface vlan4\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                output = output + "!\r\n!\r\n!\r\n!\r\n!\r\n";
                output = output + "ip http server\r\n";
                output = output + "!\r\n!\r\n!\r\n!\r\n!\r\n";
                output = output + "!\r\n";
                output = output + "line con0\r\n";
                output = output + "line vty 0 4\r\n";
                output = output + "!\r\nend\r\n";
                this.running = false;
            }
            else
            {
                // Serial stanzas use the same rule, naming the ports Serial 0/0 and Serial 0/1.
                if (serial[0].getIp() != "0.0.0.0")
                {
                    output = output + "interface Serial 0/0\r\n\tip address " + serial[0].getIp() + " " + serial[0].getSubnet();
                    output = output + "\r\n\r\n"; 
                }
                else
                {
                    output = output + "interface Serial 0/0\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                if (serial[1].getIp() != "0.0.0.0")
                {
                    output = output + "interface Serial 0/1\r\n\tip address " + serial[1].getIp() + " " + serial[1].getSubnet();
                    output = output + "\r\n\r\n"; 
                }
                else
                {
                    output = output + "interface Serial 0/1\r\n\tno ip address\r\n\t\tshutdown";
                    output = output + "\r\n\r\n";
                }
                output = output + "!\r\n!\r\n!\r\n!\r\n!\r\n";
                output = output + "no ip directed-broadcast\r\n";
                output = output + "ip classless\r\n";
                output = output + "!\r\n!\r\n!\r\n!\r\n";
                // Each stored route is written tab-indented on its own line; an empty list adds
                // nothing between the ! lines.
                if (routeList != null)
                {
                    foreach (string s in routeList)
                    {
                        output = output + "\t" + s + "\r\n";
                    }
                }
                output = output + "!\r\n";
                output = output + "line con0\r\n";
                output = output + "transport input none\r\n";
                output = output + "line aux 0\r\n";
                output = output + "line vty 0 4\r\n";
                output = output + "!\r\nend\r\n";
                this.running = false;
            }
            return output;

        }

    }
}
