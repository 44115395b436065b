using System;
using System.Windows.Forms;

namespace Connect_configurator
{
    /// <summary>
    /// Terminal window: any typed text goes to the bus through the owner's dataExchange, and the
    /// answer lands in the owner's exchange log (tbComResult), where sendToPort writes it.
    /// </summary>
    public class Form_Terminal : Form
    {
        private TextBox tbCommand = new TextBox();
        private Button btSend = new Button();

        public Form_Terminal(string lang)
        {
            if (lang == "eng" || lang == "pl") { Text = "Terminal"; btSend.Text = "Send"; }
            else if (lang == "ukr") { Text = "Термінал"; btSend.Text = "Відправити"; }
            else { Text = "Терминал"; btSend.Text = "Отправить"; }
            ClientSize = new System.Drawing.Size(420, 45);
            tbCommand.SetBounds(10, 12, 290, 20);
            btSend.SetBounds(310, 10, 100, 24);
            btSend.Click += new EventHandler(btSend_Click);
            AcceptButton = btSend;
            Controls.Add(tbCommand);
            Controls.Add(btSend);
            FormClosed += new FormClosedEventHandler(Form_Terminal_FormClosed);
        }

        void btSend_Click(object sender, EventArgs e)
        {
            mainForm owner = (mainForm)Owner;
            owner.AnyComandText = tbCommand.Text;
            owner.Anycomand = true;
            owner.dataExchange(sender, e);
            owner.Anycomand = false;
        }

        void Form_Terminal_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainForm.Setfalse();
        }
    }
}
