using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


// Attached to node 8  Switch> node
// Available commands are enable, show, exit, ? 
namespace NetChallenge2014
{
    /// <summary>
    /// Handles input at the Switch&gt; prompt. One instance keeps its possibleCommands stack
    /// between calls, so each check has to start from an empty stack.
    /// </summary>
    class node8Switch
    {

        int isCommand;      //command Check function gets result depending on command result value. Entered by user
        int commandResult;   // Depending on the value returned it will execute different code 

        // Create an object of class globals to access and make changes to public
        // string variables
        globals global;

        // Available Commands
        String[] commands = {"?", "enable", "show", "exit"}; //  Command list

        // Available Singal Window Commands
        String[] showCommands = { "version", "flash", "history", "?" }; //  Command list

        // Stack to push and pop available commands
        Stack possibleCommands = new Stack();
        
        public node8Switch(globals globalVar)
        {
            global = globalVar;
        }

        // command handler
        public void command(String commandEntered)
        {
            // commandCheck returns the 1-based position in commands[] for "?", "enable" and "exit"
            // (1, 2, 4), 3 to 9 for "show" and its subcommands, 10 when ambiguous, 11 for a blank
            // line, and 0 when nothing matches.
            isCommand = commandCheck(commandEntered);

            // This switch statemnt takes the return value from the commandCheck function
            // to determine what to do next
            // once the code finihes executing it becomes available for user input again
            
            //0 Unknown command or computer name, or unable to...(nothing when queried ?)
            //1 Shows available commands if "?" key pressed
            //2 Command acceptable move to node number
            //4 Sets current node to 8
            //5 Show version 
            //6 Show flash
            //7 Show history
            //8 Show commands
            //9 Invalid input 
            //11 Empty line, nothing to do
            switch (isCommand)
            {
                //  ============================================= Case 0
                case 0:    // Unknown command or computer name, or unable to find computer address
                    global.currentRouter.Update("Translating \"" + commandEntered + "\"...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                //  ============================================= Case 1
                case 1:     // next must be ?   typed in "?" letter for help/tab
                    {
                        // For each command in string array commands[] show to console
                        foreach (String s in commands)
                        {
                            if (s != "?")
                                global.currentRouter.Update(s);
                        }
                    }
                    break;
                //  ============================================= Case 2
                case 2:    // command line name... hit <ENTER> to complete
                    // "enable" moves to the next node number, not a fixed one, so the result
                    // depends on currentNode on entry.
                    global.currentRouter.currentNode++;
                    break;
                //  ============================================= Case 3
                case 3:
                    // Console message
                    global.currentRouter.Update("% Type \"show ?\" for a list of subcommands");
                    break;
                //  ============================================= Case 4
                case 4:    // exit used to get back to node 8
                    //reset contents of console
                    global.currentRouter.consoleContentsReset();
                    //set the node to node 8
                    global.currentRouter.currentNode = 8;
                    break;

                //  ============================================= Case 5
                case 5:    // show version
                    global.currentRouter.Update("Cisco Internetwork Operating Systems Software");
                    global.currentRouter.Update("IOS (tm) C2950 Software (C2950-I6Q4L2-M), Version 12.1(20)EA1a, RELEASE SOFTWARE(fc1)");
                    global.currentRouter.Update("Copyright(c) 1986-2004 by Cisco Systems, Inc.");
                    global.currentRouter.Update("Compiled Mon 19-Apr-04 20:58 by builder");
                    global.currentRouter.Update("Image text-base: 0x80010000, data-base: 0x805A8000");
                    global.currentRouter.Update("\r\n");

                    global.currentRouter.Update("ROM: Bootstrap program is C2950 boot loader");
                    global.currentRouter.Update("Switch uptime is 14 minutes");
                    global.currentRouter.Update("System returned to ROM by power-on");
                    global.currentRouter.Update("\r\n");

                    global.currentRouter.Update("System image file is flash:c2950-i6q4l2-mz.121-20.EA1a.bin");
                    global.currentRouter.Update("\r\n");

                    global.currentRouter.Update("cisco WS-C2950-24 (RC32300) processor (revision Q0) with 200713K bytes of memory");
                    global.currentRouter.Update("Processor board ID FOC0834X2PJ");
                    global.currentRouter.Update("Last reset from system-reset");
                    global.currentRouter.Update("Running Standard Image");

                    global.currentRouter.Update("24 FastEthernet/IEEE 802.3 interface(s)");
                    global.currentRouter.Update("32K bytes of flash-simulated non-volatile configuration memory");
                    global.currentRouter.Update("Base ethernet MAC Address: 00:12:00:2F:52:40");

                    global.currentRouter.Update("Motherboard assembly number: 73-5781-13");
                    global.currentRouter.Update("Power supply part number: 34-0965-01");
                    global.currentRouter.Update("Motherboard serial number: FOC08333J2G");
                    global.currentRouter.Update("Power supply serial number: PHI08190L55");
                    global.currentRouter.Update("Model revision number: Q0");
                    global.currentRouter.Update("Motherboard revision number: A0");
                    global.currentRouter.Update("Model Number: WS -C2950 -24");
                    global.currentRouter.Update("end");

                    break;
                //  ============================================= Case 6
                case 6:    // show flash
                    global.currentRouter.Update(global.currentRouter.flash);
                    break;
                //  ============================================= Case 7
                case 7:
                    // At most the first five entries are printed. Indexing past the end throws and
                    // the catch ends the loop, so a shorter history prints what it has.
                    var histCommands = global.currentRouter.commands.ToArray();

                    // show history -> commands
                    for (int i = 0; i < 5; i++)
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
                //  ============================================= Case 8
                case 8:
                    // Answers "show ?" by listing the subcommands, leaving out "?" itself.
                    foreach (String s in showCommands)
                    {
                        if (s != "?")
                            global.currentRouter.Update(s);
                    }
                    break;
                //  ============================================= Case 9
                // % Invalid input detected at '^' marker.
                case 9:
                    // If user enters something that doesn't exist
                    //      hostname     X
                    global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length) + "       ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;
                //  ============================================= Case 10
                case 10:  // Too many commands in stack possibleCommands
                    // go through stack showing possible commands
                    while (possibleCommands.Count > 0)
                    {
                        // Every candidate is popped, so they print in reverse order of commands[]:
                        // "e" shows "exit" then "enable".
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    // Show ambiguous error
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
            }
        }



        // A function that checks if initial command is apart of the commands[] 
        // and return a integer value 
        // The commandEntered is the input taken from the user using listbox
        public int commandCheck(String commandEntered)
        {
            // Leading spaces are ignored
            String[] chopUp = commandEntered.TrimStart(' ').Split(' ');

            // The stack is cleared at the start of each check because the "show" branch returns
            // early with "show" still pushed, and command() drains the stack only on an ambiguous
            // result.
            possibleCommands.Clear();
            // Leading spaces were trimmed, so an empty first token means a blank line. Code 11 has
            // no case in command() and prints nothing.
            if (chopUp[0] == String.Empty)
                return 11;

            // Check if command is acceptable in the commands[] and be sure it's not
            // a set of chars in the middle of the word (i.e. equals instead of just equal)
            foreach (String s in commands)
            {
                // This is prefix matching: "e" matches both "enable" and "exit" and returns 10,
                // while "en" or "ex" selects one. The comparison is case-sensitive.
                if (s.StartsWith(chopUp[0]))
                {
                    //Get the index of the s in commands[] for a match
                    commandResult = Array.IndexOf(commands, s) + 1;

                    // Push all commands that match user input and store in stack
                    // possibleCommands to be used to check for ambiguities
                    possibleCommands.Push(s);

                    // "show" resolves its subcommand here and returns at once, so it never reaches
                    // the ambiguity check below.
                    if (commandResult == 3)
                    {
                        try
                        {
                            foreach (String t in showCommands)
                            {
                                // A missing second token throws on chopUp[1] and the catch returns
                                // 3, the usage hint. An empty one, as in "show " with a trailing
                                // space, also returns 3.
                                if (chopUp[1] != String.Empty)
                                {
                                    // The first subcommand starting with the second token wins,
                                    // with no ambiguity check. The result is its 1-based position
                                    // plus 4: version 5, flash 6, history 7, "?" 8. Reordering
                                    // showCommands remaps these cases.
                                    if (t.StartsWith(chopUp[1]))
                                        return Array.IndexOf(showCommands, t) + 1 + 4;
                                }
                                else
                                    return 3;
                            }

                            // A second token matching no subcommand gives 9, the invalid-input
                            // marker. Tokens after the second are ignored.
                            return 9;
                        }
                        catch
                        {
                            return 3;
                        }
                          
                    }
                }
            }

            // If the stack is empty then it does not match user input and
            // 0 is returned.
            // Stack with more than 1 value means many comands matched
            // user input

            if (possibleCommands.Count > 1)
                return 10;  // Ambiguous command
            else if (possibleCommands.Count == 1)
                return commandResult;

            // Reached with an empty stack, when no entry of commands[] starts with the first
            // token.
            return 0;
            
        }

      





    }// end node8Switch
} // end NetChallenge2014
