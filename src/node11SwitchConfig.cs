/*
 * Interprets one line typed at the simulated switch's global configuration prompt and writes every
 * reply through global.currentRouter.Update. command splits the line on spaces and asks
 * commandCheck for a case number. commandCheck matches the first word as a prefix of each commands
 * entry, then checks the later words for enable, line, interface and vlan, and for vlan it already
 * sets currentVlan. command then changes the shared router state (hostname, password, selected
 * interface, route data) or moves to another mode through currentNode. possibleCommands is filled
 * by commandCheck and emptied either there on a single match or by case 100 in command, so the two
 * calls belong together and run in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NetChallenge2014
{
    /// <summary>
    /// Keeps no output or settings of its own; every reply and every change goes to the router
    /// reached through the globals instance passed to the constructor.
    /// </summary>
    class node11SwitchConfig
    {
        #region variablen
        /// <summary>
        /// Case number returned by the latest commandCheck; only the switch in command reads it,
        /// right after the call.
        /// </summary>
        int isCommand;
        /// <summary>
        /// One-based position in commands of the latest first-word match. With exactly one match it
        /// picks the branch in commandCheck. It keeps its value between calls, but it is only read
        /// in a call that has just set it.
        /// </summary>
        int commandResult;
        globals global;
        string[] commands = {"?","hostname", "enable","exit","line","interface","vlan"};
        /// <summary>
        /// Entries whose name starts with the typed first word. It must be empty when commandCheck
        /// starts, because its count after the loop decides between unknown, unique and ambiguous
        /// input.
        /// </summary>
        Stack possibleCommands = new Stack();

        #endregion
        
        /// <summary>
        /// Keeps the shared globals instance; currentRouter is read again on every command, so a
        /// change of router is seen without building a new object.
        /// </summary>
        public node11SwitchConfig(globals globalVar)
        {
            global = globalVar;
        }
        #region methoden
        public void command(string commandEntered)
        {
            // Split with the same separator as in commandCheck, so both methods see the same word
            // indexes; consecutive spaces produce empty strings rather than being skipped.
            string[] arguments = commandEntered.Split(' ');
            

            isCommand = commandCheck(commandEntered);
            switch (isCommand)
            {
                case 0:
                    // Zero means no entry matched the first word, or a later word was rejected (as
                    // in vlan with an unknown number); the whole entered line is echoed inside the
                    // message.
                    global.currentRouter.Update("Translating\""+ commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:
                    // Sorts a clone so that the commands array, whose order defines the case
                    // numbers, stays unchanged; "?" is skipped when printing.
                    string[] sortedCommands = (string[])commands.Clone();
                    Array.Sort(sortedCommands);
                    foreach (var item in sortedCommands)
                    {
                        if (item != "?")
                        {
                            global.currentRouter.Update(item);       
                        }
                    }
                    break;
                case 2:
                        //hostname
                    try
                    {
                        // A bare "hostname" has no arguments[1], and the IndexOutOfRangeException
                        // becomes "% Incomplete Command". "hostname " with a trailing space sets
                        // an empty hostname, and with more words only the second one is used.
                        global.currentRouter.hostname = arguments[1];
                    }
                    catch 
                    {
                        global.currentRouter.Update("% Incomplete Command");
                    }
                    break;
                case 3:
                    //enable
                    global.currentRouter.Update("% Incomplete Command");
                    break;
                case 4:
                    //enable secret
                    global.currentRouter.password = arguments[2];
                    break;
                case 5:
                    //enable ?
                    global.currentRouter.Update("secret");
                    break;
                case 6:
                    //enable Falsch
                    global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length+commandEntered.Length-2))+"         ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");



                    break;
                case 7:
                    //enable secret ?
                    global.currentRouter.Update("    LINE    The ENCRYPTED (cleartext) 'enable' secret");
                    break;
                case 8: //exit
                    // exit moves one node back from wherever it is, while interface and vlan set
                    // absolute node numbers.
                    global.currentRouter.currentNode--;
                    arguments[0] = "exit";
                    break;
                case 9:
                    global.currentRouter.Update("vty");
                    break;
                case 10:
                    global.currentRouter.Update("<0-903> First Line number");
                    break;
                case 11:
                    // Reached by "line vty 0 4", where the first two words may be shortened as
                    // commandCheck allows, e.g. "l v 0 4"; it moves one node forward from the
                    // current one.
                    global.currentRouter.currentNode++;
                    break;
                case 12:
                    global.currentRouter.Update("<0-903> Last Line number");
                    break;
                case 13:
                    global.currentRouter.Update("FastEthernet\r\vlan");
                    break;
                case 14:
                    try
                    {
                        // Only the last character of the second word is parsed as the port index,
                        // so "fa0/2" gives 2 and "fa0/12" also gives 2. Any exception from parsing
                        // or from indexing fastEthernet lands in the catch and prints the caret
                        // message.
                        short vlanPort = short.Parse(arguments[1].Substring(arguments[1].Length - 1, 1));
                        global.currentRouter.currentInterface = global.currentRouter.fastEthernet[vlanPort];
                        if (global.currentRouter.currentInterface.privateName == "FastEthernet0/2")
                        {
                            // fa02set records that FastEthernet0/2 has been selected; this class
                            // sets it and never clears it.
                            global.currentRouter.fa02set = true;
                        }
                        // Enters node 12; exit in node12SwitchConfigIf sets currentNode back to
                        // 11.
                        global.currentRouter.currentNode = 12;
                    }
                    catch 
                    {
                        global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 15:
                    // Help for "interface ?"; commandCheck maps a second word that is a prefix of
                    // "?" to 15.
                    global.currentRouter.Update("fastEthernet\r\nvlan");
                    break;
                case 16:
                    //vlan
                    try
                    {
                        // Handles two spellings. "interface vlan 2" reads the number from
                        // arguments[2]. "interface vlan2" has no third word, so arguments[2]
                        // throws and the catch below compares the whole second word. A trailing
                        // space ("interface vlan2 ") gives an empty arguments[2] and takes the
                        // else branch, which makes the same comparison.
                        if (arguments[2] != string.Empty)
                        {
                            if (arguments[2] == "1")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan1;
                                global.currentRouter.currentNode = 12;
                            }
                            else if (arguments[2] == "2")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan2;
                                global.currentRouter.currentNode = 12;
                            }
                            else if (arguments[2] == "3")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan3;
                                global.currentRouter.currentNode = 12;
                            }
                            else if (arguments[2] == "4")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan4;
                                global.currentRouter.currentNode = 12;
                            }
                            else if (arguments[2] == "?")
                            {
                                global.currentRouter.Update("<1-1005>  VLAN interface number");
                            }
                            else
                            {
                                global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                                global.currentRouter.Update("% Invalid input detected at '^' marker.");
                            }
                        }
                        else
                        {
                            // The whole second word must equal one of the four names. A shortened
                            // word such as "v" passes commandCheck (it is a prefix of "vlan") but
                            // matches none of these and gets the caret message.
                            if (arguments[1] == "vlan1")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan1;
                                global.currentRouter.currentNode = 12;
                            }
                            else if (arguments[1] == "vlan2")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan2;
                                global.currentRouter.currentNode = 12;
                            }
                            else if (arguments[1] == "vlan3")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan3;
                                global.currentRouter.currentNode = 12;
                            }
                            else if (arguments[1] == "vlan4")
                            {
                                global.currentRouter.currentInterface = global.currentRouter.vlan4;
                                global.currentRouter.currentNode = 12;
                            }
                            else
                            {
                                global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                                global.currentRouter.Update("% Invalid input detected at '^' marker.");
                            }
                        }
                    }
                    catch 
                    {
                        // Reached when the line has only two words; it compares the same way as
                        // the else branch above.
                        if (arguments[1] == "vlan1")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan1;
                            global.currentRouter.currentNode = 12;
                        }
                        else if (arguments[1] == "vlan2")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan2;
                            global.currentRouter.currentNode = 12;
                        }
                        else if (arguments[1] == "vlan3")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan3;
                            global.currentRouter.currentNode = 12;
                        }
                        else if (arguments[1] == "vlan4")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan4;
                            global.currentRouter.currentNode = 12;
                        }
                        else
                        {
                            global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                            global.currentRouter.Update("% Invalid input detected at '^' marker.");
                        }
                    }
                    break;
                case 17:
                    // Help replies for the successive words of a static route line: the keyword,
                    // then destination, mask and next hop.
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
                    //ip route
                    string[] secondIp;
                        try
                        {
                            // Each of the three address words must split into exactly four
                            // dot-separated parts; the parts themselves are not checked, so
                            // "a.b.c.d" passes. A missing word throws IndexOutOfRangeException and
                            // a wrong part count throws FormatException, and the nearest enclosing
                            // catch turns either one into the caret message.
                            secondIp = arguments[2].Split('.');
                            if (secondIp.Length == 4)
                            {
                                try
                                {
                                    secondIp = arguments[3].Split('.');
                                    if (secondIp.Length == 4)
                                    {
                                        try
                                        {
                                            secondIp = arguments[4].Split('.');
                                            if (secondIp.Length == 4)
                                            {
                                                // Records the route twice. ipRoute gains a display
                                                // line such as "\r\nS a.b.c.d via w.x.y.z", built
                                                // from the destination and the next hop without the
                                                // mask, and routeList keeps the full entered line.
                                                global.currentRouter.ipRoute += "\r\nS " + arguments[2] + " via " + arguments[4];
                                                global.currentRouter.routeList.Add(commandEntered);
                                            }
                                            else throw new FormatException();
                                        }
                                        catch 
                                        {
                                            global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                                            global.currentRouter.Update("% Invalid input detected at '^' marker.");
                                        }
                                    }
                                    else throw new FormatException();
                                }
                                catch 
                                {
                                    global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                                }
                            }
                            else throw new FormatException();
                        }
                        catch 
                        {
                            global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                            global.currentRouter.Update("% Invalid input detected at '^' marker.");
                        }
                    break;
                
                case 22: //vlan 4 {Vlan}
                    // commandCheck has already set currentVlan from the word's leading digit and
                    // returns 3 for an empty word, so this test always passes here. Only the exact
                    // words "1" to "4" select an interface and enter node 14, and "?" prints help.
                    if (arguments[1] != string.Empty)
                    {
                        if (arguments[1] == "1")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan1;
                            global.currentRouter.currentNode = 14;
                        }
                        else if (arguments[1] == "2")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan2;
                            global.currentRouter.currentNode = 14;
                        }
                        else if (arguments[1] == "3")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan3;
                            global.currentRouter.currentNode = 14;
                        }
                        else if (arguments[1] == "4")
                        {
                            global.currentRouter.currentInterface = global.currentRouter.vlan4;
                            global.currentRouter.currentNode = 14;
                        }
                        else if (arguments[1] == "?")
                        {
                            global.currentRouter.Update("<1-4>  VLAN interface number");
                        }
                        else
                        {
                            global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                            global.currentRouter.Update("% Invalid input detected at '^' marker.");
                        }
                    }
                    
                    break;
                case 100:
                    // Popping everything empties the stack for the next line and lists the
                    // candidates in reverse order of commands: "e" prints exit, then enable.
                    while (possibleCommands.Count > 0)
                    {
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \""+commandEntered+"\"");

                    break;
            
            }
        
        }

        /// <summary>
        /// Maps a line to a case number for command. Zero matches give 0, and several give 100 with
        /// the candidates left on possibleCommands. A single match is refined by walking the later
        /// words: a missing word (IndexOutOfRangeException, caught) or an empty word means
        /// incomplete input (3), and an unexpected word means invalid input (6). Because it is
        /// public, calling it alone with ambiguous input leaves the stack filled, and the next
        /// check would count those stale entries.
        /// </summary>
        public int commandCheck(string commandEntered)
        {
            int result;

            string[] arguments = commandEntered.Split(' ');
            foreach (var item in commands)
            {
                // An empty first word, from an empty line or a leading space, is a prefix of every
                // entry, so all seven are pushed and the result is 100.
                if (item.StartsWith(arguments[0]))
                {
                    // The entries are distinct, so IndexOf returns the current loop position.
                    commandResult = Array.IndexOf(commands, item)+1;
                    possibleCommands.Push(item);
                }
            }
            if (possibleCommands.Count > 1)
            {
                result = 100;
            }
            else if (possibleCommands.Count == 1)
            {
                // Cleared here because command empties the stack only in its ambiguous case.
                possibleCommands.Clear();
                if (commandResult == 1)
                {
                    result = 1;
                }
                else if (commandResult == 2)
                {
                    //hostname
                    result = 2;
                }
                else if (commandResult == 3)
                {
                    //enable
                    try
                    {
                        // Order matters: "?".StartsWith("") is true, so an empty second word is
                        // treated as help (5) before the secret test. Any prefix of "secret", such
                        // as "sec", selects the secret branch.
                        if ("?".StartsWith(arguments[1]))
                        {
                            result = 5;
                        }
                        else if ("secret".StartsWith(arguments[1]))
                        {
                            try
                            {
                                // A missing or empty third word means incomplete (3). A nonempty
                                // word that is a prefix of "?" can only be "?" itself, which asks
                                // for help (7). Any other word is the secret (4).
                                if (arguments[2] != String.Empty)
                                {
                                    if ("?".StartsWith(arguments[2]))
                                    {
                                        result = 7;
                                    }
                                    else
                                    {
                                        result = 4;
                                    }
                                }
                                else
                                {
                                    result = 3;
                                }
                            }
                            catch (Exception)
                            {

                                result = 3;
                            }
                        }
                        else
                        {
                            result = 6;
                        }
                    }
                    catch (Exception)
                    {

                        result = 3;
                    }
                     
                }
                else if (commandResult == 4)
                {
                    //exit
                    result = 8;
                }
                else if (commandResult == 5)
                {
                    try
                    {
                        // Walks "line vty 0 4" word by word. The second word must be a prefix of
                        // "vty", the third exactly "0" and the fourth exactly "4" to give 11. "?"
                        // at each position gives help case 9, 10 or 12, a missing or empty word
                        // gives 3, and any other word gives 6.
                        if (arguments[1] != string.Empty)
                        {
                            if ("?".StartsWith(arguments[1]))
                            {
                                result = 9;
                            }
                            else if ("vty".StartsWith(arguments[1]))
                            {
                                try
                                {
                                    if (arguments[2] != string.Empty)
                                    {
                                        if ("?".StartsWith(arguments[2]))
                                        {
                                            result = 10;
                                        }
                                        else if ("0".StartsWith(arguments[2]))
                                        {
                                            try
                                            {
                                                if (arguments[3] != string.Empty)
                                                {
                                                    if ("?".StartsWith(arguments[3]))
                                                    {
                                                        result = 12;
                                                    }
                                                    else if ("4".StartsWith(arguments[3]))
                                                    {
                                                        result = 11;
                                                    }
                                                    else
                                                    {
                                                        result = 6;
                                                    }
                                                }
                                                else
                                                {
                                                    result = 3;
                                                }
                                            }

                                            catch (Exception)
                                            {

                                                result = 3;
                                            }
                                        }
                                        else
                                        {
                                            result = 6;
                                        }

                                    }
                                    else
                                    {
                                        result = 3;
                                    }
                                }
                                catch (Exception)
                                {

                                    result = 3;
                                }
                            }
                            else
                            {
                                result = 6;
                            }
                        }
                        else
                        {
                            result = 3;
                        }

                    }
                    catch (Exception)
                    {

                        result = 3;
                    }
                }
                else if (commandResult == 6)
                {
                    try
                    {
                        if (arguments[1] != string.Empty)
                        {
                            // Lowercases the word and keeps only the text before its first '0'.
                            // "FastEthernet0/1" and "fa0/1" both become prefixes of "fastethernet"
                            // (14), while "vlan2" stays "vlan2" for the vlan1 to vlan4 test (16).
                            // "fastethernet" is tested first, so a word that starts with '0'
                            // leaves an empty part and also gives 14.
                            string[] vlanPort = arguments[1].ToLower().Split('0');
                            if ("fastethernet".StartsWith(vlanPort[0]))
                            {
                                result = 14;
                            }
                            else if ("vlan".StartsWith(vlanPort[0]))
                            {
                                result = 16;
                            }
                            else if ("?".StartsWith(vlanPort[0]))
                            {
                                result = 15;
                            }
                            else if ("vlan1".StartsWith(vlanPort[0]) || "vlan2".StartsWith(vlanPort[0]) || "vlan3".StartsWith(vlanPort[0]) || "vlan4".StartsWith(vlanPort[0]))
                            {
                                result = 16;
                            }
                            else
                            {
                                result = 6;
                            }
                        }
                        else
                        {
                            result = 3;
                        }
                    }
                    catch (Exception)
                    {

                        result = 3;
                    }
                        
                    
                }
                else if (commandResult == 7)
                {
                    try
                    {
                         
                        if (arguments[1] != string.Empty)
                        {
                            // The word is cut at its first '0', and the part before it is tested
                            // as a prefix of a single digit, so "vlan 2" sets currentVlan to 2 and
                            // returns 22. "10" keeps "1", and "0" leaves an empty part, and both
                            // pass as 1. Case 22 in command then accepts only the exact digits.
                            // currentVlan is set here, before command runs.
                            string[] vlanPort = arguments[1].Split('0');
                            if ("1".StartsWith(vlanPort[0]))
                            {
                                global.currentRouter.currentVlan = 1;
                                result = 22;
                            }
                            else if ("2".StartsWith(vlanPort[0]))
                            {
                                global.currentRouter.currentVlan = 2;
                                result = 22;
                            }
                            else if ("3".StartsWith(vlanPort[0]))
                            {
                                global.currentRouter.currentVlan = 3;
                                result = 22;
                            }
                            else if ("4".StartsWith(vlanPort[0]))
                            {
                                global.currentRouter.currentVlan = 4;
                                result = 22;
                            }
                            else if ("?".StartsWith(vlanPort[0]))
                            {
                                // "?" returns 22 without touching currentVlan, and case 22 prints
                                // the help; any other word gives the unknown-command reply.
                                result = 22;
                            }
                            else
                            {
                                result = 0;
                            }
                        }
                        else
                        {
                            result = 3;
                        }
                    }
                    catch (Exception)
                    {

                        result = 3;
                    }
                    
                }
                else
                {
                    result = 0;
                }
            }
            else
            {
                // No entry starts with the first word; the stack stayed empty, so nothing needs
                // clearing.
                result = 0;    
            }

            return result;

        }
        #endregion
    }
}
