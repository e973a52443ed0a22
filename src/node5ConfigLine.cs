/*
 * Handles one line typed in line configuration mode. It trims leading spaces, gets a code from
 * commandCheck, and then either prints help, stores the line password in
 * global.currentRouter.vtyPassword, or steps currentNode back on exit.
 */
using System;

namespace NetChallenge2014 {
    class node5ConfigLine{
        private int isCommand;
        private int commandResult;
        private globals global;
        /// <summary>
        /// Index plus one gives the code: 1 lists the keywords, 2 sets the password and 3 exits.
        /// </summary>
        private string[] commands = new string[] { "?", "password", "exit" };

        public node5ConfigLine(globals globalVar) {
            global = globalVar;
        }

        public void command(string commandEntered) {
            //leading spaces are ignored
            commandEntered = commandEntered.TrimStart(' ');
            string[] currentCommandSplit = commandEntered.Split(' ');
            isCommand = commandCheck(commandEntered);
            switch (isCommand) {
                case 0:
                    global.currentRouter.Update("Translating\"" + commandEntered + "\" ...domain server(255.255.255.255)\r\n% Unknown command or computer name, or unable to find computer address");
                    break;
                case 1:
                    foreach (string s in commands) {
                        if (s != "?") {
                            global.currentRouter.Update(s);
                        }
                    }
                    break;
                case 2:
                    try {
                        if (currentCommandSplit[1] != String.Empty) {
                            // Only the second word is stored; anything after it is dropped.
                            global.currentRouter.vtyPassword = currentCommandSplit[1];
                        } else {
                            global.currentRouter.Update("% Incomplete Command");
                        } } catch {
                        global.currentRouter.Update("% Incomplete Command");
                    }
                    break;
                case 3:
                    global.currentRouter.currentNode--;
                    break;
                case 4:
                    global.currentRouter.Update("LINE    The UNENCRYPTED (cleartext) line password");
                    break;
            }
        }
        public int commandCheck(string commandEntered) {
            string[] currentCommandSplit = commandEntered.Split(' ');
            commandResult = 0;
            //an empty line does nothing
            if (currentCommandSplit[0] == String.Empty) {
                // Code 5 matches no case in command, so an empty line prints nothing.
                return 5;
            }

            // The three entries begin with different characters, so a non-empty first word matches
            // at most one entry.
            foreach (string s in commands) {
                if (s.StartsWith(currentCommandSplit[0])) {
                    commandResult = Array.IndexOf(commands, s) + 1;
                }
            }
            if (commandResult == 0 || commandResult == 1 || commandResult == 3) {
                return commandResult;
            } else {
                try {
                    // Only an exact "?" asks for help. A missing second word still yields 2, which
                    // command then reports as incomplete.
                    if ("?" == currentCommandSplit[1]) {
                        return 4;
                    }else{
                        return 2;
                    }
                } catch {
                    return 2;
                }
            }
        }
    }
}
