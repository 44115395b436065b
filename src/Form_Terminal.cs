using System;
using System.Windows.Forms;

namespace Connect_configurator
{
    /// <summary>
    /// Terminal window: any typed text goes to the bus through the owner's dataExchange, and the
    /// owner's exchange log (tbComResult), where sendToPort writes the answer, is shown below it.
    /// </summary>
    public class Form_Terminal : Form
    {
        private TextBox tbCommand = new TextBox();
        private Button btSend = new Button();
        private TextBox tbLog = new TextBox();

        public Form_Terminal(string lang)
        {
            if (lang == "eng" || lang == "pl") { Text = "Terminal"; btSend.Text = "Send"; }
            else if (lang == "ukr") { Text = "Термінал"; btSend.Text = "Відправити"; }
            else { Text = "Терминал"; btSend.Text = "Отправить"; }
            ClientSize = new System.Drawing.Size(420, 245);
            tbCommand.SetBounds(10, 12, 290, 20);
            btSend.SetBounds(310, 10, 100, 24);
            tbLog.SetBounds(10, 45, 400, 190);
            tbLog.Multiline = true;
            tbLog.ReadOnly = true;
            tbLog.ScrollBars = ScrollBars.Vertical;
            btSend.Click += new EventHandler(btSend_Click);
            AcceptButton = btSend;
            Controls.Add(tbCommand);
            Controls.Add(btSend);
            Controls.Add(tbLog);
            FormClosed += new FormClosedEventHandler(Form_Terminal_FormClosed);
        }

        void btSend_Click(object sender, EventArgs e)
        {
            mainForm owner = (mainForm)Owner;
            owner.AnyComandText = tbCommand.Text;
            owner.Anycomand = true;
            owner.dataExchange(sender, e);
            owner.Anycomand = false;
            // Each sent frame ends in its own '\r' before the log's "\r\n"; Mono draws that lone
            // '\r' as a line of no height, so the lines after it overlap.
            tbLog.Text = owner.tbComResult.Text.Replace("\r\r\n", "\r\n");
        }

        void Form_Terminal_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainForm.Setfalse();
        }
    }
}
