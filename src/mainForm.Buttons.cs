/*
 * Handles the main window's buttons and walks its two TreeViews, tvMainTree and tvVariables, for
 * the configurator's serial-port device setup. The button handlers select or clear parameters,
 * remove devices, flash firmware, search and fold the trees, switch between parameter and address
 * mode, and start request or send exchanges through dataExchange. The recursive helpers share form
 * fields: deletenode carries a match out of a search so it can be removed, activesecretnode holds
 * a node found by path, and globalmessage collects setparam/getparam commands. sendToPort writes
 * one command, waits, reads the reply and passes it to serialPortInputParser.
 */
namespace Connect_configurator {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class mainForm : Form {

        /// <summary>
        /// Toggles the selection of every parameter except ID "0200", which is the parameter whose
        /// setparam shows the new-address message. paramschecked holds the state the last click
        /// set, so a click selects all when it is false and clears all when it is true.
        /// </summary>
        void pbselectall_Click(object sender, EventArgs e) {
            if (paramschecked == false) {
                // The counter is reset only on the selecting click. The clearing click leaves it
                // as it is.
                paramscount = 0;
            }
            foreach (Parametr temp in AllParametrs) {
                if (temp.ID != "0200") {
                    if (paramschecked == false) {
                        temp.selected = true;
                        // The tree checkbox is set along with the selected field so the tree and
                        // the Parametr list agree.
                        temp.nodeMain.Checked = true;
                    } else {
                        temp.selected = false;
                        temp.nodeMain.Checked = false;
                    }
                }
            }
            // Flipped after the loop so the next click does the opposite.
            paramschecked = !paramschecked;
        }

        /// <summary>
        /// Resets the window to its empty state: both trees and all five collections are emptied,
        /// and the dynamically placed editors (address, six parameter rows, command fields) are
        /// taken off paneltabControl.
        /// </summary>
        void pbclearall_Click(object sender, EventArgs e) {
            tvMainTree.Nodes.Clear();
            tvVariables.Nodes.Clear();
            AllDevices.Clear();
            AllGroups.Clear();
            AllParametrs.Clear();
            AllVariables.Clear();
            AllCommands.Clear();
            setPassiveFormState();
            // These lines run after setPassiveFormState, so they override whatever it set for the
            // Request and Send buttons.
            pbRequest.Enabled = true;
            pbSend.Enabled = true;
            pbRequest.Image = this.RequestBlue;
            pbSend.Image = this.SendBlue;
            paneltabControl.Controls.Remove(this.labelAddress);
            paneltabControl.Controls.Remove(this.textBoxAddress);
            paneltabControl.Controls.Remove(this.labelParam1);
            paneltabControl.Controls.Remove(this.checkBoxParam1);
            paneltabControl.Controls.Remove(this.textBoxParam1);
            paneltabControl.Controls.Remove(this.comboBoxParam1);
            paneltabControl.Controls.Remove(this.labelParam2);
            paneltabControl.Controls.Remove(this.checkBoxParam2);
            paneltabControl.Controls.Remove(this.textBoxParam2);
            paneltabControl.Controls.Remove(this.comboBoxParam2);
            paneltabControl.Controls.Remove(this.labelParam3);
            paneltabControl.Controls.Remove(this.checkBoxParam3);
            paneltabControl.Controls.Remove(this.textBoxParam3);
            paneltabControl.Controls.Remove(this.comboBoxParam3);
            paneltabControl.Controls.Remove(this.labelParam4);
            paneltabControl.Controls.Remove(this.checkBoxParam4);
            paneltabControl.Controls.Remove(this.textBoxParam4);
            paneltabControl.Controls.Remove(this.comboBoxParam4);
            paneltabControl.Controls.Remove(this.labelParam5);
            paneltabControl.Controls.Remove(this.checkBoxParam5);
            paneltabControl.Controls.Remove(this.textBoxParam5);
            paneltabControl.Controls.Remove(this.comboBoxParam5);
            paneltabControl.Controls.Remove(this.labelParam6);
            paneltabControl.Controls.Remove(this.checkBoxParam6);
            paneltabControl.Controls.Remove(this.textBoxParam6);
            paneltabControl.Controls.Remove(this.comboBoxParam6);
            paneltabControl.Controls.Remove(this.labelCommandHeader);
            paneltabControl.Controls.Remove(this.labelCommandHeader2);
            paneltabControl.Controls.Remove(this.labelCommand1);
            paneltabControl.Controls.Remove(this.labelCommand2);
            paneltabControl.Controls.Remove(this.textBoxCommand1);
            paneltabControl.Controls.Remove(this.textBoxCommand2);
            labeltunes.Visible = true;
        }

        /// <summary>
        /// Calls deletedevicefromtrees with the current index for each checked device, then
        /// rebuilds the trees from scratch.
        /// </summary>
        void pbDevremove_Click(object sender, EventArgs e) {
            for (int i = 0; i < AllDevices.Count; i++) {
                if (AllDevices[i].nodeMain.Checked == true) {
                    deletedevicefromtrees(i);
                }
            }
            createTrees();
            // A null TopNode after the rebuild means the main tree shows nothing, so the form
            // drops to its passive state.
            if (tvMainTree.TopNode == null) {
                setPassiveFormState();
            }
        }

        void pbBoot_Click(object sender, EventArgs e) {
            // Firmware goes to exactly one checked device. checkedindex holds its index only when
            // checkedcount is 1.
            int checkedcount = 0, checkedindex = -1;
            for (int i = 0; i < AllDevices.Count; i++) {
                if (AllDevices[i].nodeMain.Checked == true) {
                    checkedcount++;
                    checkedindex = i;
                }
            }
            if (checkedcount == 0) {
                MessageBox.Show(mbSelectDevice);
            } else {
                if (checkedcount > 1) {
                    MessageBox.Show(mbSelectDevice2);
                } else {
                    try {
                        string address = AllDevices[checkedindex].addressHEX;
                        // Both the Russian and the English "not set" placeholders mean the device
                        // has no address to send the firmware to.
                        if (address == "не задано" || address == "not set") {
                            MessageBox.Show(mbNoAddress);
                            return;
                        }
                        string tempfile = null;
                        OpenFileDialog op = new OpenFileDialog();
                        op.Title = winOpenFile2;
                        op.Filter = winOpenFileFilter2;
                        if (op.ShowDialog() == DialogResult.OK) {
                            tempfile = op.FileName;
                        } else {
                            MessageBox.Show(mbNoFirmWare);
                            return;
                        }
                        MessageBox.Show(mbBootStart);
                        // Asks the device for its boot status. The reply is read after a fixed 1 s
                        // wait, and ReadExisting returns only what has arrived by then.
                        serialPort1.WriteLine("$$" + address + ";TPASS: " + tbPassword.Text + ";bootstatus;\r");
                        tbComResult.Text = "$$" + address + ";TPASS: " + tbPassword.Text + ";bootstatus;\r\n" + tbComResult.Text;
                        System.Threading.Thread.Sleep(1000);
                        string response = serialPort1.ReadExisting();
                        tbComResult.Text = response + tbComResult.Text;
                        // flerase stays true unless the erase step replies with ERR. So the upload
                        // runs for any status reply, except when an erase failed and the status
                        // reply also lacks EMPTY.
                        bool flerase = true;
                        if (response.Contains("FULL")) {
                            serialPort1.WriteLine("$$" + address + ";TPASS: " + tbPassword.Text + ";booterase;\r");
                            tbComResult.Text = "$$" + address + ";TPASS: " + tbPassword.Text + ";booterase;\r\n" + tbComResult.Text;
                            System.Threading.Thread.Sleep(2000);
                            string eraseresponse = serialPort1.ReadExisting();
                            tbComResult.Text = eraseresponse + tbComResult.Text;
                            if (eraseresponse.Contains("ERR")) {
                                flerase = false;
                                MessageBox.Show(mbBootError + eraseresponse);
                            }
                        }
                        if ((response.Contains("EMPTY")) || (flerase)) {
                            // The whole file is turned into one uppercase hex string, two
                            // characters per byte.
                            byte[] binbyte = File.ReadAllBytes(tempfile);
                            string by = "";
                            for (int i = 0; i < binbyte.Length; i++) {
                                // Each byte is padded to 8 bits and split into two nibbles.
                                // Example: 58 gives "00111010", which becomes "0011" and "1010",
                                // then "3" and "A", so the result is "3A".
                                string bits = Convert.ToString(binbyte[i], 2);
                                while (bits.Length < 8) {
                                    bits = "0" + bits;
                                }
                                string highbits = bits.Substring(0, 4);
                                string lowbits = bits.Substring(4);

                                string highhex = Convert.ToString(Convert.ToInt32(highbits, 2), 16).ToUpper();
                                string lowhex = Convert.ToString(Convert.ToInt32(lowbits, 2), 16).ToUpper();
                                by = by + highhex + lowhex;
                            }
                            // A file shorter than one packet is padded with 'F' up to 512 hex
                            // characters, which is 256 bytes of 0xFF.
                            if (by.Length < 512) {
                                by = by.PadRight(512, 'F');
                            }
                            int length = by.Length;
                            progressBar1.Value = 0;
                            // The percent each packet adds is 100 * 512 / length. Example: a
                            // 2048-character string gives 25 per packet over four packets.
                            double procentpacket = 51200 / Convert.ToDouble(length);
                            double procentsum = 0;
                            bool breakbool = false;
                            int countpacket = 0;
                            while (breakbool == false) {
                                // Every packet carries exactly the first 512 hex characters (256
                                // bytes) of what remains to be sent.
                                string fpacket = by.Substring(0, 512);
                                // The packet counter, not a byte offset, is written as 32 bits and
                                // then as 8 hex digits. Example: packet 10 gives "0000000A".
                                string dwadress = Convert.ToString(countpacket, 2);
                                while (dwadress.Length < 32) {
                                    dwadress = "0" + dwadress;
                                }
                                string bits0 = dwadress.Substring(0, 4);
                                string bits1 = dwadress.Substring(4, 4);
                                string bits2 = dwadress.Substring(8, 4);
                                string bits3 = dwadress.Substring(12, 4);
                                string bits4 = dwadress.Substring(16, 4);
                                string bits5 = dwadress.Substring(20, 4);
                                string bits6 = dwadress.Substring(24, 4);
                                string bits7 = dwadress.Substring(28);

                                string hex0 = Convert.ToString(Convert.ToInt32(bits0, 2), 16).ToUpper();
                                string hex1 = Convert.ToString(Convert.ToInt32(bits1, 2), 16).ToUpper();
                                string hex2 = Convert.ToString(Convert.ToInt32(bits2, 2), 16).ToUpper();
                                string hex3 = Convert.ToString(Convert.ToInt32(bits3, 2), 16).ToUpper();
                                string hex4 = Convert.ToString(Convert.ToInt32(bits4, 2), 16).ToUpper();
                                string hex5 = Convert.ToString(Convert.ToInt32(bits5, 2), 16).ToUpper();
                                string hex6 = Convert.ToString(Convert.ToInt32(bits6, 2), 16).ToUpper();
                                string hex7 = Convert.ToString(Convert.ToInt32(bits7, 2), 16).ToUpper();

                                string packetaddr = hex0 + hex1 + hex2 + hex3 + hex4 + hex5 + hex6 + hex7;
                                string forcrc = packetaddr + fpacket;
                                // The CRC runs over the ASCII codes of the hex text (address plus
                                // data), not over the raw file bytes.
                                int remaining = forcrc.Length;
                                // CRC calculate
                                ushort crcaccum = 0xFFFF;
                                while (remaining > 0) {
                                    // Convert.ToByte(char) gives the character code. Hex digits
                                    // are ASCII, so each one fits in a byte.
                                    byte ch = Convert.ToByte(forcrc[forcrc.Length - remaining]);
                                    crcaccum = (ushort)(crcaccum ^ (ch << 8));
                                    for (byte i1 = 0; i1 < 8; i1++) {
                                        if ((crcaccum & 0x8000) != 0x8000) {
                                            crcaccum = (ushort)(crcaccum << 1);
                                        } else {
                                            crcaccum = (ushort)((crcaccum << 1) ^ 0x1021);
                                        }
                                    }
                                    remaining--;
                                }
                                // Transform to 4x DW
                                string crcbits = Convert.ToString(crcaccum, 2);
                                while (crcbits.Length < 16) {
                                    crcbits = "0" + crcbits;
                                }
                                string crcbits0 = crcbits.Substring(0, 4);
                                string crcbits1 = crcbits.Substring(4, 4);
                                string crcbits2 = crcbits.Substring(8, 4);
                                string crcbits3 = crcbits.Substring(12, 4);

                                string crchex0 = Convert.ToString(Convert.ToInt32(crcbits0, 2), 16).ToUpper();
                                string crchex1 = Convert.ToString(Convert.ToInt32(crcbits1, 2), 16).ToUpper();
                                string crchex2 = Convert.ToString(Convert.ToInt32(crcbits2, 2), 16).ToUpper();
                                string crchex3 = Convert.ToString(Convert.ToInt32(crcbits3, 2), 16).ToUpper();
                                string crcpost = crchex0 + crchex1 + crchex2 + crchex3;
                                // The finished packet is 8 address characters, then 512 data
                                // characters, then 4 CRC characters, 524 in all.
                                string pac = forcrc + crcpost;
                                response = "";
                                // Input is discarded so that stale bytes are not taken as this
                                // packet's reply.
                                serialPort1.DiscardInBuffer();
                                serialPort1.WriteLine("$$" + address + ";TPASS: " + tbPassword.Text + ";bootwrite " + pac + ";\r");

                                // The port is polled every 500 ms, up to 20 times (about 10 s).
                                // Polling stops at the first non-empty read, and only that chunk
                                // is examined.
                                for (int c = 0; c < 20/*Если устройство тормозит, нужно увеличить количество циклов*/; c++) {
                                    System.Threading.Thread.Sleep(500);
                                    response = serialPort1.ReadExisting();
                                    if (response != "") {
                                        break;
                                    }
                                }
                                tbComResult.Text = response + tbComResult.Text;
                                // A reply with ERR, or no reply at all, stops the loop. The
                                // message for no reply includes the number of the packet that went
                                // unanswered.
                                if (response.Contains("ERR")) {
                                    MessageBox.Show(mbBootError2 + response);
                                    breakbool = true;
                                } else {
                                    if (response == "") {
                                        MessageBox.Show(mbBootError3 + countpacket + mbBootError4);
                                        breakbool = true;
                                    }
                                }
                                // The total is clamped because padding the last packet can push it
                                // past 100. Example: length 1000 gives 51.2 per packet, two
                                // packets give 102.4, and this is cut to 100.
                                procentsum += procentpacket;
                                if (procentsum > 100) {
                                    procentsum = 100;
                                }
                                progressBar1.Value = Convert.ToInt32(procentsum);
                                countpacket++;
                                // The sent packet is dropped and a short remainder is padded with
                                // 'F'. The loop ends after a packet that used up everything left.
                                if (by.Length > 512) {
                                    by = by.Substring(512);
                                    if (by.Length < 512) {
                                        by = by.PadRight(512, 'F');
                                    }
                                } else {
                                    breakbool = true;
                                }
                            }
                            // response holds the last packet's reply, so success is reported only
                            // when the final write was answered without ERR.
                            if (!response.Contains("ERR") && response != "") {
                                MessageBox.Show(mbBootFinish);
                            }
                        }
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Collapses the tree, then expands the ancestors of every node whose text contains the
        /// search text. The match is case-sensitive. An empty search matches every node, so the
        /// whole tree opens.
        /// </summary>
        void pbsearchMain_Click(object sender, EventArgs e) {
            string search = tbsearchMain.Text;
            tvMainTree.CollapseAll();
            TreeNodeCollection tnc = tvMainTree.Nodes;
            foreach (TreeNode n in tnc) {
                ExpandMatchesRecursive(search, n);
            }
        }

        void pbsearchVar_Click(object sender, EventArgs e) {
            string search = tbsearchVar.Text;
            tvVariables.CollapseAll();
            TreeNodeCollection tnc = tvVariables.Nodes;
            foreach (TreeNode n in tnc) {
                ExpandMatchesRecursive(search, n);
            }
        }

        /// <summary>
        /// A matching node gets every ancestor expanded up to its root, but the node itself is not
        /// expanded. Recursion continues into all children, whether or not the node matched.
        /// </summary>
        private void ExpandMatchesRecursive(string search, TreeNode tn) {
            if (tn.Text.Contains(search)) {
                TreeNode tempnode = tn;
                while (true) {
                    if (tempnode.Parent != null) {
                        tempnode.Parent.Expand();
                        tempnode = tempnode.Parent;
                    } else {
                        break;
                    }
                }
            }
            foreach (TreeNode trr in tn.Nodes) {
                ExpandMatchesRecursive(search, trr);
            }
        }

        /// <summary>
        /// Clears only the main-tree search box and does not collapse the tree.
        /// </summary>
        void pbclear2_Click(object sender, EventArgs e) {
            tbsearchMain.Clear();
        }

        void pbclearsearch1_Click(object sender, EventArgs e) {
            tbsearchVar.Clear();
        }

        /// <summary>
        /// tvVariablesOpen records what this button did last, not the tree's real state. After a
        /// search, the first click may repeat what is already shown.
        /// </summary>
        void pbopenclose1_Click(object sender, EventArgs e) {
            if (tvVariablesOpen) {
                tvVariables.CollapseAll();
                tvVariablesOpen = false;
            } else {
                tvVariables.ExpandAll();
                tvVariablesOpen = true;
            }
        }

        void pbopenclose2_Click(object sender, EventArgs e) {
            if (tvMainOpen) {
                tvMainTree.CollapseAll();
                tvMainOpen = false;
            } else {
                tvMainTree.ExpandAll();
                tvMainOpen = true;
            }
        }

        /// <summary>
        /// Opens the terminal as an owned window in the current language on the first click, and
        /// closes and disposes it on the next.
        /// </summary>
        void pbTerminal_Click(object sender, EventArgs e) {
            if (terminalWindow == false) {
                Form_T = new Form_Terminal(currentlang);
                Form_T.Owner = this;
                Form_T.Show();
                terminalWindow = true;
            } else {
                Form_T.Close();
                Form_T.Dispose();
                terminalWindow = false;
            }
        }
        
        /// <summary>
        /// The radio button is set before dataExchange runs. sendToPort reads radioButtonsend to
        /// choose its wait time.
        /// </summary>
        void pbRequest_Click(object sender, EventArgs e) {
            radioButtonrequest.Checked = true;
            dataExchange(sender, e);
        }

        void pbSend_Click(object sender, EventArgs e) {
            // A pending edit in the address box is committed first, so the duplicate check sees
            // the new address.
            if (textBoxAddress.Visible) {
                textBoxAddress_Leave(sender, e);
            }
            if (!DublicateAddress()) {
               radioButtonsend.Checked = true;
               dataExchange(sender, e);
            } else {
               MessageBox.Show(mbSendError);
            }
        }

        /// <summary>
        /// Switches between parameter mode and address mode. On leaving address mode, if any device
        /// has a pending new address, the user is asked once whether to save the addresses.
        /// </summary>
        void pbAP_Click(object sender, EventArgs e) {
            if (AddrParam) {
                bool leaveAddressMode = true;
                foreach (Device d in AllDevices) {
                    if (d.newDeviceAddress != null) {
                        DialogResult result = MessageBox.Show(mbAddressSave, mbTitleWarning, MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes) {
                            if (!DublicateAddress()) {
                               // pbSend_Click runs its own duplicate check before it sends. The
                               // pending addresses are then made current.
                               pbSend_Click(sender, e);
                               foreach (Device d1 in AllDevices) {
                                    if (d1.newDeviceAddress != null) {
                                        d1.deviceAddress = d1.newDeviceAddress;
                                        d1.newDeviceAddress = null;
                                        // addressHEX rules: a placeholder is kept as it is. A
                                        // single character gets a leading zero, so "5" becomes
                                        // "05". Text starting with '0' is taken as already hex.
                                        // Anything else goes through dectohex.
                                        if (d1.deviceAddress == "не задано" || d1.deviceAddress == "not set") {
                                            d1.addressHEX = d1.deviceAddress;
                                        } else {
                                            if (d1.deviceAddress.Length == 1) {
                                                d1.addressHEX = "0" + d1.deviceAddress;
                                            } else {
                                                if (d1.deviceAddress[0] == '0') {
                                                    d1.addressHEX = d1.deviceAddress;
                                                } else {
                                                    d1.addressHEX = dectohex(d1.deviceAddress);
                                                }
                                            }
                                        }
                                    }
                                }
                            } else {
                                MessageBox.Show(mbAddressSaveError);
                                // A duplicate keeps the form in address mode so the user can
                                // correct the addresses.
                                leaveAddressMode = false;
                            }
                        } else {
                            // Declining discards every pending address, not just the first one
                            // found.
                            foreach (Device dev in AllDevices) {
                                dev.newDeviceAddress = null;
                            }
                        }
                        // The question is asked once, however many devices have pending addresses.
                        break;
                    }
                }
                if (leaveAddressMode) {
                    AddrParam = false;
                    pbAP.Image = this.ParamBlue;
                    createTrees();
                    pbRequest.Enabled = true;
                }
            } else {
                // In address mode the address tree is shown and Request is disabled. Leaving the
                // mode rebuilds the parameter tree and turns Request back on.
                AddrParam = true;
                pbAP.Image = this.AddressBlue;
                createTreesAddr();
                pbRequest.Enabled = false;
            }
        }

        /// <summary>
        /// Accepting re-enables Send and commits the address box through the same handler that runs
        /// when the box loses focus.
        /// </summary>
        void pbAccept_Click(object sender, EventArgs e) {
            pbSend.Enabled = true;
            pbSend.Image = this.SendBlue;
            textBoxAddress_Leave(sender, e);
        }

        /// <summary>
        /// Removes every node with one of the fixed captions matched in SearchRecursive. Each pass
        /// removes the match it finds, deletenode is reset, and the loop ends on the first pass
        /// that finds nothing.
        /// </summary>
        private void DeleteNode(TreeView treeview, string search) {
            deletenode = null;
            while (true) {
                CallRecursive(treeview, search);
                if (deletenode != null) {
                    deletenode = null;
                } else {
                    break;
                }
            }
        }

        /// <summary>
        /// Searches each root's subtree and removes the node left in deletenode after that root.
        /// </summary>
        private void CallRecursive(TreeView treeView, string search) {
            TreeNodeCollection tnc = treeView.Nodes;
            foreach (TreeNode n in tnc) {
                SearchRecursive(n, search);
                if (deletenode != null) {
                    try {
                        deletenode.Remove();
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The captions are compared exactly. Because each match overwrites deletenode, the last
        /// match in pre-order is the one removed.
        /// </summary>
        private void SearchRecursive(TreeNode treeNode, string search) {
            if (treeNode != null) {
                if (((treeNode.Text == "Переменные" || treeNode.Text == "Информация") || treeNode.Text == "Команды") || treeNode.Text == "Variables") {
                    deletenode = treeNode;
                }
            }
            foreach (TreeNode trr in treeNode.Nodes) {
                SearchRecursive(trr, search);
            }
        }

        /// <summary>
        /// Works like DeleteNode, but for the section captions matched in SearchRecursiveSection.
        /// </summary>
        private void DeleteSectionNode(TreeView treeview, string search) {
            deletenode = null;
            while (true) {
                CallRecursiveSection(treeview, search);
                if (deletenode != null) {
                    deletenode = null;
                } else {
                    break;
                }
            }
        }

        private void CallRecursiveSection(TreeView treeView, string search) {
            TreeNodeCollection tnc = treeView.Nodes;
            foreach (TreeNode n in tnc) {
                SearchRecursiveSection(n, search);
                if (deletenode != null) {
                    try {
                        deletenode.Remove();
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Matches section captions in both languages exactly. As in SearchRecursive, the last
        /// match in pre-order wins.
        /// </summary>
        private void SearchRecursiveSection(TreeNode treeNode, string search) {
            if (treeNode != null) {
                if (((((treeNode.Text == "Описание" || treeNode.Text == "Настройки") 
                    || treeNode.Text == "Settings") || treeNode.Text == "Команды") 
                    || treeNode.Text == "Внутренние_датчики") || treeNode.Text == "CAN_датчики") {
                    deletenode = treeNode;
                }
            }
            foreach (TreeNode trr in treeNode.Nodes) {
                SearchRecursiveSection(trr, search);
            }
        }

        /// <summary>
        /// Sets activesecretnode to the last node whose normalized FullPath equals path. If no node
        /// matches, activesecretnode keeps its previous value.
        /// </summary>
        private void searchnodebypath(TreeView tv, string path) {
            CallRecursivePath(tv, path);
        }

        private void CallRecursivePath(TreeView treeView, string path) {
            TreeNodeCollection tnc = treeView.Nodes;
            foreach (TreeNode n in tnc) {
                SearchRecursivePath(n, path);
            }
        }

        private void SearchRecursivePath(TreeNode treeNode, string path) {
            if (treeNode != null) {
                // Normalization removes " название:", "Параметр ", "Датчик " and every ';'.
                // Example: FullPath "A\Параметр B;" becomes "A\B".
                if ((((treeNode.FullPath.Replace(" название:", "")).Replace("Параметр ", "")).Replace("Датчик ", ""))
                    .Replace(";", "") == path) {
                    activesecretnode = treeNode;
                }
            }
            foreach (TreeNode trr in treeNode.Nodes) {
                SearchRecursivePath(trr, path);
            }
        }

        /// <summary>
        /// Replaces str with newstr in the text of every node in the tree. String.Replace throws if
        /// str is empty.
        /// </summary>
        private void ReplaceInNode(TreeView treeView, string str, string newstr) {
            TreeNodeCollection tnc = treeView.Nodes;
            foreach (TreeNode n in tnc) {
                ReplaceRecursive(n, str, newstr);
            }
        }

        private void ReplaceRecursive(TreeNode treeNode, string str, string newstr) {
            if (treeNode != null) {
                treeNode.Text = treeNode.Text.Replace(str, newstr);
            }
            foreach (TreeNode trr in treeNode.Nodes) {
                ReplaceRecursive(trr, str, newstr);
            }
        }

        /// <summary>
        /// Gives every node an icon chosen by caption substring. Nodes matching none of the
        /// captions keep their current ImageIndex.
        /// </summary>
        private void setimages(TreeView treeView) {
            TreeNodeCollection tnc = treeView.Nodes;
            foreach (TreeNode n in tnc) {
                SetImageRecursive(n);
            }
        }

        private void SetImageRecursive(TreeNode treeNode) {
            if (treeNode != null) {
                // The checks are tried in order and the first match wins. Example: a node
                // containing both "Группа" and "ID" gets 3, not 4.
                if (treeNode.Text.Contains("Описание")) {
                    treeNode.ImageIndex = 2;
                } else {
                   if ((treeNode.Text.Contains("Настройки") || treeNode.Text.Contains("Settings"))) {
                        treeNode.ImageIndex = 6;
                    } else {
                        if (treeNode.Text.Contains("_датчики")) {
                            treeNode.ImageIndex = 5;
                        } else {
                            if (treeNode.Text.Contains("Команды")) {
                                treeNode.ImageIndex = 1;
                            } else {
                                if (treeNode.Text.Contains("Группа")) {
                                    treeNode.ImageIndex = 3;
                                } else {
                                    if (treeNode.Text.Contains("ID")) {
                                        treeNode.ImageIndex = 4;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            foreach (TreeNode trr in treeNode.Nodes) {
                SetImageRecursive(trr);
            }
        }

        /// <summary>
        /// Adds one command to globalmessage for each checked node whose text contains "ID:". It
        /// reads activesecretnode, so searchnodebypath must have set it beforehand.
        /// </summary>
        private void AddParamMessageRecursive(TreeNode treeNode, string comand) {
            if (treeNode != null) {
                if (treeNode.Text.Contains("ID:")) {
                    if (treeNode.Checked == true) {
                        deviceflag = true;
                        string paramvalue = "";
                        int nn = treeNode.Text.IndexOf("ID:");
                        // The ID is the 4 characters after "ID:" and one more character. Example:
                        // "ID: 0201" gives "0201".
                        string positionparam = treeNode.Text.Substring(nn + 4, 4);
                        // If activesecretnode has one child or none, paramvalue stays empty.
                        if (activesecretnode.Nodes.Count > 1) {
                            if (activesecretnode.Nodes[1].Nodes.Count > 1) {
                                // When a "Варианты" list exists, the shown value is mapped back to
                                // its raw value. Example: shown "Off" matches the variant "1:
                                // Off;" because the text after ": " is "Off;", and the variant's
                                // first child, such as "0", is sent.
                                if (activesecretnode.Nodes[1].Nodes[1].Text != "Варианты") {
                                    paramvalue = treeNode.Nodes[0].Text;
                                } else {
                                    TreeNode temp1 = activesecretnode.Nodes[1].Nodes[1].Nodes[0];
                                    while (true) {
                                        string temp2 = temp1.Text.Substring(temp1.Text.IndexOf(":") + 2);
                                        if (treeNode.Nodes[0].Text + ";" == temp2) {
                                            paramvalue = temp1.Nodes[0].Text;
                                            break;
                                        } else {
                                            if (temp1.NextNode != null) {
                                                temp1 = temp1.NextNode;
                                            } else {
                                                break;
                                            }
                                        }
                                    }
                                }
                            } else {
                                paramvalue = treeNode.Nodes[0].Text;
                            }
                        }
                        if (comand == "setparam") {
                            // Every command ends with "\r" and is appended, so one pass builds a
                            // batch for every checked parameter.
                            globalmessage = globalmessage + "$$" + globaladdress + ";TPASS: " + tbPassword.Text + ";setparam " + positionparam + " " + paramvalue + ";\r";
                            if (positionparam == "0200") {
                                MessageBox.Show(mbNewAddress + globaladdress);
                            }
                        } else {
                            if (comand == "getparam") {
                                globalmessage = globalmessage + "$$" + globaladdress + ";TPASS: " + tbPassword.Text + ";getparam " + positionparam + ";\r";
                            }
                        }
                    }
                }
            }
            foreach (TreeNode trr in treeNode.Nodes) {
                AddParamMessageRecursive(trr, comand);
            }
        }

        /// <summary>
        /// Writes a received value into the node whose text contains param. If that node has a
        /// "Варианты" list, the raw value is first replaced by its variant caption.
        /// </summary>
        private void ShowReceivedValueRecursive(TreeNode treeNode, string param, string value, string address) {
            if (treeNode.Text.Contains(param)) {
                if (treeNode.Nodes.Count > 0) {
                    if (treeNode.Nodes.Count > 1) {
                        if (treeNode.Nodes[1].Nodes.Count == 2) {
                            if (treeNode.Nodes[1].Nodes[1].Text.Contains("Варианты")) {
                                foreach (TreeNode variantnode in treeNode.Nodes[1].Nodes[1].Nodes) {
                                    if (variantnode.Nodes[0].Text == value) {
                                        // The caption after ": " is taken without its last
                                        // character, the ';'. Example: raw "0" with the variant
                                        // "1: Off;" shows "Off".
                                        string varianttext = variantnode.Text.Substring(variantnode.Text.IndexOf(":") + 2);
                                        value = varianttext.Substring(0, varianttext.Length - 1);
                                    }
                                }
                            }
                        }
                    }
                    treeNode.Nodes[0].Text = value;
                    // The value is also copied into the main tree under each device whose text
                    // contains "Адрес: " or "Address: " followed by the address.
                    foreach (TreeNode devicenode in tvMainTree.Nodes) {
                        if (devicenode.Text.Contains("Адрес: " + address) || devicenode.Text.Contains("Address: " + address)) {
                            if (devicenode.Nodes[0] != null) {
                                SetParamValueRecursive(devicenode, param, value);
                            }
                        }
                    }
                }
            }
            // Children are visited with value as it stands after any variant translation above.
            foreach (TreeNode trr in treeNode.Nodes) {
                ShowReceivedValueRecursive(trr, param, value, address);
            }
        }

        /// <summary>
        /// Sets the first child of every node whose text contains param. Because this is a
        /// substring match, a shorter param also hits any longer text that contains it.
        /// </summary>
        private void SetParamValueRecursive(TreeNode treeNode, string param, string value) {
            if (treeNode.Text.Contains(param)) {
                if (treeNode.Nodes.Count > 0) {
                    treeNode.Nodes[0].Text = value;
                }
            }
            foreach (TreeNode trr in treeNode.Nodes) {
                SetParamValueRecursive(trr, param, value);
            }
        }

        /// <summary>
        /// Sends one command and handles its reply. For a command containing "setparam 0200", the
        /// characters at positions 1 and 2 are passed to serialPortInputParser as request; for any
        /// other command, request is empty.
        /// </summary>
        private void sendToPort(string comand) {
            string request = "";
            if (comand.Contains("setparam 0200")) {
                request = comand.Substring(1, 2);
            }
            // Both buffers are cleared so that the reply read below belongs only to this command.
            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();
            serialPort1.WriteLine(comand);
            tbComResult.Text = ">>>: " + comand + "\r\n" + tbComResult.Text;
            // The log copy replaces everything from "TPASS: " up to the next ';' with "***".
            LogFile.Save(">>>: " + Regex.Replace(comand, "TPASS: [^;]*", "TPASS: ***"));
            if (radioButtonsend.Checked == true) {
                // A send waits 600 ms and a request waits 400 ms before the first read.
                System.Threading.Thread.Sleep(600);
            } else {
                System.Threading.Thread.Sleep(400);
            }
            string response = serialPort1.ReadExisting();
            // One extra 2.4 s read is made if no '>' has arrived yet, or if the counts of '<' and
            // '>' differ. Example: "<a><b" has 2 '<' and 1 '>', so the code waits again.
            if (!response.Contains(">")) {
                System.Threading.Thread.Sleep(2400);
                response += serialPort1.ReadExisting();
            } else {
                if (new Regex("<").Matches(response).Count != new Regex(">").Matches(response).Count) {
                    System.Threading.Thread.Sleep(2400);
                    response += serialPort1.ReadExisting();
                }
            }
            tbComResult.Text = "<<<: " + response + tbComResult.Text;
            tbCommandResult.Text = response;
            // Only a reply containing '>' is parsed. Otherwise the reply is logged, the user is
            // warned with the command, and the input buffer is emptied.
            if (!response.Contains(">")) {
                LogFile.Save("Request answer is incorrect: " + response);
                MessageBox.Show(mbNoCorrectAnswer + comand);
                serialPort1.DiscardInBuffer();
            } else {
                LogFile.Save("<<< :" + response);
                serialPortInputParser(response, request);
            }
        }

        /// <summary>
        /// The tree area fills panelmain minus 277 px, and the two tree panels split it in halves.
        /// Example: width 1077 gives 800, so each panel is 400 wide, the second starting at x 400.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e) {
            panel2trees.Location = new Point(0, 0);
            panel2trees.Size = new Size(panelmain.Size.Width - 277, panelmain.Size.Height);
            paneltvVariables.Location = new Point(0, 0);
            paneltvVariables.Size = new Size(Convert.ToInt32(panel2trees.Size.Width * 0.5), panel2trees.Size.Height);
            paneltvMainTree.Location = new Point(Convert.ToInt32(panel2trees.Size.Width * 0.5), 0);
            paneltvMainTree.Size = new Size(Convert.ToInt32(panel2trees.Size.Width * 0.5), panel2trees.Size.Height);
        }

        /// <summary>
        /// Empties the serial log box that the handlers above prepend to.
        /// </summary>
        void pbClear_Click(object sender, EventArgs e) {
            tbComResult.Clear();
        }
    }
}
