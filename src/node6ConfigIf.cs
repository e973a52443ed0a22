/*
 * Interprets one line typed in interface-configuration mode of the simulated router and prints
 * router-style replies through the current router's Update. command calls commandCheck, which
 * matches the first word as a prefix of the known command list and returns a code, then switches
 * on that code to select an interface, change its shut state, IP address or clock rate, or move to
 * another node. Matched names for an ambiguous prefix are kept in a stack field that commandCheck
 * fills and command empties, so the two methods share state between calls.
 */
using System;
using System.Collections;
using System.Linq;
//This controls node 6 - the state where you can tweak each interface's properties
//it also seperates the switch for fa0/x and s0/x/y interfaces.

namespace NetChallenge2014 {
    class node6ConfigIf
    {
        //flags
        private int isCommand;
        /// <summary>
        /// One-based position in commands of the last prefix match; it is read only when exactly
        /// one command matched, so a value left from an earlier call is never used.
        /// </summary>
        private int commandResult;
        //the global variable so properties can be accessed
        private globals global;
        private string currentTime;
        /// <summary>
        /// The order matters: commandCheck turns each entry's index plus one into its code, so "?"
        /// is 1 and "clockrate" is 7.
        /// </summary>
        private string[] commands = { "?", "interface", "shut", "ip", "no", "exit", "clockrate" };
        /// <summary>
        /// Filled by commandCheck with every matching name. It is cleared there when one name
        /// matched and emptied by the case-100 loop in command when several matched.
        /// </summary>
        private Stack possibleCommands = new Stack();
        public node6ConfigIf(globals globalVar)
        {
            global = globalVar;
        }
        public void command(string commandEntered)
        {
            string[] commandEntry = commandEntered.Split(' ');
            // commandCheck must run before the switch because it also fills possibleCommands,
            // which case 100 reads.
            isCommand = commandCheck(commandEntered);
            switch (isCommand)
            {
                case 0:
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:
                    //just displays all commands
                    //excludes "?"
                    foreach (string command in commands)
                    {
                        if (command != "?")
                        {
                            global.currentRouter.Update(command);
                        }
                    }
                    break;
                case 2:
                    try
                    {
                        // Only the last character is parsed as the index, so "fa0/1" selects
                        // fastEthernet[1]. A non-digit or an index past the array throws and
                        // reaches the caret error below.
                        short interfaceNumber = short.Parse(commandEntry[1].Substring(commandEntry[1].Length - 1, 1));
                        global.currentRouter.currentInterface = global.currentRouter.fastEthernet[interfaceNumber];
                        // Keeps the router in this node, so later lines still configure the newly
                        // selected interface.
                        global.currentRouter.currentNode = 6; //Stay on the 6th node
                    }
                    catch
                    {
                        // Caret indent is hostname length plus input length minus two, then nine
                        // spaces; hostname "R1" with "int fa0/x" (9 chars) gives 9 + 9 = 18 spaces
                        // before '^'.
                        global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", (global.currentRouter.hostname.Length) + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 7:
                    try
                    {
                        short interfaceNumber = short.Parse(commandEntry[1].Substring(commandEntry[1].Length - 1, 1));
                        global.currentRouter.currentInterface = global.currentRouter.serial[interfaceNumber];
                        global.currentRouter.currentNode = 6; //Stay on the 6th node
                    }
                    catch
                    {
                        global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", (global.currentRouter.hostname.Length) + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 3:
                    //sets interface non-private state to shut
                    global.currentRouter.currentInterface.shut = true;
                    currentTime = DateTime.Now.ToString("MMM  d HH:mm:ss.fff");
                    global.currentRouter.Update("*" + currentTime + ": %LINEPROTO-5-UPDOWN: Line protocol Interface " + global.currentRouter.currentInterface.privateName + ", changed state to down");
                    break;
                case 4:
                    try
                    {
                        if (commandEntry[2] != String.Empty && commandEntry[3] != String.Empty)
                        {
                            //converts the strings to an actual ip address
                            //on the current interface, if this function doesn't excute properly
                            //it'll return an error
                            int errorCode = global.currentRouter.currentInterface.convertIpAddress(commandEntry[2], commandEntry[3]);
                            // Error code 1 puts the caret after the first two words, code 2 after
                            // the first three; any other non-zero code prints nothing.
                            if (errorCode != 0)
                            {
                                if(errorCode == 1) {
                                    global.currentRouter.Update(new string(' ', (global.currentRouter.hostname.Length) + commandEntry[0].Length + commandEntry[1].Length) + "                ^");
                                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                                } else if(errorCode == 2) {
                                    global.currentRouter.Update(new string(' ', (global.currentRouter.hostname.Length) + commandEntry[0].Length + commandEntry[1].Length + commandEntry[2].Length) + "                ^");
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
                        //no address or no subnet mask
                        global.currentRouter.Update("% Incomplete Command");
                    }
                    break;
                case 5:
                    //sets interface non-private state to active
                    global.currentRouter.currentInterface.shut = false;
                    currentTime = DateTime.Now.ToString("MMM  d HH:mm:ss.fff"); //date is a little random, but i can't see anything about it
                    // Same log format as case 3, with "up" instead of "down".
                    global.currentRouter.Update("*" + currentTime + ": %LINEPROTO-5-UPDOWN: Line protocol Interface " + global.currentRouter.currentInterface.privateName + ", changed state to up");
                    break;
                case 6:
                    // Leaves interface mode for node 4.
                    global.currentRouter.currentNode = 4;
                    break;
                case 8:
                    try
                    {
                        //only on serial interfaces
                        serialInterface serialPort = global.currentRouter.currentInterface as serialInterface;
                        // For a non-serial interface the as-cast yields null and this assignment
                        // throws. A missing or non-numeric rate also throws. Both cases end in the
                        // caret error.
                        serialPort.clockspeed = int.Parse(commandEntry[1]);
                    }
                    catch
                    {
                        global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", (global.currentRouter.hostname.Length) + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 98:
                    global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", (global.currentRouter.hostname.Length) + commandEntered.Length - 2)) + "         ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;
                case 99:
                    global.currentRouter.Update("% Incomplete Command");
                    break;
                case 100:
                    // Pops in reverse order of commands, so "ip" prints before "interface" for
                    // "i". This loop also leaves the stack empty for the next line.
                    while (possibleCommands.Count > 0)
                    {
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
            }
        }
        /// <summary>
        /// Maps a typed line to a command code. Because "" is a prefix of every command, an empty
        /// first word matches all seven and counts as ambiguous.
        /// </summary>
        private int commandCheck(string commandEntered)
        {
            //splits the incoming commands
            string[] commandEntry = commandEntered.Split(' ');
            foreach (string command in commands)
            {
                // The first word is compared without lowercasing, unlike the interface name below.
                if (command.StartsWith(commandEntry[0]))
                {
                    commandResult = Array.IndexOf(commands, command) + 1;
                    possibleCommands.Push(command);
                }
            }
            if (possibleCommands.Count > 1)
            {
                //more then one command matches, its ambiguous
                return 100;
            }
            else if (possibleCommands.Count == 1)
            {
                possibleCommands.Clear();
                // "?", "exit", "shut" and "ip" need no second word; "ip" checks its arguments in
                // command.
                if (commandResult == 1 || commandResult == 6 || commandResult == 3 || commandResult == 4) //no further checking required
                    return commandResult;
                else if (commandResult == 2)
                {
                    //deeper check of the actual fa0/x or serial0/x/y
                    try
                    {
                        if (commandEntry[1] != string.Empty)
                        {
                            // Splitting on '0' leaves the type letters in the first element:
                            // "fa0/1" gives "fa" and "serial0/0/1" gives "serial". An empty first
                            // element, as for "0/1", matches "fastethernet", which is tested
                            // first.
                            string[] interfaceName = commandEntry[1].ToLower().Split('0');

                            //initial check or interfaceName[0] is empty to get rid of index out of bounds error
                            if ("fastethernet".StartsWith(interfaceName[0])) { return 2; } //fastethernet
                            else if ("serial".StartsWith(interfaceName[0])) { return 7; } //serial
                            else return 98;   //error
                        }
                        else
                        {   //no active fa0/x or serial0/x/y
                            return 99;
                        }
                    }
                    catch
                    {
                        return 99; //no active fa0/x or serial0/x/y
                    }
                }
                else if (commandResult == 5)
                {
                    //deeper check of the actual command no shutdown
                    try
                    {
                        // "no" alone throws on index 1 and returns 99 from the catch. "no " splits
                        // into "no" and "", so it returns 99 here.
                        if (commandEntry[1] != string.Empty) //if next command doesnt exist
                        {
                            // Only prefixes of "shut" are accepted, so "no sh" gives 5, while any
                            // longer or different word gives 98.
                            if ("shut".StartsWith(commandEntry[1])) { return 5; } //shut
                            else
                                return 98;  //error
                        }
                        else //doesnt exist
                        {   //no active "shut"
                            return 99;
                        }
                    }
                    catch
                    {
                        return 99; //no active "shut"
                    }
                }
                else if (commandResult == 7)
                {
                    //cmd = 7, clock rate x (serial interface only)
                    return 8;
                }
            }
            // Reached when nothing matched, and also when one command matched but its code has no
            // branch above.
            return 0;   //no input matched, basically error
        }
    }
}
