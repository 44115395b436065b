/*
 * Plain data holder whose settings are all kept as strings, alongside the int fields parrentGroup
 * and parrentDevice and a WinForms TreeNode.
 */
using System.Windows.Forms;

namespace Connect_configurator
{
    class Variable
    {
        public string Name;
        public string Digit;
        public string PGN;
        public string StartBit;
        public string Bits;
        public string Timeout;
        public int parrentGroup;
        public int parrentDevice;
        public TreeNode nodeVar;
        public bool visible = true;
    }
}
