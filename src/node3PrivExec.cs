/*
 * Interprets one line typed at the second command tier of a simulated router console. command
 * sends the raw line to commandCheck, which walks the words in turn and returns a numeric code. It
 * prefix-matches the first word against commands and later words against showCommands,
 * showIpCommands or copyCommands. command then switches on that code to print fixed or
 * router-derived text through global.currentRouter.Update, or to change router state such as
 * currentNode and runningConfig. Ping and trace also read the interface lists of RouterA, RouterB
 * and RouterC, and possibleCommands carries ambiguous candidates from commandCheck to command,
 * which empties it when printing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/*
 * PrivilegeExec Mode is the second tier of commands. 
 * This mode allows the user to configure the cisco device via the configure command as well as test connections through ping and traceroute commands
 */

namespace NetChallenge2014
{
    class node3PrivExec
    {
        /// <summary>
        /// Stores the shared globals; each command acts on whichever router is currentRouter at the
        /// time of the call.
        /// </summary>
        public node3PrivExec(globals globalVar)
        {
            global = globalVar;
        }


        /// <summary>
        /// Holds the code from the last commandCheck; the trace cases also read it to tell a
        /// reached target (26) from a timeout (27).
        /// </summary>
        private int isCommand = 0;
        /// <summary>
        /// Reused at each level of commandCheck. At the first level it is position plus one in
        /// commands; after a sub-word is matched it is the plain zero-based position in
        /// showCommands, showIpCommands or copyCommands.
        /// </summary>
        private int commandResult = 0;
        private globals global;
        /// <summary>
        /// Position plus one gives the first-level result: "?" 1, configure 2, show 3, copy 4, ping
        /// 5, trace 6, exit 7.
        /// </summary>
        private string[] commands = new string[7] { "?", "configure", "show", "copy", "ping", "trace", "exit"};
        /// <summary>
        /// Zero-based positions pick the show codes: "?" gives 18, running-config 6, ip leads to
        /// further checks, startup-config 14, frame-relay 15, interface 16, flash 17.
        /// </summary>
        private string[] showCommands = new string[7] { "?", "running-config", "ip", "startup-config", "frame-relay", "interface", "flash" };
        /// <summary>
        /// Zero-based positions: "?" gives 24, running-config leads to a third-word check, and tftp
        /// and flash stay at the invalid-input code 4.
        /// </summary>
        private string[] copyCommands = new string[4] { "?", "running-config", "tftp", "flash" };
        /// <summary>
        /// Zero-based positions after show ip: "?" gives 8, interface leads to a fourth-word check,
        /// protocol 12, route 13.
        /// </summary>
        private string[] showIpCommands = new string[4] { "?", "interface", "protocol", "route" };
        /// <summary>
        /// Not cleared at the start of commandCheck. It is left empty either by the Clear on each
        /// single-match path or by case 100 popping every entry, and commandCheck relies on that to
        /// count only the current line's matches.
        /// </summary>
        Stack possibleCommands = new Stack();


        public void command(string commandEntered)
        {
            isCommand = commandCheck(commandEntered);
            switch (isCommand)
            {
                //cannot be sure user means to type in a command
                case 0:
                    // Code 0 means the first word prefixes no command; the typed line is echoed
                    // back as a failed name lookup.
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;

                //"?"
                case 1:
                    foreach (string command in commands)
                    {
                        if (command != "?")
                            global.currentRouter.Update(command);
                    }
                    break;

                //"configure terminal"
                case 2:
                    global.currentRouter.Update("Enter configuration commands, one per line. End with CNTL/Z.");
                    // configure terminal raises currentNode by one; exit (99) puts it back to 0.
                    global.currentRouter.currentNode++;
                    break;

                //"configure ?"
                case 3:
                    global.currentRouter.Update("terminal");
                    break;

                //"configure g"/Invalid input
                case 4:
                    // The caret is indented by the hostname length, one more column, and the
                    // length of everything before the last word. With hostname Router (6) and
                    // "configure g" (11 characters, last word 1), that is 6+1+11-1=17 spaces. With
                    // a trailing space the last word is empty, so the caret sits just past the
                    // line.
                    string[] buffer = commandEntered.Split(' ');
                    //under the last word, after the prompt
                    global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length + 1 + commandEntered.Length - buffer[buffer.Length - 1].Length) + "^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;

                //"configure"/dedicated ? message
                case 5:
                    global.currentRouter.Update("% Type \"configure ?\" for a list of subcommands");
                    break;

                //"show running-config"
                case 6:
                    // Prints the first part of the running configuration; the second part follows
                    // only if the router's runConfig key is Spacebar when this case runs.
                    global.currentRouter.Update(global.currentRouter.getRunningConfig());
                    if (global.currentRouter.runConfig.Key == ConsoleKey.Spacebar)
                    {
                        global.currentRouter.Update(global.currentRouter.getRunningConfig2());
                    }
                    break;

                //"show ip" by itself
                case 7:
                    global.currentRouter.Update("% Type \"show ip ?\" for a list of subcommands");
                    break;

                //"show ip ?"
                case 8:
                    foreach (string command in showIpCommands)
                    {
                        if (command != "?")
                            global.currentRouter.Update(command);
                    }
                    break;

                //"show ip interface"
                case 9:
                    global.currentRouter.Update("% Type \"show ip interface ?\" for a list of subcommands");
                    break;

                //"show ip interface ?"
                case 10:
                    global.currentRouter.Update("brief");
                    break;

                //"show ip interface brief"
                case 11:
                    // getIpIntBri is called for its own effect; nothing is passed to Update here.
                    global.currentRouter.getIpIntBri();
                    break;

                //"show ip protocol"
                case 12:
                    // Only the protocol name and the network come from the router; the timer,
                    // version, gateway and distance lines are fixed text.
                    global.currentRouter.Update("Routing Protocol is '" + global.currentRouter.routingProtocol + "'");
                    global.currentRouter.Update("Sending updates every 30 seconds, next due in 5 seconds");
                    global.currentRouter.Update("Default Version control: send version 2, receive version 2");
                    global.currentRouter.Update("Routing for Network: " + global.currentRouter.routingNetwork);
                    global.currentRouter.Update("Routing Information Sources:");
                    global.currentRouter.Update("Gateway\t\tDistance\tLast Update");
                    global.currentRouter.Update("10.10.200.1\t     120\t   00:00:14");
                    global.currentRouter.Update("Distance: (default is 120)");
                    break;

                //"show ip route"
                case 13:
                    // Prints the router's ipRoute field as it is stored.
                    global.currentRouter.Update(global.currentRouter.ipRoute);
                    break;

                //"show startup-config"
                case 14:
                    // runningConfig holds the snapshot taken by case 23, so this shows what was
                    // last saved, not the live text from getRunningConfig.
                    global.currentRouter.Update(global.currentRouter.runningConfig);
                    break;

                //"show frame-relay"
                case 15:
                    global.currentRouter.Update("% Type \"show frame-relay ?\" for a list of subcommands");
                    break;

                //"show interface"
                case 16:
                    global.currentRouter.Update("TODO:Router will get this information from interface classes");
                    break;

                //"show flash"
                case 17:
                    global.currentRouter.Update(global.currentRouter.flash);
                    break;

                //"show ?"
                case 18:
                    foreach (string command in showCommands)
                    {
                        if (command != "?")
                            global.currentRouter.Update(command);
                    }
                    break;

                //"show"/meaningless command
                case 19:
                    global.currentRouter.Update("% Type \"show ?\" for a list of subcommands");
                    break;

                //"ping 200.200.200.1" success
                case 20:
                    // Fixed text; the typed address is not inserted into these lines.
                    global.currentRouter.Update("Type escape sequence to abort");
                    global.currentRouter.Update("Sending 5, 100-byte ICMP Echos to , timeout is 2 seconds:");
                    global.currentRouter.Update("!!!!!");
                    global.currentRouter.Update("Success rate is 100 percent (5/5), round-trip min/avg/max = 4/6/8 ms");
                    break;

                //"ping 200.200.200.1" timeout
                case 21:
                    global.currentRouter.Update("Type escape sequence to abort");
                    global.currentRouter.Update("Sending 5, 100-byte ICMP Echos to, timeout is 2 seconds:");
                    global.currentRouter.Update(".....");
                    global.currentRouter.Update("Success rate is 0 percent (0/5)");
                    break;

                //"ping "
                case 22:
                    // Code 22 covers ping or trace with no address, and copy forms whose next word
                    // is missing.
                    global.currentRouter.Update("% Incomplete Command");
                    break;

                //save running-config to startup-config
                case 23:
                    // Saves by storing the current getRunningConfig() text in runningConfig, which
                    // show startup-config prints later.
                    global.currentRouter.runningConfig = global.currentRouter.getRunningConfig();
                    break;

                //"copy ?"
                case 24:
                    foreach (string command in copyCommands)
                    {
                        if (command != "?")
                            global.currentRouter.Update(command);
                    }
                    break;
                
                //"copy running-config ?"
                case 25:
                    global.currentRouter.Update("startup-config");
                    break;

                //"trace 200.200.200.1" reached or timeout
                case 26:
                case 27:
                    // Indexing the second word cannot fail here, since 26 and 27 are only returned
                    // when a non-empty address word exists. A reached target prints one hop line
                    // naming it; a timeout prints asterisks.
                    string target = commandEntered.Split(' ')[1];
                    global.currentRouter.Update("Type escape sequence to abort.");
                    global.currentRouter.Update("Tracing the route to " + target);
                    global.currentRouter.Update(isCommand == 26 ? "  1 " + target + " 4 msec 4 msec 4 msec" : "  1  *  *  *");
                    break;

                //"exit"
                case 99:
                    // Puts currentNode back to 0; console contents are not reset in this case.
                    global.currentRouter.currentNode = 0;
                    break;

                //Ambiguous command
                case 100:
                    // Pops every candidate, newest first, which also leaves the stack empty for
                    // the next commandCheck.
                    while (possibleCommands.Count > 0)
                    {
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
             }
        }

        //0: cannot be sure user means to type in a command
        //1: "?"
        //2: "configure terminal"
        //3: "configure ?"
        //4: "configure g" and "Invalid Command"
        //5: "configure"
        //6: "show running-config"
        //7: "show ip" by itself
        //8: "show ip ?"
        //9: "show ip interface"
        //10: "show ip interface ?"
        //11: "show ip interface brief"
        //12: "show ip protocol" 
        //13: "show ip route"
        //14: "show startup-config"
        //15: "show frame-relay"
        //16: "show interface"
        //17: "show flash"
        //18: "show ?"
        //19: "show"
        //20: "ping 200.200.200.1" success
        //21: "ping 200.200.200.1" timeout
        //22: "ping " 
        //23: save running-config to startup-config
        //24: "copy ?"
        //25: "copy running-config ?"
        //26: "trace 200.200.200.1" reached
        //27: "trace 200.200.200.1" timeout
        //99: "exit"
        //100: Ambiguous command

        public int commandCheck(string commandEntered)
        {
            // Splits on single spaces without trimming, so a leading space or blank line makes the
            // first word empty. An empty word is a prefix of every command, so it gives seven
            // matches and code 100.
            string[] wordSeperate = commandEntered.Split(' ');
            int returnValue = 0;

            // Every command the first word prefixes is pushed; "c" matches configure and copy,
            // giving 100, while "s" matches only show.
            foreach (string command in commands)
            {
                //check to see if command matches any of the valid commands
                if (command.StartsWith(wordSeperate[0]))
                {
                    commandResult = Array.IndexOf(commands, command) + 1;
                    possibleCommands.Push(command);
                }
            }
            // Several first-level matches give 100 without looking at later words.
            if (possibleCommands.Count > 1)
            {
                returnValue = 100;
            }
            else if (possibleCommands.Count == 1)
            {
                // Cleared here so that sub-word matching below starts from an empty stack.
                possibleCommands.Clear();
                if (commandResult == 1)
                {
                    returnValue = 1;
                }
                else if (commandResult == 2)
                {
                    // For configure, a missing second word throws and the catch gives 5, and a
                    // trailing space gives an empty word and also 5. Any other word is tried as a
                    // prefix of "terminal" and then of "?": "configure t" gives 2, "configure ?"
                    // gives 3, anything else 4.
                    try
                    {
                        if (wordSeperate[1] != String.Empty)
                        {
                            if ("terminal".StartsWith(wordSeperate[1]))
                            {
                                returnValue = 2;
                            }
                            else if ("?".StartsWith(wordSeperate[1]))
                            {
                                returnValue = 3;
                            }
                            else
                            {
                                //Empty configure command, checks if the next command in the line is valid
                                returnValue = 4;
                            }
                        }
                        else
                            returnValue = 5;
                    }
                    catch
                    {
                        returnValue = 5;
                    }
                }
                else if (commandResult == 3)
                {
                    // A missing or empty second word gives 19. Otherwise the word is
                    // prefix-matched against showCommands: several matches give 100, as "show i"
                    // (ip, interface) or "show f" (frame-relay, flash), and none gives 4.
                    try
                    {
                        if (wordSeperate[1] != String.Empty)
                        {
                            foreach (string command in showCommands)
                            {
                                //check to see if command matches any of the valid commands
                                if (command.StartsWith(wordSeperate[1]))
                                {
                                    // No plus one here: commandResult is now the zero-based
                                    // position in showCommands.
                                    commandResult = Array.IndexOf(showCommands, command);
                                    possibleCommands.Push(command);
                                }
                            }
                            if (possibleCommands.Count > 1)
                            {
                                returnValue = 100;
                            }
                            else if (possibleCommands.Count == 1)
                            {
                                possibleCommands.Clear();
                                if (commandResult == 0)
                                {
                                    returnValue = 18;
                                }
                                else if (commandResult == 1)
                                {
                                    returnValue = 6;
                                }
                                else if (commandResult == 2)
                                {
                                    // A missing or empty third word gives 7. Otherwise
                                    // commandResult starts at -1 and the last showIpCommands entry
                                    // the word prefixes wins, with no ambiguity check; a word
                                    // matching none keeps -1 and also gives 7.
                                    try
                                    {
                                        //show ip
                                        if (wordSeperate[2] != String.Empty)
                                        {
                                            //Checks to see if user typed something after "show ip"
                                            commandResult = -1;
                                            foreach (string command in showIpCommands)
                                            {
                                                if (command.StartsWith(wordSeperate[2]))
                                                {
                                                    commandResult = Array.IndexOf(showIpCommands, command);
                                                }
                                            }
                                            if (commandResult == 0)
                                            {
                                                returnValue = 8;
                                            }
                                            else if (commandResult == 1)
                                            {
                                                //show ip interface
                                                try
                                                {
                                                    //Checks to see if user entered a space after interface
                                                    if (wordSeperate[3] != String.Empty)
                                                    {
                                                        // Reached for show ip interface with a non-empty
                                                        // fourth word. "?" gives 10, any prefix of brief
                                                        // gives 11, and anything else gives invalid input
                                                        // (4).
                                                        if ("?".StartsWith(wordSeperate[3]))
                                                        {
                                                            returnValue = 10;
                                                        }
                                                        else if ("brief".StartsWith(wordSeperate[3]))
                                                        {
                                                            returnValue = 11;
                                                        }
                                                        //invalid input detected
                                                        else
                                                            returnValue = 4;
                                                    }
                                                    //no space after interface
                                                    else
                                                        returnValue = 9;
                                                }
                                                catch
                                                {
                                                    //Checks if user typed interface with no space after "interface"
                                                    returnValue = 9;
                                                }

                                            }
                                            else if (commandResult == 2)
                                            {
                                                returnValue = 12;
                                            }
                                            else if (commandResult == 3)
                                            {
                                                returnValue = 13;
                                            }
                                            else
                                                returnValue = 7;
                                        }
                                        //Checks to see if user typed "show ip" by itself
                                        else
                                            returnValue = 7;
                                    }
                                    //Checks if user typed "show ip" by itself
                                    catch
                                    {
                                        returnValue = 7;
                                    }

                                }
                                else if (commandResult == 3)
                                {
                                    returnValue = 14;
                                }
                                else if (commandResult == 4)
                                {
                                    returnValue = 15;
                                }
                                else if (commandResult == 5)
                                {
                                    returnValue = 16;
                                }
                                else
                                {
                                    // Position 6, flash, is the only single match left at this
                                    // point, so it gives 17.
                                    returnValue = 17;
                                }

                            }
                            else
                            {
                                returnValue = 4;
                            }
                        }
                        else
                            returnValue = 19;
                    }
                    catch
                    {
                        returnValue = 19;
                    }
                }
                else if (commandResult == 4)
                {
                    //a source or target that cannot be copied is invalid input
                    returnValue = 4;
                    // returnValue starts at 4, so an empty second word, an unmatched word, tftp,
                    // flash, or an unrecognised third word all end as invalid input. A missing
                    // second or third word throws and gives 22.
                    try
                    {
                        if (wordSeperate[1] != String.Empty)
                        {
                            foreach (string command in copyCommands)
                            {
                                //check to see if command matches any of the valid commands
                                if (command.StartsWith(wordSeperate[1]))
                                {
                                    commandResult = Array.IndexOf(copyCommands, command);
                                    possibleCommands.Push(command);
                                }
                            }
                            if (possibleCommands.Count > 1)
                            {
                                returnValue = 100;
                            }
                            else if (possibleCommands.Count == 1)
                            {
                                possibleCommands.Clear();
                                if (commandResult == 0)
                                {
                                    returnValue = 24;
                                }
                                else if (commandResult == 1)
                                {
                                    //copy running-config
                                    try
                                    {
                                        if (wordSeperate[2] != String.Empty)
                                        {
                                            // "?" gives 25, and any prefix of startup-config, such
                                            // as "start" or "st", gives 23, the save.
                                            if ("?".StartsWith(wordSeperate[2]))
                                            {
                                                returnValue = 25;
                                            }
                                            else if ("start".StartsWith(wordSeperate[2]))
                                            {
                                                returnValue = 23;
                                            }
                                            else if ("startup-config".StartsWith(wordSeperate[2]))
                                            {
                                                returnValue = 23;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        returnValue = 22;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        returnValue = 22;
                    }
                }
                else if (commandResult == 7)
                {
                    // exit gives 99 whatever follows it.
                    returnValue = 99;
                }
                else if (commandResult == 5 || commandResult == 6)
                {
                    // Shared by ping (5) and trace (6). A missing or empty address gives 22, and
                    // the address must equal an interface's getIp() exactly, with no prefix
                    // matching. For trace, commandResult is still 6 from the first level, so 6 is
                    // added to any result but 22: 20 becomes 26 and 21 becomes 27.
                    try
                    {
                        if (wordSeperate[1] != String.Empty)
                        {
                            int index = 0;
                            int found = 0;
                            bool valid = false;
                            // An address on one of the current router's own fastEthernet
                            // interfaces answers (20) whatever the routing setup.
                            foreach(Interface fastEth in global.currentRouter.fastEthernet)
                            {
                                if (wordSeperate[1] == fastEth.getIp())
                                {
                                    found = index;
                                    valid = true;
                                }
                                index++;
                            }
                            //Checks that current router's routing protocol is configured
                            //Only then will it test other routers. 
                            if (valid == true)
                            {
                                returnValue = 20;
                            }   
                            else if (global.currentRouter.routingProtocol != String.Empty)
                            {
                                // Only when the current router's routingProtocol is not empty are
                                // RouterA, RouterB and RouterC searched too; otherwise any address
                                // that is not local times out (21).
                                index = 0;
                                found = 0;
                                foreach (Interface fastEth in global.RouterA.fastEthernet)
                                {
                                    if (wordSeperate[1] == fastEth.getIp())
                                    {
                                        found = index;
                                        valid = true;
                                    }
                                    index++;
                                }
                                foreach (Interface fastEth in global.RouterB.fastEthernet)
                                {
                                    if (wordSeperate[1] == fastEth.getIp())
                                    {
                                        found = index;
                                        valid = true;
                                    }
                                    index++;
                                }
                                foreach (Interface fastEth in global.RouterC.fastEthernet)
                                {
                                    if (wordSeperate[1] == fastEth.getIp())
                                    {
                                        found = index;
                                        valid = true;
                                    }
                                    index++;
                                }
                                    
                            }
                            // A match anywhere gives success (20); no match gives timeout (21).
                            if (valid == true)
                            {
                                returnValue = 20;
                            }
                            else
                            {
                                returnValue = 21;
                            }
                        }
                        else
                            returnValue = 22;
                    }
                    catch
                    {
                        returnValue = 22;
                    }
                    //"trace" reaches what "ping" reaches
                    if (commandResult == 6 && returnValue != 22)
                        returnValue += 6;
                }
            }
            // Paths that set nothing, such as a first word that prefixes no command, return 0.
            return returnValue;
        }
    }

    
    
}
