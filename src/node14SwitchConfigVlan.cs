using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NetChallenge2014
{
    /// <summary>
    /// Handles the VLAN configuration prompt. The possibleCommands stack is a field and lasts
    /// between commands, so each path through commandCheck and command() has to leave it empty
    /// again.
    /// </summary>
    class node14SwitchConfigVlan
    {
        int isCommand;
        int commandResult;
        globals global;
        String[] commands = {"?", "name", "exit" }; //  Command list

        // Stack to push and pop available commands
        Stack possibleCommands = new Stack();

        // Create an object of class globals to access and make changes to public
        // string variables
        public node14SwitchConfigVlan(globals globalVar)
        {
            global = globalVar;
        }


        // The function that checks using the command entered.  Depending on what return
        // command string to echo.
        public void command(String commandEntered)
        {
            // Tokens are indexed only in cases where commandCheck has already checked the token
            // count.
            String[] chopUp = commandEntered.Split(' ');

            //  This isCommand value returned from commandCheck() which is pulled from commands[]
            //  depending on the value returned it will execute different code  
            isCommand = commandCheck(commandEntered);

            // isCommand holds codes from commandCheck, not positions in commands[]: 0 unmatched,
            // 2/3/4 "name" by token count, 5 "?", 6 "exit", 95 blank, 100 ambiguous.
            switch (isCommand)
            {
                case 0:    // Unknown command entered
                    global.currentRouter.Update("Case 0 Translatting\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:     // next must be ?   typed in "?" letter for help/tab
                    {
                        foreach (String s in commands)
                        {
                            if (s != "?")
                                global.currentRouter.Update(s);
                        }
                    }
                    break;
                case 2:    // command line name... hit <ENTER> to complete
                    // chopUp[1] exists here because commandCheck returns 2 only for exactly two
                    // space-separated tokens.
                    if (chopUp[1] == "?")
                        global.currentRouter.Update("name <vlan-name>");
                    else
                    {
                        // A currentVlan outside 1 to 4 changes nothing and prints nothing.
                        if (global.currentRouter.currentVlan == 1)
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan1;
                            global.currentRouter.currentInterface.vlanName = chopUp[1];
                            global.currentRouter.currentNode = 14;
                            global.currentRouter.vlan1set = true;
                        }
                        else if (global.currentRouter.currentVlan == 2)
                        {
                            // Only the exact, case-sensitive name "Sales" on VLAN 2 also sets
                            // privateName. Any other name leaves privateName as it was.
                            if (chopUp[1] == "Sales")
                            {
                                global.currentRouter.vlan2.privateName = "Sales";
                            }

                            global.currentRouter.currentInterface = global.currentRouter.vlan2;
                            global.currentRouter.currentInterface.vlanName = chopUp[1];
                            global.currentRouter.currentNode = 14;
                            global.currentRouter.vlan2set = true;
                        }


                        else if (global.currentRouter.currentVlan == 3)
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan3;
                            global.currentRouter.currentInterface.vlanName = chopUp[1];
                            global.currentRouter.currentNode = 14;
                        }
                        else if (global.currentRouter.currentVlan == 4)
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan4;
                            global.currentRouter.currentInterface.vlanName = chopUp[1];
                            global.currentRouter.currentNode = 14;
                        }
                    }
                    break;
                case 3:    // Get back list names due to 'return' to current vlan
                    try
                    {
                        if (chopUp[0] == "?")
                        {
                            foreach (String s in commands)
                                global.currentRouter.Update(s);
                        }
                        else if (global.currentRouter.currentVlan == 1)
                        {

                            // With no name given, the selected VLAN gets a default name of its
                            // number padded to four digits, e.g. VLAN 3 becomes "VLAN0003".
                            global.currentRouter.currentInterface = global.currentRouter.vlan1;
                            global.currentRouter.currentInterface.vlanName = "VLAN0001";
                            global.currentRouter.currentNode = 14;
                            global.currentRouter.vlan1set = true;
                        }
                        else if (global.currentRouter.currentVlan == 2)
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan2;
                            global.currentRouter.currentInterface.vlanName = "VLAN0002";
                            global.currentRouter.currentNode = 14;
                        }
                        else if (global.currentRouter.currentVlan == 3)
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan3;
                            global.currentRouter.currentInterface.vlanName = "VLAN0003";
                            global.currentRouter.currentNode = 14;
                        }
                        else if (global.currentRouter.currentVlan == 4)
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan4;
                            global.currentRouter.currentInterface.vlanName = "VLAN0004";
                            global.currentRouter.currentNode = 14;
                        }

                    }
                    catch
                    {
                        // The caret column is hostname length plus input length minus 2, then nine
                        // spaces. Example: hostname "Switch" (6) and input "name" (4) give 8 + 9 =
                        // 17 spaces before the '^'.
                        global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length + commandEntered.Length - 2) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 4:    // Invalid dectected
                    if (chopUp[0] == "end")
                        global.currentRouter.currentNode = 11;
                    else
                    {
                        // Input with three or more tokens starting with "name" lands here. The
                        // caret is padded by hostname length plus input length, then seven spaces.
                        global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length + commandEntered.Length) + "       ^");
                        global.currentRouter.Update("Case 4 % Invalid input detected at '^' marker.");
                    }
                    break;                
                case 5:    // '?' hit
                    if (chopUp[0] == "?")
                    {
                        // A copy is sorted instead of commands[] itself because commandCheck turns
                        // the position of a match in commands[] into a case number. Sorting in
                        // place would remap "?", "name" and "exit".
                        String[] sortedCommands = (String[])commands.Clone();
                        Array.Sort(sortedCommands);
                        foreach (String s in sortedCommands)
                        {
                            if (s != "?")
                                global.currentRouter.Update(s);
                        }
                    }
                    break;
                case 6:    // Back to current interface vlanXX deepest control
                    // "exit" leaves VLAN configuration by moving to node 11.
                    global.currentRouter.currentNode = 11;
                    break;
                case 95:   // Empty command hit [ENTER]
                    // Do not chop chop, do nothing.
                    break;
                case 98:   // Invalid input
                    global.currentRouter.Update(new String(' ', global.currentRouter.hostname.Length + commandEntered.Length - 2) + "         ^");
                    global.currentRouter.Update("Case 98 % Invalid input detected at '^' marker.");
                    break;
                case 99:   // Incomplete command
                    global.currentRouter.Update("Case 99 % Incomplete Command");
                    break;
                case 100:  // Too many commands in stack possibleCommands
                    // Popping prints the candidates, most recently pushed first, and also empties
                    // the stack, which commandCheck leaves full when it returns 100. Without this,
                    // stale matches would carry into the next check.
                    while (possibleCommands.Count > 0)
                    {
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    global.currentRouter.Update("Case 100 % Ambiguous command:  \"" + commandEntered + "\"");
                    break;
                case 96:   // Do nothing
                    break;
                case 97:   // Do nothing
                    break;
                
            }

        }// command()

        

        
        // A function that checks if initial command is apart of the commands[] 
        // and return an integer value
        int commandCheck(String commandEntered)
        {
            String[] chopUp = commandEntered.Split(' ');
            // Input of only spaces counts as blank and returns 95 before any matching, so the
            // stack is not touched.
            if (commandEntered.Trim() == String.Empty)
                return 95;  // Empty command

            // Check if command is acceptable in the commands[] and be sure it's not
            // a set of chars in the middle of the word (i.e. equals instead of just equal)
            foreach (String s in commands)
            {
                // Every command that begins with the first token is pushed. An empty first token,
                // from input that starts with a space, matches all three entries and yields 100.
                // Otherwise no two entries here share a first letter, so one match is the usual
                // outcome.
                if (s.StartsWith(chopUp[0]))
                {
                    //Get the index of the s in commands[] for a match
                    commandResult = Array.IndexOf(commands, s) + 1;

                    // Push all commands that match user input and store in stack
                    // possibleCommands to be used to check for ambiguities
                    possibleCommands.Push(s);


                }
            }

            // If the stack is empty then it does not match user input and
            // 0 is returned.
            // Stack with more than 1 value means many comands matched
            // user input

            if (possibleCommands.Count > 1)
                return 100;  // Ambiguous command
            else if (possibleCommands.Count == 1)
            {
                // The stack is cleared here only on a unique match. After an ambiguous result it
                // is left for case 100 in command() to drain by popping, and an unmatched input
                // never pushes anything.
                possibleCommands.Clear();

                // commandResult is the 1-based position in commands[] of the last match, so
                // reordering commands[] changes which case runs. Position 1 ("?") gives 5,
                // position 2 ("name") depends on the token count, and position 3 ("exit") gives 6.
                if (commandResult == 1)
                {
                    return 5;
                }
                else if (commandResult == 2)
                {
                    // "name" alone gives 3 (default VLAN name), "name X" gives 2, and three or
                    // more tokens give 4, so a name containing a space is rejected.
                    if (chopUp.Length == 1)
                        return 3;

                    else if (chopUp.Length == 2)
                        return 2;

                    else
                        return 4;
                }
                else if (commandResult == 3)
                {

                    return 6;
                }
                else
                    return 99;
            }
            else
                return 0;
        }

        



    }// node14SwitchConfigVlan

} // namespace NetChallenge2014
