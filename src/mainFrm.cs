/*
 * Lines typed into the console go through enterCommand, which writes them to the current device's
 * log, passes them to the node handler, refreshes the open challenges and redraws the console. The
 * current device is global.currentRouter. The device menu switches it, and each device keeps its
 * own node and console contents. The prompts, the node handlers and the challenge arrays all
 * depend on index order. The console is rebuilt in full from the device after every change rather
 * than appended to.
 */
using System;
using System.Windows.Forms;

/*
 * The main window: the console of the current device, the choice of device, the PC A1 and the challenge windows.
 * Each line entered is handed to the node class of Router.currentNode; nodes 0, 2 and 9 are handled here.
 * After each line the open challenge windows check their objectives.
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

        //the challenge windows, each created once, and their updateForm()
        internal Form[] challenges;
        private Action[] challengeUpdates;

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
        internal System.Windows.Forms.ToolStripMenuItem challengeMenu;
        private System.Windows.Forms.GroupBox a1Box;
        private System.Windows.Forms.Label a1IpLbl;
        private System.Windows.Forms.Label a1SubnetLbl;
        private System.Windows.Forms.Label a1GatewayLbl;
        internal System.Windows.Forms.TextBox a1IpTxt;
        internal System.Windows.Forms.TextBox a1SubnetTxt;
        internal System.Windows.Forms.TextBox a1GatewayTxt;
        internal System.Windows.Forms.Button a1SetBtn;
        internal System.Windows.Forms.Label a1StatusLbl;

        public mainFrm(globals globalVar)
        {
            // This must run first, because the rest of the constructor sets Tags on the menu items
            // and adds entries to challengeMenu, which are created here.
            InitializeComponent();
            global = globalVar;
            // The index is the node number. The nulls at 0, 2 and 9 are never called because
            // enterCommand handles those nodes itself. A new node needs an entry here and in
            // prompts at the same position, or the lookup goes out of range.
            nodeCommands = new Action<string>[] { null, new node1UserExec(global).command, null, new node3PrivExec(global).command,
                new node4Config(global).command, new node5ConfigLine(global).command, new node6ConfigIf(global).command,
                new node7ConfigRouter(global).command, new node8Switch(global).command, null, new node10SwitchPrivExec(global).command,
                new node11SwitchConfig(global).command, new node12SwitchConfigIf(global).command, new node13VlanDatabase(global).command,
                new node14SwitchConfigVlan(global).command };
            // The Tag carries the device, so the single deviceMenuItem_Click serves all four
            // items.
            routerAMenuItem.Tag = global.RouterA;
            routerBMenuItem.Tag = global.RouterB;
            routerCMenuItem.Tag = global.RouterC;
            switchMenuItem.Tag = global.Switch;
            challenge4 c4 = new challenge4(global);
            challenge5 c5 = new challenge5(global);
            challenge6 c6 = new challenge6(global);
            challenge7 c7 = new challenge7(global);
            challenge8 c8 = new challenge8(global);
            challenges = new Form[] { c4, c5, c6, c7, c8 };
            // This must match the order of challenges, because enterCommand pairs challenges[i]
            // with challengeUpdates[i].
            challengeUpdates = new Action[] { c4.updateForm, c5.updateForm, c6.updateForm, c7.updateForm, c8.updateForm };
            foreach (Form challenge in challenges)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(challenge.Text);
                item.Tag = challenge;
                item.Click += new System.EventHandler(this.challengeMenuItem_Click);
                challengeMenu.DropDownItems.Add(item);
                challenge.FormClosing += new FormClosingEventHandler(this.challenge_FormClosing);
            }
            showConsole();
        }

        private string prompt()
        {
            // For example, the Switch at node 10 gives "Switch#", while node 9 gives a bare
            // "Password:".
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
            // Input is masked only while a password is expected.
            inputTxt.UseSystemPasswordChar = (node == 2 || node == 9);
            // The prompt is added for display only. enterCommand records it in the log together
            // with the typed line, so it does not appear twice.
            consoleTxt.Text = global.currentRouter.consoleContents + prompt();
            // Moving the caret to the end scrolls the view to the newest output.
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
                // The Switch starts in its own user mode at 8, and the routers start at 1.
                device.currentNode = (device == global.Switch) ? 8 : 1;
            }
            else if (node == 2 || node == 9)
            {
                //the password is not echoed
                device.Update(prompt());
                // The comparison is exact and case-sensitive. A match moves 2 to 3 or 9 to 10, and
                // a miss moves back to 1 or 8, so each password node must sit between its user and
                // privileged nodes.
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
                // The line is echoed with the prompt of the mode it was typed in, before the
                // handler can change the node.
                device.Update(prompt() + commandEntered);
                //an empty line only gives a fresh prompt
                if (commandEntered != string.Empty)
                {
                    device.commandUpdater(commandEntered);
                    // The handler is chosen by the node read before the line was handled.
                    nodeCommands[node](commandEntered);
                }
            }
            // Hidden challenge windows are skipped and are not updated until they are visible.
            for (int i = 0; i < challenges.Length; i++)
            {
                if (challenges[i].Visible)
                    challengeUpdates[i]();
            }
            // Redrawing last makes the prompt show the node the handler left behind.
            showConsole();
        }

        internal void inputTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string commandEntered = inputTxt.Text;
                inputTxt.Clear();
                // This keeps the Enter key from reaching the TextBox itself.
                e.SuppressKeyPress = true;
                enterCommand(commandEntered);
            }
            else if (e.KeyCode == Keys.Space && inputTxt.Text == string.Empty && global.currentRouter.running)
            {
                //the rest of "show running-config"
                e.SuppressKeyPress = true;
                // The Space key is swallowed, so nothing is typed and the input stays empty.
                global.currentRouter.Update(global.currentRouter.getRunningConfig2());
                showConsole();
            }
        }

        private void deviceMenuItem_Click(object sender, EventArgs e)
        {
            // Switching devices keeps each device's node and log, so the console resumes where
            // that device left off.
            global.currentRouter = (Router)((ToolStripMenuItem)sender).Tag;
            showConsole();
            inputTxt.Focus();
        }

        private void resetMenuItem_Click(object sender, EventArgs e)
        {
            // Only the device shown in the console is reset.
            global.currentRouter.resetRouter();
            showConsole();
        }

        private void challengeMenuItem_Click(object sender, EventArgs e)
        {
            ((Form)((ToolStripMenuItem)sender).Tag).Show();
        }

        //closing a challenge window only hides it, so that its menu item opens it again
        private void challenge_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for any other reason, such as the application ending, are allowed to proceed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ((Form)sender).Hide();
            }
        }

        //sets the address, mask and default gateway of the PC A1; nothing is set when the address or mask is refused
        private void a1SetBtn_Click(object sender, EventArgs e)
        {
            int errorCode = global.A1.convertIpAddress(a1IpTxt.Text, a1SubnetTxt.Text);
            if (errorCode == 0)
            {
                // The gateway is stored as typed and is not checked as an address.
                global.A1.defaultGateway = a1GatewayTxt.Text;
                a1StatusLbl.Text = "A1 is set";
            }
            else if (errorCode == 1)
                a1StatusLbl.Text = "% Invalid IP address";
            else
                a1StatusLbl.Text = "% Invalid subnet mask";
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal does work
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the fixed menu handlers. The challenge items
        /// are added later by the constructor.
        /// </summary>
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
            this.challengeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.a1Box = new System.Windows.Forms.GroupBox();
            this.a1IpLbl = new System.Windows.Forms.Label();
            this.a1SubnetLbl = new System.Windows.Forms.Label();
            this.a1GatewayLbl = new System.Windows.Forms.Label();
            this.a1IpTxt = new System.Windows.Forms.TextBox();
            this.a1SubnetTxt = new System.Windows.Forms.TextBox();
            this.a1GatewayTxt = new System.Windows.Forms.TextBox();
            this.a1SetBtn = new System.Windows.Forms.Button();
            this.a1StatusLbl = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            this.a1Box.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceMenu,
            this.resetMenuItem,
            this.challengeMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(904, 24);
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
            // challengeMenu
            // 
            this.challengeMenu.Name = "challengeMenu";
            this.challengeMenu.Text = "Challenges";
            // 
            // a1Box
            // 
            this.a1Box.Controls.Add(this.a1IpLbl);
            this.a1Box.Controls.Add(this.a1IpTxt);
            this.a1Box.Controls.Add(this.a1SubnetLbl);
            this.a1Box.Controls.Add(this.a1SubnetTxt);
            this.a1Box.Controls.Add(this.a1GatewayLbl);
            this.a1Box.Controls.Add(this.a1GatewayTxt);
            this.a1Box.Controls.Add(this.a1SetBtn);
            this.a1Box.Controls.Add(this.a1StatusLbl);
            this.a1Box.Location = new System.Drawing.Point(684, 30);
            this.a1Box.Name = "a1Box";
            this.a1Box.Size = new System.Drawing.Size(208, 250);
            this.a1Box.TabIndex = 2;
            this.a1Box.TabStop = false;
            this.a1Box.Text = "PC A1";
            // 
            // a1IpLbl
            // 
            this.a1IpLbl.AutoSize = true;
            this.a1IpLbl.Location = new System.Drawing.Point(10, 24);
            this.a1IpLbl.Name = "a1IpLbl";
            this.a1IpLbl.Text = "IP Address";
            // 
            // a1IpTxt
            // 
            this.a1IpTxt.Location = new System.Drawing.Point(10, 44);
            this.a1IpTxt.Name = "a1IpTxt";
            this.a1IpTxt.Size = new System.Drawing.Size(188, 22);
            this.a1IpTxt.TabIndex = 0;
            // 
            // a1SubnetLbl
            // 
            this.a1SubnetLbl.AutoSize = true;
            this.a1SubnetLbl.Location = new System.Drawing.Point(10, 74);
            this.a1SubnetLbl.Name = "a1SubnetLbl";
            this.a1SubnetLbl.Text = "Subnet Mask";
            // 
            // a1SubnetTxt
            // 
            this.a1SubnetTxt.Location = new System.Drawing.Point(10, 94);
            this.a1SubnetTxt.Name = "a1SubnetTxt";
            this.a1SubnetTxt.Size = new System.Drawing.Size(188, 22);
            this.a1SubnetTxt.TabIndex = 1;
            // 
            // a1GatewayLbl
            // 
            this.a1GatewayLbl.AutoSize = true;
            this.a1GatewayLbl.Location = new System.Drawing.Point(10, 124);
            this.a1GatewayLbl.Name = "a1GatewayLbl";
            this.a1GatewayLbl.Text = "Default Gateway";
            // 
            // a1GatewayTxt
            // 
            this.a1GatewayTxt.Location = new System.Drawing.Point(10, 144);
            this.a1GatewayTxt.Name = "a1GatewayTxt";
            this.a1GatewayTxt.Size = new System.Drawing.Size(188, 22);
            this.a1GatewayTxt.TabIndex = 2;
            // 
            // a1SetBtn
            // 
            this.a1SetBtn.Location = new System.Drawing.Point(10, 178);
            this.a1SetBtn.Name = "a1SetBtn";
            this.a1SetBtn.Size = new System.Drawing.Size(75, 26);
            this.a1SetBtn.TabIndex = 3;
            this.a1SetBtn.Text = "Set";
            this.a1SetBtn.UseVisualStyleBackColor = true;
            this.a1SetBtn.Click += new System.EventHandler(this.a1SetBtn_Click);
            // 
            // a1StatusLbl
            // 
            this.a1StatusLbl.AutoSize = true;
            this.a1StatusLbl.Location = new System.Drawing.Point(10, 214);
            this.a1StatusLbl.Name = "a1StatusLbl";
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
            this.ClientSize = new System.Drawing.Size(904, 530);
            this.Controls.Add(this.a1Box);
            this.Controls.Add(this.inputTxt);
            this.Controls.Add(this.consoleTxt);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "mainFrm";
            this.Text = "NetChallenge2014";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.a1Box.ResumeLayout(false);
            this.a1Box.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
