/*
 * Interprets one command line typed at the simulated switch's privileged node and writes the
 * response to the current router through Update. commandCheck splits the line on single spaces,
 * matches each word as a prefix against the keyword lists below, and reduces the line to a numeric
 * code. command then switches on that code to print output, save the configuration or move the
 * router to another node. Both methods share the possibleCommands stack: commandCheck pushes every
 * match at a level and returns 100 when more than one matches, and command then empties the stack
 * while printing the candidates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NetChallenge2014
{
    class node10SwitchPrivExec
    {
        /// <summary>
        /// Top-level keywords. commandCheck turns a match into its index plus one, so ? is 1,
        /// configure 2, show 3, copy 4, vlan 5 and exit 6. First letters are not unique ('c'
        /// matches both configure and copy), so a single-letter abbreviation can be ambiguous.
        /// </summary>
        private string[] commands = new string[] { "?", "configure", "show", "copy", "vlan", "exit" };
        /// <summary>
        /// Words accepted after show, matched by plain index with no plus one: 0 ?, 1
        /// running-config, 2 ip, 3 startup-config, 4 frame-relay, 5 interface, 6 flash, 7 vlan.
        /// 'show i' and 'show f' each match two entries and are reported as ambiguous.
        /// </summary>
        private string[] showCommands = new string[] { "?", "running-config", "ip", "startup-config", "frame-relay", "interface", "flash", "vlan" };
        private string[] copyCommands = new string[] { "?", "running-config", "tftp", "flash" };
        /// <summary>
        /// Words accepted after 'show ip'. Each starts with a different character, so a non-empty
        /// prefix selects at most one of them.
        /// </summary>
        private string[] showIpCommands = new string[] { "?", "interface", "protocol", "route" };
        /// <summary>
        /// Holds every keyword that matched the word being examined. It must be empty when
        /// commandCheck starts, so it is cleared on a single match and drained by command on code
        /// 100; stale entries would otherwise inflate the next ambiguity count.
        /// </summary>
        private Stack<string> possibleCommands = new Stack<string>();
        private int isCommand;
        /// <summary>
        /// Scratch value reused at each parsing level. At the top level it holds index plus one; at
        /// the lower levels it holds a plain index into the sub-list.
        /// </summary>
        private int commandResult;
        private globals global;

        
        public node10SwitchPrivExec(globals globalVar)
        {
            global = globalVar;
        }
        
        /// <summary>
        /// Classifies the line with commandCheck, then acts on the code. Codes 2, 21 and 99 change
        /// currentNode (next node, 13 and 0 respectively), which moves the router out of this node.
        /// </summary>
        public void command(String commandEntered)
        {
            isCommand = commandCheck(commandEntered);

            switch (isCommand)
            {
                case 0: // Command Type Not Found
                    // No top-level keyword matched the first word, e.g. 'xyz'. The reply imitates
                    // a failed name lookup of the whole line.
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)" + "\r\n" +
                                                "% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1: // all config commands
                    // Lists every top-level keyword except the ? entry itself.
                    foreach (string com in commands)
                    {
                        if (com != "?")
                        {
                            global.currentRouter.Update(com);
                        }

                    }
                    break;
                case 2: // entering config mode
                    global.currentRouter.Update("Enter configuration commands, one per line. End with CNTL/Z.");
                    // Reached from 'conf t', or any prefix of terminal as the second word; moves
                    // the router from node 10 to 11.
                    global.currentRouter.currentNode++;
                    break;
                case 3: // terminal
                    global.currentRouter.Update("terminal");
                    break;
                case 4: // invalid input
                    // Pads the caret so it sits under the first character of the last word. For
                    // example, with hostname 'switch-A' (8 characters) and input 'conf x' (6
                    // characters, last word 1), the padding is 8 + 1 + 6 - 1 = 14 spaces. That
                    // places the caret under x after the hostname and one prompt character.
                    string[] input = commandEntered.Split(' ');
                    //under the last word, after the prompt
                    global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length + 1 + commandEntered.Length - input[input.Length - 1].Length) + "^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;
                case 5: // type enter show commands for list
                    global.currentRouter.Update("% Type \"configure ?\" for a list of subcommands");
                    break;
                case 6: // running config
                    global.currentRouter.Update(global.currentRouter.getRunningConfig2());
                    break;
                case 7: // type enter show commands for list
                    global.currentRouter.Update("% Type \"show ip ?\" for a list of subcommands");
                    break;
                case 8: // show ip commands
                    foreach (string com in showIpCommands)
                    {
                        if (com != "?")
                        {
                            global.currentRouter.Update(com);
                        }

                    }
                    break;
                case 9: // type enter show commands for list
                    global.currentRouter.Update("% Type \"show ip interface ?\" for a list of subcommands");
                    break;
                case 10: // command was Brief
                    global.currentRouter.Update("brief");
                    break;
                case 11: //brief answer
                    // getIpIntBri writes its own output; no Update call is made here.
                    global.currentRouter.getIpIntBri();
                    break;
                case 12: // Router update
                    // Only routingProtocol and routingNetwork come from the router; every other
                    // line, including the gateway row, is fixed text.
                    global.currentRouter.Update("Routing Protocol is '" + global.currentRouter.routingProtocol + "'");
                    global.currentRouter.Update("Sending updates every 30 seconds, next due in 5 seconds");
                    global.currentRouter.Update("Default Version control: send version 2, receive version 2");
                    global.currentRouter.Update("Routing for Network: " + global.currentRouter.routingNetwork);
                    global.currentRouter.Update("Routing Information Sources:");
                    global.currentRouter.Update("Gateway\t\tDistance\tLast Update");
                    global.currentRouter.Update("10.10.200.1\t     120\t   00:00:14");
                    global.currentRouter.Update("Distance: (default is 120)");
                    break;
                case 13: //show IpRoute
                    global.currentRouter.Update(global.currentRouter.ipRoute);
                    break;
                case 14: //show startup-config
                    // startup-config output is the stored runningConfig string, which only code 23
                    // ('copy run start') fills from getRunningConfig(). running-config output
                    // (code 6) is instead built fresh by getRunningConfig2().
                    global.currentRouter.Update(global.currentRouter.runningConfig);
                    break;
                case 15: // show frame-relay
                    global.currentRouter.Update("% Type \"show frame-relay ?\" for a list of subcommands");
                    break;
                case 16:
                    global.currentRouter.Update("TODO:Router will get this information from interface classes");
                    break;
                case 17: //show out from flash
                    global.currentRouter.Update(global.currentRouter.flash);
                    break;
                case 18: //all show commands
                    foreach (string com in showCommands)
                    {
                        if (com != "?")
                        {
                            global.currentRouter.Update(com);
                        }
                    }
                    break;
                case 19: // type enter show commands for list
                    global.currentRouter.Update("% Type \"show ?\" for a list of subcommands");
                    break;
                case 20:
                    global.currentRouter.Update("database");
                    break;
                case 21:
                    // 'vlan database' moves the router directly to node 13.
                    global.currentRouter.currentNode = 13;
                    break;
                case 22:
                    global.currentRouter.Update("% Incomplete Command");
                    break;
                case 23:
                    global.currentRouter.runningConfig = global.currentRouter.getRunningConfig();
                    break;
                case 24:
                    foreach (string com in copyCommands)
                    {
                        if (com != "?")
                        {
                            global.currentRouter.Update(com);
                        }

                    }
                    break;
                case 25:
                    global.currentRouter.Update("startup-config");
                    break;
                case 26:
                    // Answers 'show vlan ?' with the two keywords the show vlan branch accepts as
                    // its third word.
                    global.currentRouter.Update("brief" + "\r\n" + "name");
                    break;
                case 27:
                    global.currentRouter.getShVlan();
                    break;
                case 28:
                    // 'show vlan brief' prints the same table as a bare 'show vlan' (code 27).
                    global.currentRouter.getShVlan();
                    break;
                case 29:
                    global.currentRouter.Update("WORD:    A VTP VLAN name");
                    break;
                case 30:
                    // Re-splits the line. commandCheck returns 30 only when a fourth word exists,
                    // so input1[3] is the requested name. vlan1 to vlan4 are tried in order, and
                    // the first with an exact, case-sensitive privateName match prints its ports.
                    // For example, 'sh vlan name Sales' prints vlan2's ports when vlan2 is named
                    // Sales and vlan1 is not.
                    string[] input1 = commandEntered.Split(' ');
                    if (global.currentRouter.vlan1.privateName == input1[3])
                    {
                        global.currentRouter.Update("VLAN Name          Status                 Ports");
                        global.currentRouter.Update(" " + input1[3] + "              up            " + global.currentRouter.vlan1.ports);
                    }
                    else if (global.currentRouter.vlan2.privateName == input1[3])
                    {
                        global.currentRouter.Update("VLAN Name          Status                 Ports");
                        global.currentRouter.Update(" " + input1[3] + "              up            " + global.currentRouter.vlan2.ports);
                    }
                    else if (global.currentRouter.vlan3.privateName == input1[3])
                    {
                        global.currentRouter.Update("VLAN Name          Status                 Ports");
                        global.currentRouter.Update(" " + input1[3] + "              up            " + global.currentRouter.vlan3.ports);
                    }
                    else if (global.currentRouter.vlan4.privateName == input1[3])
                    {
                        global.currentRouter.Update("VLAN Name          Status                 Ports");
                        global.currentRouter.Update(" " + input1[3] + "              up            " + global.currentRouter.vlan4.ports);
                    }
                    else
                    {
                        global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    }
                    break;
                case 99:
                    global.currentRouter.currentNode = 0;
                    break;
                case 100:
                    // Candidates print in reverse push order, e.g. 'c' prints copy before
                    // configure. The loop leaves the stack empty for the next line.
                    while (possibleCommands.Count > 0)
                    {
                        global.currentRouter.Update(possibleCommands.Pop());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Walks the line word by word and returns a code for command. A missing word throws an
        /// index exception and a trailing space yields an empty word; the try/catch blocks map both
        /// to a 'type ?' or incomplete-command code. An empty line splits into one empty word, and
        /// every string starts with "", so all six keywords match and the result is 100.
        /// </summary>
        public int commandCheck(String commandEntered)
        {
            String[] arrayCommand = commandEntered.Split(' ');
            // loops through first input checking the commands matching the least amount of command input
            foreach (string command in commands)
            {
                // The prefix test runs from keyword to typed word, so 'sh' matches show. Every
                // match is pushed so the ambiguity count is exact.
                if (command.StartsWith(arrayCommand[0]))
                {
                    commandResult = Array.IndexOf(commands, command) + 1;
                    possibleCommands.Push(command);
                }
            }

            if (possibleCommands.Count > 1)
                return 100;
            else if (possibleCommands.Count == 1)
            {
                // Cleared here so the deeper levels count only their own matches.
                possibleCommands.Clear();
                switch (commandResult)
                {
                    case 1:
                        return 1;
                    case 2:
                        try
                        {
                            // 'conf' alone throws on arrayCommand[1], and 'conf ' gives an empty
                            // word; both return 5. 'conf ?' returns 3 and 'conf x' returns 4.
                            if (arrayCommand[1] != String.Empty)
                            {
                                if ("terminal".StartsWith(arrayCommand[1]))
                                    return 2;
                                else if ("?".StartsWith(arrayCommand[1]))
                                    return 3;
                                else
                                    return 4;
                            }
                            else
                                return 5;
                        }
                        catch 
                        {
                            return 5;
                        }
                    case 3:
                        try
                        {
                            if (arrayCommand[1] != String.Empty)
                            {
                                foreach (string command in showCommands)
                                {
                                    if (command.StartsWith(arrayCommand[1]))
                                    {
                                        // Plain index here, not index plus one, so the inner
                                        // switch cases run from 0 to 7.
                                        commandResult = Array.IndexOf(showCommands, command);
                                        possibleCommands.Push(command);
                                    }
                                }

                                if (possibleCommands.Count > 1)
                                    return 100;
                                else if (possibleCommands.Count == 1)
                                {
                                    possibleCommands.Clear();
                                    switch (commandResult)
                                    {
                                        case 0:
                                            return 18;
                                        case 1:
                                            return 6;
                                        case 2:
                                            try
                                            {
                                                if (arrayCommand[2] != String.Empty)
                                                {
                                                    // Reset to -1 so an unmatched third word falls to
                                                    // the final else and returns 7. This loop does not
                                                    // push onto the stack; the last matching entry wins,
                                                    // e.g. 'sh ip r' gives 3 and returns 13.
                                                    commandResult = -1;
                                                    foreach (string command in showIpCommands)
                                                    {
                                                        if (command.StartsWith(arrayCommand[2]))
                                                        {
                                                            commandResult = Array.IndexOf(showIpCommands, command);
                                                        }
                                                    }

                                                    if (commandResult == 0)
                                                        return 8;
                                                    else if (commandResult == 1)
                                                    {
                                                        // Trace for 'sh ip int br': sh matches show (3), ip
                                                        // is index 2, int matches interface (index 1), and
                                                        // 'brief' starts with 'br', so the result is 11.
                                                        try
                                                        {
                                                            if (arrayCommand[3] != String.Empty)
                                                            {
                                                                if ("?".StartsWith(arrayCommand[3]))
                                                                    return 10;
                                                                else if ("brief".StartsWith(arrayCommand[3]))
                                                                    return 11;
                                                                else
                                                                    return 4;
                                                            }
                                                            else
                                                                return 9;
                                                        }
                                                        catch
                                                        {
                                                            return 9;
                                                        }
                                                    }
                                                    else if (commandResult == 2)
                                                        return 12;
                                                    else if (commandResult == 3)
                                                        return 13;
                                                    else
                                                        return 7;
                                                }
                                                else
                                                    return 7;
                                            }
                                            catch
                                            {
                                                return 7;
                                            }
                                        case 3:
                                            return 14;
                                        case 4:
                                            return 15;
                                        case 5:
                                            return 16;
                                        case 7:
                                            try
                                            {
                                                if (arrayCommand[2] != String.Empty)
                                                {
                                                    // An empty or missing third word gives 27 and '?'
                                                    // gives 26. A prefix of brief gives 28. A prefix of
                                                    // name needs a fourth word: '?' gives 29, any other
                                                    // word 30, and none 22. A third word matching none
                                                    // of these falls out to return 4.
                                                    if ("?".StartsWith(arrayCommand[2]))
                                                        return 26;
                                                    else if ("brief".StartsWith(arrayCommand[2]))
                                                        return 28;
                                                    else if ("name".StartsWith(arrayCommand[2]))
                                                    {
                                                        if (arrayCommand.Length > 3 && arrayCommand[3] != String.Empty)
                                                        {
                                                            if (arrayCommand[3] == "?")
                                                                return 29;
                                                            else
                                                                return 30;
                                                        }
                                                        else
                                                            return 22;
                                                    }
                                                }
                                                else
                                                    return 27;
                                            }
                                            catch
                                            {
                                                return 27;
                                            }
                                            return 4;
                                        default:
                                            // Only flash (index 6) reaches the default, giving 17.
                                            return 17;
                                    }
                                }
                                else
                                    return 4;
                            }
                            else
                                return 19;
                        }
                        catch
                        {
                            return 19;
                        }
                    case 4:
                        try
                        {
                            if (arrayCommand[1] != String.Empty)
                            {
                                // Only running-config as the source leads anywhere: with a third
                                // word that is a prefix of start or startup-config, e.g. 'copy run
                                // start', the code is 23. tftp, flash, an empty word or an
                                // unmatched source all reach the final return 4. A missing second
                                // or third word returns 22.
                                foreach (string command in copyCommands)
                                {
                                    if (command.StartsWith(arrayCommand[1]))
                                    {
                                        commandResult = Array.IndexOf(copyCommands, command);
                                        possibleCommands.Push(command);
                                    }
                                }

                                if (possibleCommands.Count > 1)
                                    return 100;
                                else if (possibleCommands.Count == 1)
                                {
                                    possibleCommands.Clear();
                                    switch (commandResult)
                                    {
                                        case 0:
                                            return 24;
                                        case 1:
                                            try
                                            {
                                                if (arrayCommand[2] != String.Empty)
                                                {
                                                    // 'copy run ?' gives 25. 'star' is a prefix of start
                                                    // and matches the first test, while 'startup' is
                                                    // caught by the second; both give 23.
                                                    if ("?".StartsWith(arrayCommand[2]))
                                                        return 25;
                                                    else if ("start".StartsWith(arrayCommand[2]))
                                                        return 23;
                                                    // if command startup-config || startup-confi etc...
                                                    else if ("startup-config".StartsWith(arrayCommand[2]))
                                                        return 23;
                                                }
                                            }
                                            catch
                                            {
                                                return 22;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            return 22;
                        }
                        // a source or target that cannot be copied is invalid input
                        return 4;
                    case 6:
                        // 'exit' (any prefix of it) returns the router to node 0 through code 99.
                        return 99;
                    case 5:
                        try
                        {
                            // vlan subcommands need exact words, unlike the prefix matching
                            // elsewhere: 'vlan database' returns 21, while 'vlan data' returns 22.
                            if (arrayCommand[1] != String.Empty)
                            {
                                if (arrayCommand[1] == "?")
                                    return 20;
                                else if (arrayCommand[1] == "database")
                                    return 21;
                                else
                                    return 22;
                            }
                            else
                                return 22;
                        }
                        catch
                        {
                            return 22;
                        }
                    default:
                        break;
                }
            }
            else
                return 0; // Command not in list of commands()

            return 0;
        }
    }
}
