using System.Windows.Forms;
using System.Collections.Generic;

namespace Connect_configurator
{
    /// <summary>
    /// One device parameter; for a parameter with variants, Value and Default hold the index of
    /// the chosen variant.
    /// </summary>
    class Parametr
    {
        public string ID;
        public string Name;
        public string Description;
        public string Default;
        public string Digit;
        public string LowLevel;
        public string HighLevel;
        public string Value;
        public List<string> variants = new List<string>();
        public bool selected;
        public bool visible = true;
        public int parrentGroup;
        public int parrentDevice;

        public TreeNode nodeMain;
    }
}
