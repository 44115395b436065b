using System.Windows.Forms;

namespace Connect_configurator
{
    /// <summary>
    /// One group of a device: parrentDevice and parrentGroup are list indexes (-1 for a group
    /// directly under its device), and the group starts visible.
    /// </summary>
    class Group
    {
        public string Name;
        public string Description;
        public string Variable;
        public string Type;
        public int parrentGroup;
        public int parrentDevice;
        public bool visible = true;

        public TreeNode nodeMain;
        public TreeNode nodeVar;
    }
}
