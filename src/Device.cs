/*
 * Data record for one device: text fields for name, addresses, description and firmware, plus two
 * tree nodes; new instances start visible.
 */
using System.Windows.Forms;

namespace Connect_configurator
{
    class Device
    {
        public string deviceName;
        public string deviceAddress;
        public string addressHEX;
        public string deviceDescription;
        public string deviceFirmware;
        public bool visible = true;

        public TreeNode nodeMain;
        public TreeNode nodeVar;
        public string newDeviceAddress;
    }
}
