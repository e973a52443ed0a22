using System;
using System.Windows.Forms;

namespace NetChallenge2014
{
    /*
     * Program.cs houses the main function, as well as creating the Router A-C objects, main form, and other variables defined in the globals class
     * 
     */
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            /* 
             *Instantiate global variables
             */
            Application.EnableVisualStyles();
            // Has to run before the first window is created, which is why it comes before
            // constructing mainFrm below.
            Application.SetCompatibleTextRenderingDefault(false);
            globals globalVar = new globals();
            Application.Run(new mainFrm(globalVar));
        }
    }
}
