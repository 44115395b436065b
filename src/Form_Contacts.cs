using System.Windows.Forms;

namespace Connect_configurator
{
    /// <summary>
    /// Contacts window opened from the (hidden) logo picture box.
    /// </summary>
    public class Form_Contacts : Form
    {
        public Form_Contacts()
        {
            Text = "Contacts";
        }
    }
}
