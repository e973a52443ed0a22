/*
 * Interprets commands typed while the CLI is at node 7 and writes replies and settings onto
 * global.currentRouter. command() asks commandCheck() to resolve the first word as a prefix of an
 * entry in commands. It then acts on the returned code: 1 to 4 for a unique match, 100 for several
 * matches, 0 for none. Both methods share the possibleCommands stack, which commandCheck fills and
 * command empties when it reports an ambiguity.
 */
using System;
using System.Collections;
using System.Linq;
//This controls moving into node7 of the CLI, also handles the STARTING of the RIP protocol

namespace NetChallenge2014 {
    class node7ConfigRouter
    {
        //flags
        private int isCommand;
        private int commandResult;

        //the global variable so properties can be accessed
        private globals global;
        /// <summary>
        /// Order matters here, because commandCheck turns each entry's position plus one into the
        /// code that command() switches on, so "?" is 1 and "exit" is 4.
        /// </summary>
        private string[] commands = { "?", "version", "network", "exit" };
        /// <summary>
        /// Holds each command that matches the typed prefix; it must be empty when commandCheck
        /// starts, or stale matches would raise the count.
        /// </summary>
        private Stack possibleCommands = new Stack();

        public node7ConfigRouter(globals globalVar)
        {
            global = globalVar;
        }

        public void command(string commandEntered)
        {
            string[] commandEntry = commandEntered.Split(' ');
            isCommand = commandCheck(commandEntered);
            switch (isCommand)
            {
                // Reached when nothing in commands starts with the first word, e.g. "show".
                case 0:
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:
                    //just display all commands, exclude "?"
                    foreach (string command in commands)
                    {
                        if (command != "?")
                        {
                            global.currentRouter.Update(command);
                        }
                    }
                    break;
                case 2:
                    //version command, only allowed version 2 - enter if clause for expansion
                    if (commandEntry.Length == 2)
                    {
                        // An argument that is a prefix of "2" sets the version, and any other
                        // single argument changes nothing; zero or several arguments print the
                        // error below.
                        if ("2".StartsWith(commandEntry[1]))
                        {
                            global.currentRouter.ripVersion = "2";
                        }
                    }
                    else
                    {
                        global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    }
                    break;
                case 3:
                    //network command, store what its being sent too
                    //validation - enter if clause for expansion
                    if (commandEntry.Length == 2)
                    {
                        // The value is stored as typed with no format check, and any other word
                        // count is ignored without a message.
                        global.currentRouter.routingNetwork = commandEntry[1];
                    }
                    break;
                case 4:
                    //exit out / go back a node
                    global.currentRouter.currentNode = 4;
                    break;
                case 98:
                    global.currentRouter.Update(String.Concat(Enumerable.Repeat(" ", (global.currentRouter.hostname.Length) + commandEntered.Length - 2)) + "         ^");
                    global.currentRouter.Update("% Invalid input detected at '^' marker.");
                    break;
                case 99:
                    global.currentRouter.Update("% Incomplete Command");
                    break;
                case 100:
                    // Popping prints the matches in reverse order of commands; an empty input
                    // matches all four and prints exit, network, version, ?. Emptying the stack
                    // here keeps the next commandCheck call from counting these matches again.
                    while (possibleCommands.Count > 0)
                    {
                        global.currentRouter.Update(possibleCommands.Pop().ToString());
                    }
                    global.currentRouter.Update("% Ambiguous command:  \"" + commandEntered + "\"");
                    break;
            }
        }
        private int commandCheck(string commandEntered)
        {
            string[] commandEntry = commandEntered.Split(' ');
            foreach (string command in commands)
            {
                // Only the first word is matched, as a prefix, so "v" picks "version" while an
                // empty input matches every entry.
                if (command.StartsWith(commandEntry[0]))
                {
                    // With several matches this keeps the last match's code, but only the
                    // single-match branch uses it.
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
                // Cleared here because with exactly one match command() never pops the stack.
                possibleCommands.Clear();
                //no further validation required(not fully implemented anyway)
                if (commandResult == 1) { return 1; }
                else if (commandResult == 2) { return 2; }
                else if (commandResult == 3) { return 3; }
                else if (commandResult == 4) { return 4; }
            }
            // Reached only with no matches, when nothing was pushed and the stack is already
            // empty.
            return 0;   //no input matched, basically error
        }
    }
}
