using System;
using System.Drawing;
using System.Windows.Forms;

/*
 * The main window: the console of the current device and the choice of device.
 * Each line entered is handed to the node class of Router.currentNode; nodes 0, 2 and 9 are handled here.
 */

namespace NetChallenge2014
{
    public class mainFrm : Form
    {
        private globals global;

        //the command handler of each node, by Router.currentNode
        private Action<string>[] nodeCommands;

        //the prompt of each node after the hostname; nodes 0, 2 and 9 show no hostname
        private string[] prompts = { "", ">", "Password:", "#", "(config)#", "(config-line)#", "(config-if)#", "(config-router)#",
            ">", "Password:", "#", "(config)#", "(config-if)#", "(vlan)#", "(config-vlan)#" };

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.TextBox consoleTxt;
        internal System.Windows.Forms.TextBox inputTxt;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem deviceMenu;
        internal System.Windows.Forms.ToolStripMenuItem routerAMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem routerBMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem routerCMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem switchMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem resetMenuItem;

        public mainFrm(globals globalVar)
        {
            InitializeComponent();
            global = globalVar;
            nodeCommands = new Action<string>[] { null, new node1UserExec(global).command, null, new node3PrivExec(global).command,
                new node4Config(global).command, new node5ConfigLine(global).command, new node6ConfigIf(global).command,
                new node7ConfigRouter(global).command, new node8Switch(global).command, null, new node10SwitchPrivExec(global).command,
                new node11SwitchConfig(global).command, new node12SwitchConfigIf(global).command, new node13VlanDatabase(global).command,
                new node14SwitchConfigVlan(global).command };
            routerAMenuItem.Tag = global.RouterA;
            routerBMenuItem.Tag = global.RouterB;
            routerCMenuItem.Tag = global.RouterC;
            switchMenuItem.Tag = global.Switch;
            showConsole();
        }

        private string prompt()
        {
            int node = global.currentRouter.currentNode;
            if (node == 0 || node == 2 || node == 9)
                return prompts[node];
            return global.currentRouter.hostname + prompts[node];
        }

        //shows the console of the current device, ending with the prompt of its node
        private void showConsole()
        {
            int node = global.currentRouter.currentNode;
            this.Text = "NetChallenge2014 - " + global.currentRouter.routerPrivateName;
            inputTxt.UseSystemPasswordChar = (node == 2 || node == 9);
            consoleTxt.Text = global.currentRouter.consoleContents + prompt();
            consoleTxt.SelectionStart = consoleTxt.Text.Length;
            consoleTxt.ScrollToCaret();
        }

        private void enterCommand(string commandEntered)
        {
            Router device = global.currentRouter;
            int node = device.currentNode;
            if (node == 0)
            {
                //RETURN to get started
                device.Update(string.Empty);
                device.currentNode = (device == global.Switch) ? 8 : 1;
            }
            else if (node == 2 || node == 9)
            {
                //the password is not echoed
                device.Update(prompt());
                if (commandEntered == device.password)
                {
                    device.currentNode++;
                }
                else
                {
                    device.Update("% Bad secrets");
                    device.currentNode--;
                }
            }
            else
            {
                device.Update(prompt() + commandEntered);
                //an empty line only gives a fresh prompt
                if (commandEntered != string.Empty)
                {
                    device.commandUpdater(commandEntered);
                    nodeCommands[node](commandEntered);
                }
            }
            showConsole();
        }

        internal void inputTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string commandEntered = inputTxt.Text;
                inputTxt.Clear();
                e.SuppressKeyPress = true;
                enterCommand(commandEntered);
            }
            else if (e.KeyCode == Keys.Space && inputTxt.Text == string.Empty && global.currentRouter.running)
            {
                //the rest of "show running-config"
                e.SuppressKeyPress = true;
                global.currentRouter.Update(global.currentRouter.getRunningConfig2());
                showConsole();
            }
        }

        private void deviceMenuItem_Click(object sender, EventArgs e)
        {
            global.currentRouter = (Router)((ToolStripMenuItem)sender).Tag;
            showConsole();
            inputTxt.Focus();
        }

        private void resetMenuItem_Click(object sender, EventArgs e)
        {
            global.currentRouter.resetRouter();
            showConsole();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.consoleTxt = new System.Windows.Forms.TextBox();
            this.inputTxt = new System.Windows.Forms.TextBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.deviceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.routerAMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.routerBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.routerCMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceMenu,
            this.resetMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(684, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // deviceMenu
            // 
            this.deviceMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.routerAMenuItem,
            this.routerBMenuItem,
            this.routerCMenuItem,
            this.switchMenuItem});
            this.deviceMenu.Name = "deviceMenu";
            this.deviceMenu.Text = "Device";
            // 
            // routerAMenuItem
            // 
            this.routerAMenuItem.Name = "routerAMenuItem";
            this.routerAMenuItem.Text = "Router A";
            this.routerAMenuItem.Click += new System.EventHandler(this.deviceMenuItem_Click);
            // 
            // routerBMenuItem
            // 
            this.routerBMenuItem.Name = "routerBMenuItem";
            this.routerBMenuItem.Text = "Router B";
            this.routerBMenuItem.Click += new System.EventHandler(this.deviceMenuItem_Click);
            // 
            // routerCMenuItem
            // 
            this.routerCMenuItem.Name = "routerCMenuItem";
            this.routerCMenuItem.Text = "Router C";
            this.routerCMenuItem.Click += new System.EventHandler(this.deviceMenuItem_Click);
            // 
            // switchMenuItem
            // 
            this.switchMenuItem.Name = "switchMenuItem";
            this.switchMenuItem.Text = "Switch";
            this.switchMenuItem.Click += new System.EventHandler(this.deviceMenuItem_Click);
            // 
            // resetMenuItem
            // 
            this.resetMenuItem.Name = "resetMenuItem";
            this.resetMenuItem.Text = "Reset";
            this.resetMenuItem.Click += new System.EventHandler(this.resetMenuItem_Click);
            // 
            // consoleTxt
            // 
            this.consoleTxt.BackColor = System.Drawing.Color.Black;
            this.consoleTxt.ForeColor = System.Drawing.Color.White;
            this.consoleTxt.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.consoleTxt.Location = new System.Drawing.Point(12, 30);
            this.consoleTxt.Multiline = true;
            this.consoleTxt.Name = "consoleTxt";
            this.consoleTxt.ReadOnly = true;
            this.consoleTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.consoleTxt.Size = new System.Drawing.Size(660, 460);
            this.consoleTxt.TabIndex = 1;
            this.consoleTxt.TabStop = false;
            // 
            // inputTxt
            // 
            this.inputTxt.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.inputTxt.Location = new System.Drawing.Point(12, 496);
            this.inputTxt.Name = "inputTxt";
            this.inputTxt.Size = new System.Drawing.Size(660, 22);
            this.inputTxt.TabIndex = 0;
            this.inputTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.inputTxt_KeyDown);
            // 
            // mainFrm
            // 
            this.ClientSize = new System.Drawing.Size(684, 530);
            this.Controls.Add(this.inputTxt);
            this.Controls.Add(this.consoleTxt);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "mainFrm";
            this.Text = "NetChallenge2014";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
