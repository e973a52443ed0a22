using System;
using System.Windows.Forms;
using NetChallenge2014;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetChallenge2014.Tests
{
    //drives the main window as a person does: a line in the input box, then Enter
    public abstract class ConsoleTest : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each gets fresh globals and its own window
        /// </summary>
        protected globals global = new globals();
        protected mainFrm frm;

        protected ConsoleTest()
        {
            frm = new mainFrm(global);
            frm.Show();
        }

        public void Dispose()
        {
            // runs after every test, so no window outlives it
            frm.Dispose();
        }

        protected void type(params string[] lines)
        {
            foreach (string line in lines)
            {
                frm.inputTxt.Text = line;
                // the handler is called directly with Enter, and it reads the line from the input
                // box
                frm.inputTxt_KeyDown(frm.inputTxt, new KeyEventArgs(Keys.Enter));
            }
        }

        protected string console()
        {
            return frm.consoleTxt.Text;
        }

        //RETURN, enable, the password, configure terminal
        protected void toConfig()
        {
            type("", "enable", "Chile", "configure terminal");
        }
    }
}
