/*
 * Interprets one line typed in a router's global configuration mode. command splits the line on
 * spaces, asks commandCheck for a numeric code, and then acts on that code. It either prints
 * through global.currentRouter.Update or changes that router's hostname, password, currentNode,
 * current interface, static routes or routing protocol. commandCheck matches the first word as a
 * prefix of the entries in commands and then inspects the later words to pick the code, with 100
 * meaning more than one entry matched. The possibleCommands stack is shared: commandCheck fills
 * it, and for code 100 command prints and drains it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NetChallenge2014 {
    class node4Config {
        private int isCommand;
        /// <summary>
        /// Index plus one of the last entry whose text starts with the first word. It is not reset
        /// between calls, but commandCheck reads it only when exactly one entry matched in the
        /// current call.
        /// </summary>
        private int commandResult;
        private globals global;
        /// <summary>
        /// Order matters: each entry's index plus one is the commandResult that commandCheck
        /// branches on, so "?" is 1, "hostname" 2, "enable" 3, and so on through "router" at 8.
        /// </summary>
        private string[] commands = new string[] { "?", "hostname", "enable", "exit", "line","interface","ip","router" };
        /// <summary>
        /// commandCheck clears this when exactly one entry matches and leaves it filled for code
        /// 100, so after a 100 result command must drain it before the next check, or the old
        /// entries would count as matches again.
        /// </summary>
        private Stack<string> possibleCommands = new Stack<string>();

        public node4Config(globals globalVar) {
            global = globalVar;
        }

        /// <summary>
        /// Case numbers are the codes returned by commandCheck, not positions in commands; for
        /// example, 4 stores the enable secret and 11 enters line configuration.
        /// </summary>
        public void command(string commandEntered) {
            string[] currentCommandSplit = commandEntered.Split(' ');
            isCommand = commandCheck(commandEntered);
            switch (isCommand) {
                case 0:
                    // Reached when the first word prefixes no entry, or for "ip" followed by an
                    // empty second word.
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:
                    // Lists the keywords in alphabetical order rather than array order, leaving
                    // out "?" itself.
                    foreach (string s in commands.OrderBy(c => c)) {
                        if(s != "?") {
                            global.currentRouter.Update(s);
                        }
                    }
                    break;
                case 2:
                    try {
                        // A bare "hostname" has no second word, so the index throws and the catch
                        // reports the command as incomplete; any words after the second are
                        // ignored.
                        global.currentRouter.hostname = currentCommandSplit[1];
                    } catch {
                        global.currentRouter.Update("% Incomplete Command");
                    }
                    break;
                case 3:
                    global.currentRouter.Update("% Incomplete Command");
                    break;
                case 4:
                    // commandCheck returns 4 only after confirming that a third word exists and is
                    // neither empty nor "?", so "enable secret cisco" stores "cisco".
                    global.currentRouter.password = currentCommandSplit[2];
                    break;
                case 5:
                    global.currentRouter.Update("secret");
                    break;
                case 6:
                    // Pads the caret under the input after the prompt; with hostname "R1" and
                    // input "enable x", 2 + 8 - 2 gives 8 spaces, plus the nine in the literal.
                    global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;
                case 7:
                    global.currentRouter.Update("    LINE    The ENCRYPTED (cleartext) 'enable' secret");
                    break;
                case 8:
                    // Stepping currentNode down by one returns to the previous mode.
                    global.currentRouter.currentNode--;
                    break;
                case 9:
                    global.currentRouter.Update("vty");
                    break;
                case 10:
                    global.currentRouter.Update("<0-903> First Line number");
                    break;
                case 11:
                    // Only the exact words "line vty 0 4" reach this, moving to the next mode.
                    global.currentRouter.currentNode++;
                    break;
                case 12:
                    global.currentRouter.Update("<0-903> Last Line number");
                    break;
                case 13:
                    global.currentRouter.Update("FastEthernet\r\nSerial");
                    break;
                case 14:
                    try {
                        // Only the last character of the second word is parsed as the port.
                        // "fa0/1" selects fastEthernet[1]. A non-digit last character throws
                        // FormatException, and a number past the array end throws on indexing;
                        // both land in the catch.
                        short interfaceNumber = Int16.Parse(currentCommandSplit[1].Substring(currentCommandSplit[1].Length - 1, 1));
                        global.currentRouter.currentInterface = global.currentRouter.fastEthernet[interfaceNumber];
                        // Mode 6 is the interface mode entered after currentInterface is set.
                        global.currentRouter.currentNode = 6;
                    } catch {
                        global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 15:
                    global.currentRouter.Update("fastEthernet\r\nserial");
                    break;
                case 16:
                    try {
                        short interfaceNumber = Int16.Parse(currentCommandSplit[1].Substring(currentCommandSplit[1].Length - 1, 1));
                        global.currentRouter.currentInterface = global.currentRouter.serial[interfaceNumber];
                        global.currentRouter.currentNode = 6;
                    } catch {
                        global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 17:
                    global.currentRouter.Update("   route");
                    break;
                case 18:
                    global.currentRouter.Update("   A.B.C.D    Destination Address");
                    break;
                case 19:
                    global.currentRouter.Update("   A.B.C.D    Subnet Mask");
                    break;
                case 20:
                    global.currentRouter.Update("   A.B.C.D    Next Hop Address");
                    break;
                case 21:
                    try {
                        // Each of the destination, mask and next-hop words must have exactly four
                        // dot-separated parts; only the part count is checked, not the numbers.
                        if(currentCommandSplit[2].Split('.').Length == 4) {
                            try {
                                if(currentCommandSplit[3].Split('.').Length == 4) {
                                    try {
                                        if (currentCommandSplit[4].Split('.').Length == 4) {
                                            global.currentRouter.ipRoute += "\r\nS " + currentCommandSplit[2] + " via " + currentCommandSplit[4];
                                            global.currentRouter.routeList.Add(commandEntered);
                                        } else throw new FormatException();
                                    } catch {
                                        // A throw inside an inner try is caught by its nearest
                                        // catch, so each failure prints the marker just once.
                                        global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                                    }
                                } else throw new FormatException();
                            } catch {
                                global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                                global.currentRouter.Update("% Invalid input detected at '^' marker.");
                            }
                        } else throw new FormatException();
                    } catch {
                        global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 22:
                    global.currentRouter.Update("rip\r\neigrp\r\nospf");
                    break;
                case 23:
                    global.currentRouter.routingProtocol = "rip";
                    // Every protocol choice records its name and moves to mode 7.
                    global.currentRouter.currentNode = 7;
                    break;
                case 24:
                    global.currentRouter.routingProtocol = "eigrp";
                    global.currentRouter.currentNode = 7;
                    break;
                case 25:
                    global.currentRouter.routingProtocol = "ospf";
                    global.currentRouter.currentNode = 7;
                    break;
                case 100:
                    // Entries come off in reverse match order, so "e" prints "exit" before
                    // "enable".
                    while (possibleCommands.Count > 0) {
                        global.currentRouter.Update(possibleCommands.Pop());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
            }
        }

        /// <summary>
        /// The result is 0 for unknown, 3 for incomplete, 6 for invalid input and 100 for
        /// ambiguous; the other codes select the actions in command.
        /// </summary>
        public int commandCheck(string commandEntered) {
            string[] currentCommandSplit = commandEntered.Split(' ');
            foreach (string s in commands) {
                // Every string starts with the empty string, so an empty first word matches all
                // eight entries and is reported as ambiguous.
                if (s.StartsWith(currentCommandSplit[0])) {
                    commandResult = Array.IndexOf(commands, s) + 1;
                    possibleCommands.Push(s);
                }
            }
            if (possibleCommands.Count > 1) {
                // The stack is left filled here on purpose, for command to print the candidates.
                return 100;
            } else if (possibleCommands.Count == 1) {
                possibleCommands.Clear();
                if (commandResult == 1) {
                    return 1;
                } else if (commandResult == 2) {
                    return 2;
                } else if (commandResult == 3) {
                    try {
                        // A missing second word throws and yields 3. An empty second word, from a
                        // trailing space, passes the "?" test and yields 5, because "?" starts
                        // with an empty string.
                        if ("?".StartsWith(currentCommandSplit[1])) {
                            return 5;
                        } else if ("secret".StartsWith(currentCommandSplit[1])) {
                            try {
                                // "enable secret" with nothing after it throws on the index and
                                // yields 3, and so does a trailing space, which gives an empty
                                // third word.
                                if (currentCommandSplit[2] != String.Empty) {
                                    if ("?".StartsWith(currentCommandSplit[2])) {
                                        return 7;
                                    } else {
                                        return 4;
                                    }
                                } else {
                                    return 3;
                                }
                            } catch {
                                return 3;
                            }
                        } else {
                            return 6;
                        }
                    } catch {
                        return 3;
                    }
                } else if (commandResult == 4) {
                    // Words after "exit" are not examined.
                    return 8;
                } else if (commandResult == 5) {
                    try {
                        if (currentCommandSplit[1] != String.Empty) {
                            if ("?".StartsWith(currentCommandSplit[1])) {
                                return 9;
                            } else if ("vty".StartsWith(currentCommandSplit[1])) {
                                try {
                                    if (currentCommandSplit[2] != String.Empty) {
                                        if ("?".StartsWith(currentCommandSplit[2])) {
                                            return 10;
                                        } else if ("0".StartsWith(currentCommandSplit[2])) {
                                            try {
                                                if (currentCommandSplit[3] != String.Empty) {
                                                    if ("?".StartsWith(currentCommandSplit[3])) {
                                                        return 12;
                                                    } else if("4".StartsWith(currentCommandSplit[3])) {
                                                        return 11;
                                                    } else {
                                                        return 6;
                                                    }
                                                } else {
                                                    return 3;
                                                }
                                            } catch {
                                                return 3;
                                            }
                                        } else {
                                            return 6;
                                        }
                                    } else {
                                        return 3;
                                    }
                                } catch {
                                    return 3;
                                }
                            } else {
                                return 6;
                            }
                        } else {
                            return 3;
                        }
                    } catch {
                        return 3;
                    }
                } else if (commandResult == 6) {
                    try {
                        if (currentCommandSplit[1] != String.Empty) {
                            // Splitting on '0' keeps the name before the port number.
                            // "FastEthernet0/1" becomes "fastethernet" and "/1", so an
                            // abbreviation such as "fa" matches too.
                            string[] interfaceName = currentCommandSplit[1].ToLower().Split('0');
                            // The checks run in this order, so a word that prefixes both names
                            // selects FastEthernet.
                            if ("fastethernet".StartsWith(interfaceName[0])) {
                                return 14;
                            } else if("serial".StartsWith(interfaceName[0])) {
                                return 16;
                            } else if ("?".StartsWith(interfaceName[0])) {
                                return 15;
                            }else {
                                return 6;
                            }
                        } else {
                            return 3;
                        }
                    } catch {
                        return 3;
                    }
                } else if (commandResult == 7) {
                    try {
                        if (currentCommandSplit[1] != String.Empty) {
                            if ("?".StartsWith(currentCommandSplit[1])) {
                                return 17;
                            } else if ("route".StartsWith(currentCommandSplit[1])) {
                                try {
                                    if (currentCommandSplit[2] != String.Empty) {
                                        if ("?".StartsWith(currentCommandSplit[2])) {
                                            return 18;
                                        } else {
                                            // Destination, mask and next hop are only checked here
                                            // for presence and for "?"; their format is checked
                                            // when code 21 runs.
                                            try {
                                                if (currentCommandSplit[3] != String.Empty) {
                                                    if ("?".StartsWith(currentCommandSplit[3])) {
                                                        return 19;
                                                    } else {
                                                        try {
                                                            if (currentCommandSplit[4] != String.Empty) {
                                                                if ("?".StartsWith(currentCommandSplit[4])) {
                                                                    return 20;
                                                                } else {
                                                                    return 21;
                                                                }
                                                            } else {
                                                                return 3;
                                                            }
                                                        } catch {
                                                            return 3;
                                                        }
                                                    }
                                                } else {
                                                    return 3;
                                                }
                                            } catch {
                                                return 3;
                                            }
                                        }
                                    } else {
                                        return 3;
                                    }
                                } catch {
                                    return 3;
                                }
                            } else {
                                return 3;
                            }
                        }
                        // Reached only when the word after "ip" is empty, giving the
                        // unknown-command reply.
                        return 0;
                    } catch {
                        return 3;
                    }
                } else if(commandResult == 8) {
                    try {
                        if (currentCommandSplit[1] != String.Empty) {
                            if ("?".StartsWith(currentCommandSplit[1])) {
                                return 22;
                            } else if ("rip".StartsWith(currentCommandSplit[1])) {
                                return 23;
                            } else if ("eigrp".StartsWith(currentCommandSplit[1])) {
                                return 24;
                            } else if ("ospf".StartsWith(currentCommandSplit[1])) {
                                return 25;
                            } else {
                                return 3;
                            }
                        } else {
                            return 3;
                        }
                    } catch {
                        return 3;
                    }
                }else {
                    return 0;
                }
            }else {
                // No entry started with the first word.
                return 0;
            }
        }
    }
}
