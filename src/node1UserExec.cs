/*
 * Interprets one line typed at the first command tier of a simulated router console and writes the
 * response through global.currentRouter.Update. command passes the raw line to commandCheck, which
 * reduces it to a numeric code. It does this by prefix-matching the first word against commands
 * and, for show, the second word against showCommands. command then switches on that code to print
 * output or to change currentRouter.currentNode. The possibleCommands stack carries the matching
 * names from commandCheck to command so that an ambiguous prefix can be listed. Router state,
 * including the console, history and current node, is reached through the shared globals object
 * given to the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/*
 * UserExec mode is the first tier of commands once you sign on to the cisco device.
 */

namespace NetChallenge2014
{
    class node1UserExec
    {
        /// <summary>
        /// Keeps the shared globals reference; every output and mode change goes through its
        /// currentRouter, so the commands act on whichever router is current at the time of the
        /// call.
        /// </summary>
        public node1UserExec(globals globalVar)
        {
            global = globalVar;
        }


        /// <summary>
        /// Holds the code returned by the last commandCheck; the list above commandCheck gives the
        /// meaning of each value.
        /// </summary>
        private int isCommand = 0;
        /// <summary>
        /// Set to position plus one of the latest first-word match. It is only read when exactly
        /// one word matched in the current call or the match was show (3), so a value left from an
        /// earlier line is never used.
        /// </summary>
        private int commandResult = 0;
        private globals global;
        /// <summary>
        /// Order matters because a match's position plus one becomes its code: "?" is 1, enable 2,
        /// show 3, exit 4.
        /// </summary>
        private string[] commands = new string[4] {"?", "enable", "show", "exit"};
        /// <summary>
        /// Position plus five gives the show codes: version 5, flash 6, history 7, "?" 8.
        /// </summary>
        private string[] showCommands = new string[4] { "version", "flash", "history", "?"};
        /// <summary>
        /// Non-generic last-in-first-out stack. commandCheck fills it with every command the first
        /// word prefixes, and case 10 empties it, so candidates print in the reverse of their order
        /// in commands.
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
                    global.currentRouter.Update("Translating \""+commandEntered+"\"...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;

                //"?"
                case 1:
                    // Lists each top-level command but skips the help token itself.
                    foreach (string command in commands)
                    {
                        if(command != "?") 
                            global.currentRouter.Update(command);
                    }
                    break;

                //"enable"
                case 2:
                    // enable raises currentNode by one; exit below sets it back to 0.
                    global.currentRouter.currentNode++;
                    break;

                //"show"
                case 3:
                    global.currentRouter.Update("% Type \"show ?\" for a list of subcommands");
                    break;

                //"exit"
                case 4:
                    // Clears the router's console before returning currentNode to 0.
                    global.currentRouter.consoleContentsReset();
                    global.currentRouter.currentNode = 0;
                    break;

                //"show version"
                case 5:
                    // Fixed banner text; nothing in this case depends on router state.
                    global.currentRouter.Update("Cisco Internetwork Operating Systems Software");
                    global.currentRouter.Update("IOS (tm) 2600 Software (C2500-D-L), Version 12.0(4), RELEASE SOFTWARE (fc1)");
                    global.currentRouter.Update("Copyright(c) 1986-1999 by Cisco Systems, Inc.");
                    global.currentRouter.Update("Compiled Wed 14-Apr-99 21:21 by ccai");
                    global.currentRouter.Update("Image text-base: 0x03037C88, data-base: 0x00001000");
                    global.currentRouter.Update("\r\n");
                    global.currentRouter.Update("ROM: System Bootstrap, Version 11.0(10c) SOFTWARE");
                    global.currentRouter.Update("BOOTFLASH: 3000 Bootstrap Software (IGS-Boot-R), Version 11.0(10c),");
                    global.currentRouter.Update("RELEASE SOFTWARE (fc1)");
                    global.currentRouter.Update("\r\n");
                    global.currentRouter.Update("Router uptime is 41 minutes");
                    global.currentRouter.Update("System restarted by power-on");
                    global.currentRouter.Update("System image file is flash:c2500-d-d.120-4");
                    global.currentRouter.Update("\r\n");
                    global.currentRouter.Update("cisco 2600 (68030) processor (revision N) with 2048K/2048K bytes of memory");
                    global.currentRouter.Update("Processor board ID 14733315, with hardware revision 00000000");
                    global.currentRouter.Update("Bridging Software");
                    global.currentRouter.Update("X 25 Software, Version 3.0.0.");
                    global.currentRouter.Update("2 Ethernet/IEEE 802.3 interface(s)");
                    global.currentRouter.Update("2 Serial network interfaces(s)");
                    global.currentRouter.Update("32K bytes of non-volatile configuration memory");
                    global.currentRouter.Update("8192K bytes of processor board System flash (Read ONLY)");
                    global.currentRouter.Update("\r\n");
                    global.currentRouter.Update("Configuration register is 0x42");
                    global.currentRouter.Update("end");
                    break;

                //"show flash"
                case 6:
                    // Prints the current router's flash field as it is stored.
                    global.currentRouter.Update(global.currentRouter.flash);
                    break;

                //"show history"
                case 7:
                    // Copies the router's command history to an array and prints at most its first
                    // five entries. When fewer exist, indexing past the end throws and the catch
                    // ends the loop, so three stored entries print three lines.
                    object[] histCommands = global.currentRouter.commands.ToArray();
                    for (int i = 0; i < 5; i++ )
                    {
                        try
                        {
                            global.currentRouter.Update(histCommands[i].ToString());
                        }
                        catch
                        {
                            break;
                        }
                    }
                    break;

                //"show ?"
                case 8:
                    foreach (string command in showCommands)
                    {
                        if (command != "?")
                            global.currentRouter.Update(command);
                    }
                    break;

                //"Invalid Command"
                case 9:
                    // The caret is indented by the hostname length plus seven spaces, wherever the
                    // bad word actually sits; with a 6-character hostname the caret lands in
                    // column 14.
                    global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length) + "       ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;

                //Ambiguous command
                case 10:
                    // Popping both prints and empties the candidates. For "e", enable was pushed
                    // before exit, so exit prints first.
                    while (possibleCommands.Count > 0)
                    {
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
             }
        }

        //0:cannot be sure user means to type in a command
        //1:"?"
        //2:"enable"
        //3:"show"
        //4:"exit"
        //5:"show version"
        //6:"show flash"
        //7:"show history"
        //8:"show ?"
        //9:"Invalid Command"
        //10:Ambiguous command
        //11:empty line, nothing to do
        public int commandCheck(string commandEntered)
        {
            int returnValue = 0;
            //leading spaces are ignored
            string[] wordSeperate = commandEntered.TrimStart(' ').Split(' ');
            // Cleared on each call so candidates from a previous line never count toward
            // ambiguity.
            possibleCommands.Clear();
            // A blank or all-space line leaves a single empty word and returns 11, which has no
            // case in command, so nothing is printed.
            if (wordSeperate[0] == String.Empty)
                return 11;

            // Each command the first word prefixes is recorded; "e" matches enable and exit, which
            // later gives two candidates and code 10.
            foreach (string command in commands)
            {
                //check to see if command matches any of the valid commands
                if (command.StartsWith(wordSeperate[0]))
                {
                    commandResult = Array.IndexOf(commands, command) + 1;
                    possibleCommands.Push(command);

                    //start of valid show commands
                    if (commandResult == 3)
                    { 
                        // Reaching show ends the scan at once. With no second word, indexing
                        // wordSeperate[1] throws and the catch gives 3, and a trailing space gives
                        // an empty word and also 3. Otherwise the first showCommands entry the
                        // word prefixes decides the code, so "sh fl" gives 1+5=6. Words after the
                        // second are not examined.
                        try
                        {
                            foreach(string showCommand in showCommands)
                            {
                                //check to see if showCommand matches any of the valid show commands
                                if(wordSeperate[1] != String.Empty)
                                {
                                    if(showCommand.StartsWith(wordSeperate[1]))
                                    {
                                        returnValue = Array.IndexOf(showCommands, showCommand) + 5;
                                        return returnValue;
                                        //4 corrects index to correct outcome
                                        //ends up being: 4 + 1 to correct for the IndexOf

                                    }
                                }
                                else
                                {
                                    return 3;
                                    //show command ended (meaningless command)
                                    //the next case statement deals with "show " (there is a space, meaning something is after "show").
                                }
                            }
                            // The second word prefixes no show subcommand, so the line is reported
                            // as invalid input (9).
                            return 9;
                            
                        }
                        catch
                        {
                            //in case what user typed was solely a show by itself
                            //directs them to "show ?"
                            returnValue = 3;
                        }
                        return returnValue;
                    }                                       
                }
            }

            // More than one prefix match is ambiguous (10), exactly one returns that command's
            // code, and none leaves 0.
            if (possibleCommands.Count > 1)
            {
                returnValue = 10;
            }
            else if (possibleCommands.Count == 1)
            { 
                returnValue = commandResult;
            }
            return returnValue;
        }
    }
}
