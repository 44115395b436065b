/*
 * Data record for one command: integer parent group and device, a tree node, a name, a parameter
 * count and a parameter list.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace Connect_configurator
{
    class Command
    {
        public int parrentGroup;
        public int parrentDevice;
        public bool visible = true;
        public TreeNode nodeComm;
        public string commandName;
        public int paramsNumber;
        public List<string> parameters = new List<string>();
    };
}
