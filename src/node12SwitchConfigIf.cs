/*
 * Interprets one line typed while an interface is selected on the simulated switch, acting on
 * global.currentRouter.currentInterface and replying through Update. command splits the line and
 * switches on the number from commandCheck. commandCheck matches the first word as a prefix of the
 * commands array and then checks the later words. For switchport help, the reply is written inside
 * commandCheck, which returns 95 so that command prints nothing more. possibleCommands is filled
 * during the check and emptied there on a single match or by case 100 in command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NetChallenge2014
{
    class node12SwitchConfigIf
    {
        #region Variablen
        int isCommand;
        int commandResult;
        globals global;
        /// <summary>
        /// Index plus one is the match number: "?" 1, interface 2, shut 3, ip 4, no 5, exit 6,
        /// switchport 7. commandCheck returns 1, 3, 4 and 6 unchanged, so reordering entries
        /// changes which case runs.
        /// </summary>
        string[] commands = { "?", "interface", "shut", "ip", "no", "exit", "switchport" };
        /// <summary>
        /// Shared by commandCheck and case 100; it must be empty when a check starts, because its
        /// count decides between unknown, unique and ambiguous input.
        /// </summary>
        Stack possibleCommands = new Stack();
        /// <summary>
        /// Timestamp of the latest shut or no shut log line.
        /// </summary>
        string currentTime;
        #endregion
        public node12SwitchConfigIf(globals globalVar)
        {
            global = globalVar;
        }

        #region Methoden
        public void command(string commandEntered)
        {


            // Same separator as in commandCheck, so the word indexes agree; doubled spaces leave
            // empty words.
            string[] arguments = commandEntered.Split(' ');
            isCommand = commandCheck(commandEntered);
            switch (isCommand)
            {
                case 0:
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:
                    // Listed in array order, skipping "?"; unlike the global configuration list,
                    // it is not sorted.
                    foreach (var item in commands)
                    {
                        if (item != "?")
                        {
                            global.currentRouter.Update(item);
                        }
                    }
                    break;
                case 2:
                    //interface
                    try
                    {
                        // Moves to another FastEthernet port while staying in node 12. Only the
                        // last character of the second word is parsed, so "fa0/3" gives index 3.
                        // Any parsing or indexing exception prints the caret message.
                        short vlanPort = short.Parse(arguments[1].Substring(arguments[1].Length - 1, 1));
                        global.currentRouter.currentInterface = global.currentRouter.fastEthernet[vlanPort];
                        global.currentRouter.currentNode = 12;
                    }
                    catch
                    {
                        global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 7:
                    //interface vlan
                    try
                    {
                        // The last character is the VLAN number, and vlan is indexed from zero, so
                        // "vlan2" selects vlan[1]. The number must be joined to the word: in
                        // "interface vlan 2" the second word ends in 'n', parsing fails, and the
                        // caret message is printed.
                        short vlanPort = short.Parse(arguments[1].Substring(arguments[1].Length - 1, 1));
                        global.currentRouter.currentInterface = global.currentRouter.vlan[vlanPort - 1];
                        global.currentRouter.currentNode = 12;
                    }
                    catch
                    {
                        global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 3:
                    //shut
                    global.currentRouter.currentInterface.shut = true;

                    // Month abbreviation, two spaces, day, then time with milliseconds; the month
                    // name follows the current culture.
                    currentTime = DateTime.Now.ToString("MMM  d HH:mm:ss.fff");
                    global.currentRouter.Update("*" + currentTime + ": %LINEPROTO-5-UPDOWN: Line protocol Interface " + global.currentRouter.currentInterface.privateName + ", changed state to down");
                    break;
                case 4:
                    //ip address
                    if (arguments.Length < 2)
                    {
                        global.currentRouter.Update("% Incomplete Command");
                    }
                    else if (arguments[1] == "?")
                    {
                        global.currentRouter.Update("address");
                    }
                    else if (arguments[1] == "address")
                    {
                        //an address and a subnet mask, or "?"
                        if (arguments.Length < 4 && arguments[arguments.Length - 1] != "?")
                        {
                            global.currentRouter.Update("% Incomplete Command");
                        }
                        else if (arguments[2] == "?")
                        {
                            global.currentRouter.Update("A.B.C.D  IP address");
                        }
                        else if (arguments[3] == "?")
                        {
                            global.currentRouter.Update("A.B.C.D.   IP Subnet Mask");
                        }
                        else
                        {
                            try
                            {
                                // Empty words come from doubled spaces and count as incomplete
                                // input.
                                if (arguments[2] != string.Empty && arguments[3] != string.Empty)
                                {
                                    // The result is read as 0 for accepted values with nothing
                                    // printed, 1 for a rejected address and 2 for a rejected mask;
                                    // other values print nothing. The caret is indented past the
                                    // hostname and the first two words (for 2, also the address),
                                    // plus sixteen spaces.
                                    int ipCheck = global.currentRouter.currentInterface.convertIpAddress(arguments[2], arguments[3]);
                                    if (ipCheck != 0)
                                    {
                                        if (ipCheck == 1)
                                        {
                                            global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length + arguments[0].Length + arguments[1].Length) + "                ^");
                                            global.currentRouter.Update("% Invalid input detected at '^' marker.");
                                        }
                                        else if (ipCheck == 2)
                                        {
                                            global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length + arguments[0].Length + arguments[1].Length + arguments[2].Length) + "                ^");
                                            global.currentRouter.Update("% Invalid input detected at '^' marker.");
                                        }
                                    }
                                }
                                else
                                {
                                    global.currentRouter.Update("% Incomplete Command");
                                }
                            }
                            catch
                            {

                                // Any exception during conversion puts the caret after the whole
                                // line.
                                global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length)) + "       ^");
                                global.currentRouter.Update("% Invalid input detected at '^' marker.");
                            }
                        }
                    }
                    else
                    {
                        global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length)) + "       ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 5:
                    //no shut
                    if ("shut".StartsWith(arguments[1]))
                    {
                        global.currentRouter.currentInterface.shut = false;

                        currentTime = DateTime.Now.ToString("MMM  d HH:mm:ss.fff");
                        global.currentRouter.Update("*" + currentTime + ": %LINEPROTO-5-UPDOWN: Line protocol Interface " + global.currentRouter.currentInterface.privateName + ", changed state to up");
                    }
                    else if ("?".StartsWith(arguments[1]))
                    {
                        global.currentRouter.Update("shut");
                    }
                    break;
                case 6:
                    //interface exit
                    global.currentRouter.currentNode = 11;
                    break;
                case 8:
                    //switchport mode access


                    break;
                case 9:
                    //switchport acces vlan *
                    try
                    {

                        // commandCheck has guaranteed a fourth word. VLAN 1 and numbers other than
                        // 2 to 4 change nothing. For 2 to 4, the interface name is appended to
                        // that VLAN's ports string without a separator, and repeating the command
                        // appends it again.
                        if (arguments[3] == "1")
                        {

                        }
                        else if (arguments[3] == "2")
                        {
                            global.currentRouter.vlan2.ports += global.currentRouter.currentInterface.privateName;
                        }
                        else if (arguments[3] == "3")
                        {
                            global.currentRouter.vlan3.ports += global.currentRouter.currentInterface.privateName;
                        }
                        else if (arguments[3] == "4")
                        {
                            global.currentRouter.vlan4.ports += global.currentRouter.currentInterface.privateName;
                        }
                    }
                    catch
                    {
                        global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }

                    break;
                // The help text was already written inside commandCheck before this switch ran.
                case 95:
                    //switchport ?, switchport mode, switchport access
                    break;
                case 98: //Falsch
                    // 98: a later word was not one the check accepts.
                    global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;
                case 99:
                    //unvollstaendig
                    global.currentRouter.Update("% Incomplete Command");
                    break;

                case 100:
                    //falschAmbig
                    while (possibleCommands.Count > 0)
                    {
                        // Pops every candidate, so they print in reverse order of commands: "s"
                        // prints switchport, then shut.
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
                case 96:
                    break;
                case 97:

                    break;

            }
        }
        /// <summary>
        /// Returns the case number for command: 100 when several entries start with the first word,
        /// 0 when none do, and otherwise a refined code. In that code, 98 means an unexpected word
        /// and 99 a missing or empty one. The interface and no branches catch a missing word as
        /// IndexOutOfRangeException, while the switchport branch checks arguments.Length first.
        /// </summary>
        private int commandCheck(string commandEntered)
        {

            string[] arguments = commandEntered.Split(' ');
            foreach (var item in commands)
            {
                if (item.StartsWith(arguments[0]))
                {
                    commandResult = Array.IndexOf(commands, item) + 1;
                    possibleCommands.Push(item);
                }
            }
            if (possibleCommands.Count > 1)
            {
                return 100;
            }
            else if (possibleCommands.Count == 1)
            {
                possibleCommands.Clear();
                // These four need no further checking here: ip checks its own words in command,
                // and shut and exit ignore any extra words.
                if (commandResult == 1 || commandResult == 6 ||commandResult == 3||commandResult == 4)
                {
                    return commandResult;
                }
                else if (commandResult == 2)
                {
                    //interface
                    try
                    {
                        if (arguments[1] != string.Empty)
                        {
                            // The word is lowercased and cut at its first '0': "FastEthernet0/1"
                            // and "fa0/1" both become prefixes of "fastethernet" (2). For the VLAN
                            // test, trailing digits 1 to 4 are trimmed first, so "vlan3" and
                            // "vlan" both give 7, while "vlan5" stays whole and gives 98.
                            string[] vlanPort = arguments[1].ToLower().Split('0');
                            if ("fastethernet".StartsWith(vlanPort[0]))
                            {
                                return 2;
                            }
                            if ("vlan".StartsWith(vlanPort[0].TrimEnd('1', '2', '3', '4')))
                            {
                                return 7;
                            }
                            return 98;
                        }
                        else
                        {
                            return 99;
                        }
                    }
                    catch
                    {
                        return 99;
                    }
                    
                }
                else if (commandResult == 5)
                {
                    //no shut
                    try
                    {
                        if (arguments[1] != string.Empty)
                        {
                            // A prefix of "shut" and a prefix of "?" both return 5; command then
                            // decides between re-enabling and help.
                            if ("shut".StartsWith(arguments[1]))
                            {
                                return 5;
                            }
                            if ("?".StartsWith(arguments[1]))
                            {
                                return 5;
                            }
                            return 98;
                        }
                        else
                        {
                            return 99;
                        }
                    }
                    catch
                    {
                        return 99;
                    }

                    
                }
                else if (commandResult == 7)
                {

                    // Unlike the prefix matching elsewhere, these words must match exactly
                    // ("mode", "access", "vlan", "?"). "switchport mode access" gives 8, and
                    // "switchport access vlan N" gives 9 for any nonempty N.
                    if (arguments.Length > 1 && arguments[1] != string.Empty)
                    {
                        if (arguments[1] == "?")
                        {
                            global.currentRouter.Update("mode\r\naccess");
                            return 95;
                        }
                        else if (arguments[1] == "mode")
                        {
                            if (arguments.Length > 2 && arguments[2] != string.Empty)
                            {
                                if (arguments[2] == "?")
                                {
                                    global.currentRouter.Update("access");
                                    return 95;
                                }
                                else if (arguments[2] == "access")
                                {
                                    return 8;
                                }
                                else
                                {
                                    return 98;
                                }

                            }
                            else
                            {
                                return 99;
                            }
                        }
                        else if (arguments[1] == "access")
                        {
                            if (arguments.Length > 2 && arguments[2] != string.Empty)
                            {
                                if (arguments[2] == "?")
                                {
                                    global.currentRouter.Update("vlan");
                                    return 95;
                                }
                                else if (arguments[2] == "vlan")
                                {
                                    if (arguments.Length > 3 && arguments[3] != string.Empty)
                                    {
                                        if (arguments[3] == "?")
                                        {
                                            global.currentRouter.Update("VLAN number");
                                            return 95;
                                        }
                                        else
                                        {
                                            return 9;
                                        }
                                    }
                                    else
                                    {
                                        return 99;
                                    }

                                }
                                else
                                {
                                    return 98;
                                }

                            }
                            else
                            {
                                return 99;
                            }
                        }
                        else
                        {
                            return 98;
                        }
                    }
                    else
                    {
                        return 99;
                    }




                    
                }
            return 0;
                
            }
else return 0;
        }
        #endregion
    }

}
