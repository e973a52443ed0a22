/*
 * Interprets one line typed in the simulated VLAN database mode: naming VLANs 2, 3 and 4, help for
 * the vlan command, and leaving the mode. command splits the line and switches on the code from
 * commandCheck. commandCheck matches the first word as a prefix of the commands array and then
 * checks the VLAN number and the name words. possibleCommands is shared by both and must be empty
 * when a check starts; it is cleared on a single match and popped empty by the ambiguous case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NetChallenge2014
{
    class node13VlanDatabase
    {
        #region variablen
        int isCommand;
        int commandResult;
        globals global;
        /// <summary>
        /// Index plus one is the match number: "?" 1, vlan 2, end 3, exit 4, with end and exit both
        /// mapped to case 3. "e" alone matches both and is reported as ambiguous.
        /// </summary>
        string[] commands = { "?","vlan", "end","exit" };
        Stack possibleCommands = new Stack();
        #endregion
        public node13VlanDatabase(globals globalVar)
        {
            global = globalVar;
        }
        #region methoden
        public void command(string commandEntered)
        {
            string[] arguments = commandEntered.Split(' ');
            isCommand = commandCheck(commandEntered);
            switch (isCommand)
            {
                case 0:
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:
                    // Listed in array order, without "?".
                    foreach (var item in commands)
                    {
                        if (item != "?")
                        {
                            global.currentRouter.Update(item);
                        }
                    }
                    break;
                case 2:
                    //vlan ?
                    global.currentRouter.Update("<1-1005>  ISL VLAN index");
                    break;
                case 3:
                    //exit
                    global.currentRouter.currentNode = 10;
                    break;
                case 4:
                    break;
                // 5 comes from an empty third word, as in "vlan 2 " with a trailing space, and
                // does nothing.
                case 5:
                    break;
                case 6:
                    //{ vlan } name ?
                    global.currentRouter.Update("name       Ascii name of the VLAN");
                    break;
                case 7:
                    global.currentRouter.Update("WORD  The ascii name for the VLAN");
                    break;
                case 8:
                    //vlan2 name 'Text'
                    global.currentRouter.vlan2.privateName = arguments[3];
                    global.currentRouter.Update("Vlan 2 modified:\r\n" + "Name: " + global.currentRouter.vlan2.privateName);
                    global.currentRouter.vlan2.shut = false;
                    break;
                case 9:
                    //vlan3 name 'Text'
                    global.currentRouter.vlan3.privateName = arguments[3];
                    global.currentRouter.Update("Vlan 3 modified:\r\n" + "Name: " + global.currentRouter.vlan3.privateName);
                    global.currentRouter.vlan3.shut = false;
                    break;
                case 10:
                    //vlan 4 name 'Text'
                    global.currentRouter.vlan4.privateName = arguments[3];
                    global.currentRouter.Update("Vlan 4 modified:\r\n" + "Name: " + global.currentRouter.vlan4.privateName);
                    global.currentRouter.vlan4.shut = false;
                    break;
               
                case 98:
                    //Falsch;
                    global.currentRouter.Update(string.Concat(Enumerable.Repeat(" ", global.currentRouter.hostname.Length + commandEntered.Length - 2)) + "         ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;

                case 99:
                    //unvollstaendig;
                    global.currentRouter.Update("% Incomplete Command");
                    break;

                case 100:
                    //falschAmbig;
                    while (possibleCommands.Count > 0)
                {
                    // Pops every candidate, so "e" prints exit, then end, and the stack is left
                    // empty.
                    global.currentRouter.Update(possibleCommands.Pop().ToString());
                }
                global.currentRouter.Update("% Ambiguous command:  \""+commandEntered+"\"");
                
                    break;
            }
        }
        /// <summary>
        /// Returns 100 for several first-word matches. It returns 0 for no match, for VLAN 1 or for
        /// an unexpected third word, 98 for a number other than 1 to 4, and 99 when a needed word
        /// is missing. Every index past the first is read inside one try whose catch gives 99.
        /// </summary>
        private int commandCheck(string commandEntered)
        {
            int result;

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
                if (commandResult == 1)
                {
                    return 1;
                }
                else if (commandResult == 3||commandResult==4)
                {
                    return 3;
                }
                else if (commandResult == 2)
                {
                    try
                    {
                    if (arguments[1] != string.Empty)
                    {
                        //the whole number: vlan 20 is not vlan 2
                        //vlanx ?
                        if ("?".StartsWith(arguments[1]))
                        {
                            // Empty words were already excluded, so only "?" itself passes this
                            // test.
                            result = 2;
                        }
                        //vlan1 name ?
                        else if ("1".StartsWith(arguments[1]))
                        {
                            // VLAN 1 gets the unknown-command reply (0), so it cannot be renamed
                            // here.
                            result = 0;
                        }
                        else if ("2".StartsWith(arguments[1]))
                        {
                            // A third word of "?" gives 6. A prefix of "name", such as "n", leads
                            // to the fourth word, where "?" or an empty word gives 7 and anything
                            // else gives rename case 8. A line with no third or fourth word throws
                            // and ends as 99.
                            if (arguments[2] != string.Empty)
                            {
                                if ("?".StartsWith(arguments[2]))
                                {
                                    result = 6;
                                }
                                else if ("name".StartsWith(arguments[2]))
                                {
                                    if ("?".StartsWith(arguments[3]))
                                    {
                                        result = 7;
                                    }
                                    else
                                    {
                                        result = 8;
                                    }

                                }
                                else
                                {
                                    result = 0;
                                }
                            }
                            else
                            {
                                result = 5;
                            }
                        }
                        else if ("3".StartsWith(arguments[1]))
                        {
                            // Same steps as for VLAN 2, with 9 as the rename case.
                            if (arguments[2] != string.Empty)
                            {
                                if ("?".StartsWith(arguments[2]))
                                {
                                    result = 6;
                                }
                                else if ("name".StartsWith(arguments[2]))
                                {
                                    if ("?".StartsWith(arguments[3]))
                                    {
                                        result = 7;
                                    }
                                    else
                                    {
                                        result = 9;
                                    }

                                }
                                else
                                {
                                    result = 0;
                                }
                            }
                            else
                            {
                                result = 5;
                            }
                        }
                        else if ("4".StartsWith(arguments[1]))
                        {
                            // Same steps as for VLAN 2, with 10 as the rename case.
                            if (arguments[2] != string.Empty)
                            {
                                if ("?".StartsWith(arguments[2]))
                                {
                                    result = 6;
                                }
                                else if ("name".StartsWith(arguments[2])){
                                    if ("?".StartsWith(arguments[3])){
                                        result = 7;
                                    }
                                    else
                                    {
                                        result = 10;
                                    }

                                }
                                else
                                {
                                    result = 0;
                                }
                            }
                            else
                            {
                                result = 5;
                            }
                        }
                        else
                        {
                            // Any other number gets the caret message.
                            result = 98;
                        }
                    }
                    else
                    {
                        result = 99;
                    }
                }
                catch 
                {
                    // Reached when the line ends before a word that the branch reads.
                    result = 99;
                }
                }
                else
                {
                    result = 0;
                }


            }
            else
            {
                result = 0;    
            }


            return result;

        }
        #endregion
    }
}
