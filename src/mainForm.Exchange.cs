/*
 * Drives the form's data exchange with bus devices and keeps its in-memory device model in step.
 * Outgoing traffic is built as text lines of the form prefix + hex address + ";TPASS: " + password
 * + ";" + command + ";\r", then handed to sendToPort. Incoming text is routed by
 * serialPortInputParser to parsers for passports, bus status and parameter values. Devices,
 * groups, parameters and variables are linked by integer indexes into AllDevices and AllGroups, so
 * devices are hidden rather than removed. A passport reply leads to loadlibfile, then
 * incertfileintree. DeviceAddressChange queues a new address that dataExchange later sends; the
 * language handlers swap every message string and flag image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Xml;
using System.IO;
namespace Connect_configurator
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Writes one Device element for every visible device, with its top-level groups nested
        /// inside; the caller owns the writer and any enclosing elements.
        /// </summary>
        void SaveDevices(XmlTextWriter textWriter)
        {
            for (int i = 0; i < AllDevices.Count; i++)
            {
                // Hidden devices are skipped, but i is still the device's index in AllDevices,
                // which is the value groups store in parrentDevice, so the links stay correct.
                if (AllDevices[i].visible == true)
                {
                    textWriter.WriteStartElement("Device");
                    textWriter.WriteAttributeString("Name", AllDevices[i].deviceName);
                    textWriter.WriteAttributeString("Address", AllDevices[i].deviceAddress);
                    textWriter.WriteAttributeString("Description", AllDevices[i].deviceDescription);
                    textWriter.WriteAttributeString("Firmware", AllDevices[i].deviceFirmware);
                    for (int j = 0; j < AllGroups.Count; j++)
                    {
                        // Only groups attached directly to this device (no parent group) are
                        // written at this level; deeper groups are reached through SaveGroup.
                        if (AllGroups[j].parrentDevice == i && AllGroups[j].parrentGroup == -1)
                        {
                            // The raw line break only makes the file easier to read; it is written
                            // outside the XML writer's own formatting.
                            textWriter.WriteRaw("\r\n");
                            textWriter.WriteStartElement("Group");
                            textWriter.WriteAttributeString("Name", AllGroups[j].Name);
                            if (AllGroups[j].Description != null)
                            {
                                textWriter.WriteAttributeString("Description", AllGroups[j].Description);
                            }
                            // The Variable attribute is written for every group: a missing
                            // variable is saved as placeholder text, English only when currentlang
                            // is "eng" and Russian for any other language, Ukrainian included.
                            if (AllGroups[j].Variable != null)
                            {
                                textWriter.WriteAttributeString("Variable", AllGroups[j].Variable);
                            }
                            else
                            {
                                if (currentlang == "eng")
                                {
                                    textWriter.WriteAttributeString("Variable", "not assigned");
                                }
                                else
                                {
                                    textWriter.WriteAttributeString("Variable", "не установлено");
                                }
                                
                            }
                            // Description and Type are left out entirely when null, unlike
                            // Variable.
                            if (AllGroups[j].Type != null)
                            {
                                textWriter.WriteAttributeString("Type", AllGroups[j].Type);
                            }
                            // Every group, parameter, variable and command is passed with the
                            // top-level group index j; which of them get written under this group
                            // is decided inside SaveGroup, SaveParametr, SaveVariable and
                            // SaveCommand.
                            for (int k = 0; k < AllGroups.Count; k++)
                            {
                                SaveGroup(textWriter, AllGroups[k], k, j);
                            }
                            foreach (Parametr par in AllParametrs)
                            {
                                SaveParametr(textWriter, par, j);
                            }
                            foreach (Variable var in AllVariables)
                            {
                                SaveVariable(textWriter, var, j);
                            }
                            foreach (Command comm in AllCommands)
                            {
                                SaveCommand(textWriter, comm, j);
                            }
                            textWriter.WriteEndElement();
                        }
                    }
                    // Closes the Device element only after all of its groups have been closed, so
                    // the nesting stays balanced.
                    textWriter.WriteEndElement();
                    textWriter.WriteRaw("\r\n");
                }
            }
        }
        /// <summary>
        /// Sends exactly one kind of traffic per call, chosen in this order: a free-text command,
        /// the command under the selected tree node, a passport scan, or the selected parameters.
        /// Nothing is sent if any device still has no address.
        /// </summary>
        public void dataExchange(Object sender, EventArgs e)
        {
            foreach(Device dev in AllDevices)
            {
                // The two literal placeholders mark an address that was never set; one such device
                // stops the whole exchange before the queues are touched.
                if (dev.deviceAddress == "не задано" | dev.deviceAddress == "not set")
                {
                    MessageBox.Show(mbCheckAddress1 + dev.deviceName + mbCheckaddress2);
                    return;
                }
            }
            // Both queues are emptied first so nothing left from an earlier call is sent again.
            sendParams.Clear();
            sendAddress.Clear();
            if (Anycomand == true)
            {
                // Free text gets only a carriage return, with no prefix, address or password.
                string message = AnyComandText + "\r";
                sendToPort(message);
            }
            else
            if (activenode != null && activenode.Parent != null && activenode.Parent.Text.Contains("Команды"))
            {
                // A command is sent only when the selected node's parent label contains "Команды";
                // the first command whose node is the selected one wins.
                foreach (Command comm in AllCommands)
                {
                    if (comm.nodeComm == activenode)
                    {
                        string commandmessage = "";
                        commandmessage = comm.commandName;
                        // Empty argument boxes are skipped, so "cmd" with "1" and an empty second
                        // box becomes "cmd 1" with no trailing space.
                        if (textBoxCommand1.Text != "")
                        {
                            commandmessage = commandmessage + " " + textBoxCommand1.Text;
                        }
                        if (textBoxCommand2.Text != "")
                        {
                            commandmessage = commandmessage + " " + textBoxCommand2.Text;
                        }

                        // The command goes to the hex address of the device that owns it, using
                        // the same framing as parameter messages.
                        commandmessage = prefix + AllDevices[comm.parrentDevice].addressHEX + ";TPASS: " + tbPassword.Text + ";" + commandmessage + ";" + "\r";
                        sendToPort(commandmessage);
                        break;
                    }
                }
            }
            else
            if (Getpassport == true)
            {
                // The passport request goes to the fixed address "FE" rather than to a device's
                // address. Getpassport is cleared so the scan is a one-shot request.
                string message = prefix + "FE;TPASS: " + tbPassword.Text + ";getpassport;\r";
                sendToPort(message);
                Getpassport = false;
            }
            else
            if (paramscount > 0)
                {
                    // In send mode, address writes (parameter 0200) are queued apart from all
                    // other writes, so they are sent after every other parameter. All of these
                    // messages carry the device's current addressHEX.
                    if (radioButtonsend.Checked)
                    {
                        foreach(Parametr par in AllParametrs)
                        {
                            if (par.selected)
                            {
                                if(par.ID == "0200")
                                {
                                    // A value still holding the "not set" placeholder is sent as
                                    // an empty value, giving "setparam ID ;".
                                    if (par.Value== "не задано" | par.Value == "not set")
                                    {
                                        sendAddress.Add(prefix + AllDevices[par.parrentDevice].addressHEX + ";TPASS: " + tbPassword.Text + ";setparam " + par.ID + " " + ";\r");
                                    }
                                    else
                                    {
                                        sendAddress.Add(prefix + AllDevices[par.parrentDevice].addressHEX + ";TPASS: " + tbPassword.Text + ";setparam " + par.ID + " " + par.Value + ";\r");
                                    }
                                    // Once the address write is queued, the pending address is
                                    // cleared so DublicateAddress no longer counts it.
                                    AllDevices[par.parrentDevice].newDeviceAddress = null;
                                }
                                else
                                {
                                    if (par.Value == "не задано" | par.Value == "not set")
                                    {
                                        sendParams.Add(prefix + AllDevices[par.parrentDevice].addressHEX + ";TPASS: " + tbPassword.Text + ";setparam " + par.ID + " " + ";\r");
                                    }
                                    else
                                    {
                                        sendParams.Add(prefix + AllDevices[par.parrentDevice].addressHEX + ";TPASS: " + tbPassword.Text + ";setparam " + par.ID + " " + par.Value + ";\r");
                                    }
                                }
                            }
                        }


                    }
                    else
                    if (radioButtonrequest.Checked)
                    {
                        // Request mode sends a getparam for every selected parameter; the replies
                        // arrive later through parsegetparam.
                        foreach (Parametr par in AllParametrs)
                        {
                            if (par.selected)
                            {
                                sendParams.Add(prefix + AllDevices[par.parrentDevice].addressHEX + ";TPASS: " + tbPassword.Text + ";getparam " + par.ID + ";\r");
                            }
                        }
                    }
                    else
                    {
                    }

                    // Each sent parameter advances the bar by 100 / paramscount; with paramscount
                    // 8 that is 12.5 per message. Address writes do not advance it.
                    progresbaradd = 100 / Convert.ToDouble(paramscount);
                    progressbar = 0;
                    progressBar1.Value = 0;
                    // Messages go out in batches of up to ParamsPortion joined lines per
                    // sendToPort call; with ParamsPortion 3, seven messages give batches of 3, 3
                    // and 1.
                    while (sendParams.Count > 0)
                    {
                        string message = "";
                        for(int j=0; j< ParamsPortion; j++)
                        {
                            if(j<sendParams.Count)
                            {
                                message = message + sendParams[j];
                            }
                            else
                            {
                                break;
                            }
                        }
                        sendToPort(message);
                        // After a batch is sent, the same number of entries is removed from the
                        // front, so the next batch starts where this one ended.
                        for (int j = 0; j < ParamsPortion; j++)
                        {
                            if (sendParams.Count > 0)
                            {
                                sendParams.RemoveAt(0);
                                progressbar += progresbaradd;
                                // The bar is capped at 100 for the case where more messages are
                                // queued than paramscount counted.
                                if (progressbar > 100)
                                {
                                    progressbar = 100;
                                }
                                progressBar1.Value = Convert.ToInt32(progressbar);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // Address writes are batched the same way, but they do not move the progress
                    // bar.
                    while (sendAddress.Count > 0)
                    {
                        string message = "";
                        for (int j = 0; j < ParamsPortion; j++)
                        {
                            if (j < sendAddress.Count)
                            {
                                message = message + sendAddress[j];
                            }
                            else
                            {
                                break;
                            }
                        }
                        sendToPort(message);
                        for (int j = 0; j < ParamsPortion; j++)
                        {
                            if (sendAddress.Count > 0)
                            {
                                sendAddress.RemoveAt(0);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // After all writes, one saveparam goes to each device that had at least one
                    // selected parameter; the break stops a second one for the same device.
                    if (radioButtonsend.Checked)
                    {
                        for (int device = 0; device < AllDevices.Count; device++)
                        {
                            foreach (Parametr par in AllParametrs)
                            {
                                if (par.selected && par.parrentDevice == device)
                                {
                                    string message = prefix + AllDevices[device].addressHEX + ";TPASS: " + tbPassword.Text + ";saveparam;\r";
                                    sendToPort(message);
                                    break;
                                }
                            }
                        }
                    }
                    // Selected address parameters are deselected so the same address change is not
                    // sent on the next exchange; other selections stay as they are.
                    foreach (Parametr par in AllParametrs)
                    {
                        
                        if (par.selected)
                        {
                            if(par.ID == "0200")
                            {
                                par.selected = false;
                            }
                        }
                    }
                    // Shown once every message has been handed to sendToPort, with no check of the
                    // replies.
                    MessageBox.Show(mbDataExchange);
                }
            
        }
        /// <summary>
        /// Turns a decimal string into upper-case hex padded to at least two digits: "10" gives "A"
        /// then "0A", and "255" gives "FF". If parsing fails, the error is shown and null is
        /// returned, because result is still unassigned.
        /// </summary>
        private string dectohex(string decvalue)
        {
            string result = null;
            try
            {
                result = Convert.ToString(Convert.ToInt32(decvalue), 16);
                result = result.ToUpper();
                if (result.Length == 1)
                {
                    result = "0" + result;
                }
                return result;
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
                return result;
            }
            

        }
        /// <summary>
        /// Turns a hex string into decimal text: "0A" gives "10". If parsing fails, the error is
        /// shown and null is returned.
        /// </summary>
        private string hextodec(string hexvalue)
        {
            string result = null;
            try
            {
                result = Convert.ToString(Convert.ToInt32(hexvalue,16));
                return result;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return result;
            }
            

        }
        /// <summary>
        /// Hides a device and its groups, parameters and variables instead of removing them, so the
        /// integer indexes that other items hold into AllDevices and AllGroups stay valid.
        /// </summary>
        private void deletedevicefromtrees(int deviceNum)
        {
            AllDevices[deviceNum].visible = false;
            foreach (Group gr in AllGroups)
            {
                if (gr.parrentDevice == deviceNum)
                {
                    gr.visible = false;
                }

            }
            foreach (Parametr par in AllParametrs)
            {
                if (par.parrentDevice == deviceNum)
                {
                    par.visible = false;
                }

            }
            foreach (Variable var in AllVariables)
            {
                if (var.parrentDevice == deviceNum)
                {
                    var.visible = false;
                }

            }
        }
        /// <summary>
        /// Returns the index of the first visible device whose name and address both match, or -1.
        /// A one-digit address also matches the form padded with '0' that incertfileintree stores.
        /// </summary>
        private int deviceexistintree(string address, string device)
        {
            int needdeleteindex = -1;
            for (int i = 0; i < AllDevices.Count; i++)
            {
                // Because hidden devices are skipped, a device hidden by deletedevicefromtrees is
                // never matched again.
                if (AllDevices[i].visible && AllDevices[i].deviceName == device && (AllDevices[i].deviceAddress == address || AllDevices[i].deviceAddress == "0" + address))
                {
                    needdeleteindex = i;
                    break;
                }
            }
            return needdeleteindex;
        }
        /// <summary>
        /// The library file is looked up in the "lib" folder of the program folder, whatever the
        /// current working directory.
        /// </summary>
        private void loadlibfile(string devicename,string firmware,string address)
        {
            // libmatch is 2 for a file whose path contains name_firmware, 1 if only the device
            // name was found, and 0 if neither was found.
            int libmatch = 0;
            string path = AppDomain.CurrentDomain.BaseDirectory;
            path += "\\lib";
            string[] filenames = Directory.GetFiles(path);
            string fileresult=null;
            // The first name_firmware match ends the search. A name-only match keeps looking,
            // since a later file may still match the firmware as well. Matching is by substring of
            // the full path.
            foreach (string file in filenames)
            {
                if (file.Contains(devicename + "_" + firmware))
                {
                    libmatch = 2;
                    fileresult = file;
                    break;
                }
                else
                {
                    if (file.Contains(devicename))
                    {
                        libmatch = 1;
                    }
                }
                    
            }
            // An exact library match loads the full device description; paramscount is reset so no
            // earlier pending changes remain counted.
            if(libmatch == 2)
            {
                incertfileintree(fileresult, address);
                paramscount=0;
            }
            else
            if (libmatch == 1)
            {
                // With only a name match, the user is warned and a bare device with no groups or
                // parameters is added under the reported name and address.
                MessageBox.Show(mbNeedBoot1+ devicename + mbNeedBoot2);
                try
                {
                    // Invoke is used when called from a thread other than the UI thread;
                    // Control.Invoke waits for the node to be added before returning.
                    if (tvMainTree.InvokeRequired || tvVariables.InvokeRequired)
                    {
                        if (currentlang == "eng")
                        {
                            tvMainTree.Invoke(new Action<TreeNode>(s => tvMainTree.Nodes.Add(s)), new TreeNode("Device " + devicename + " Address: " + address));
                            tvVariables.Invoke(new Action<TreeNode>(s => tvVariables.Nodes.Add(s)), new TreeNode("Device " + devicename + " Address: " + address));
                        }
                        else
                        {
                            tvMainTree.Invoke(new Action<TreeNode>(s => tvMainTree.Nodes.Add(s)), new TreeNode("Устройство " + devicename + " Адрес: " + address));
                            tvVariables.Invoke(new Action<TreeNode>(s => tvVariables.Nodes.Add(s)), new TreeNode("Устройство " + devicename + " Адрес: " + address));
                        }
                        
                        

                    }
                    else
                    {
                        if (currentlang == "eng")
                        {
                            tvMainTree.Nodes.Add(new TreeNode("Device " + devicename + " Address: " + address));
                            tvVariables.Nodes.Add(new TreeNode("Device " + devicename + " Address: " + address));
                        }
                        else
                        {
                            tvMainTree.Nodes.Add(new TreeNode("Устройство " + devicename + " Адрес: " + address));
                            tvVariables.Nodes.Add(new TreeNode("Устройство " + devicename + " Адрес: " + address));
                        }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
                Device tempdev = new Device();
                tempdev.deviceName = devicename;
                tempdev.deviceAddress = address;
                // The new device is bound to the last node in each tree, which is the node just
                // added above.
                tempdev.nodeMain = tvMainTree.Nodes[(tvMainTree.Nodes.Count - 1)];
                tempdev.nodeVar = tvVariables.Nodes[(tvVariables.Nodes.Count - 1)];
                AllDevices.Add(tempdev);
                LogFile.Save("Из библиотеки добавлено устройство " + devicename + " c адресом " + address);
            }
            else
            {
                // With no library file at all, a bare device is added as in the name-only case; if
                // adding the nodes throws, the error is shown and no device is recorded.
                MessageBox.Show(mbNeedLib1 + devicename + mbNeedLib2);
                try
                {
                    if (tvMainTree.InvokeRequired || tvVariables.InvokeRequired)
                    {
                        if (currentlang == "eng")
                        {
                            tvMainTree.Invoke(new Action<TreeNode>(s => tvMainTree.Nodes.Add(s)), new TreeNode("Device " + devicename + " Address: " + address));
                            tvVariables.Invoke(new Action<TreeNode>(s => tvVariables.Nodes.Add(s)), new TreeNode("Device " + devicename + " Address: " + address));
                        }
                        else
                        {
                            tvMainTree.Invoke(new Action<TreeNode>(s => tvMainTree.Nodes.Add(s)), new TreeNode("Устройство " + devicename + " Адрес: " + address));
                            tvVariables.Invoke(new Action<TreeNode>(s => tvVariables.Nodes.Add(s)), new TreeNode("Устройство " + devicename + " Адрес: " + address));
                        }
                        
                        

                    }
                    else
                    {
                        if (currentlang == "eng")
                        {
                            tvMainTree.Nodes.Add(new TreeNode("Device " + devicename + " Address: " + address));
                            tvVariables.Nodes.Add(new TreeNode("Device " + devicename + " Address: " + address));
                        }
                        else
                        {
                            tvMainTree.Nodes.Add(new TreeNode("Устройство " + devicename + " Адрес: " + address));
                            tvVariables.Nodes.Add(new TreeNode("Устройство " + devicename + " Адрес: " + address));
                        }
                    }
                    Device tempdev = new Device();
                    tempdev.deviceName = devicename;
                    tempdev.deviceAddress = address;
                    tempdev.nodeMain = tvMainTree.Nodes[(tvMainTree.Nodes.Count - 1)];
                    tempdev.nodeVar = tvVariables.Nodes[(tvVariables.Nodes.Count - 1)];
                    AllDevices.Add(tempdev);
                    LogFile.Save("Из библиотеки добавлено устройство " + devicename + " c адресом " + address);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }
        /// <summary>
        /// Loads a library file and gives the device it produced the scanned address. The last
        /// entry in AllDevices is taken to be the device parseXML just added.
        /// </summary>
        private void incertfileintree(string fileresult, string address)
        {
            parseXML(fileresult);
            // The decimal address is padded to two digits, matching correctAddress and
            // deviceexistintree: "5" becomes "05" and addressHEX "05", while "12" stays "12" with
            // addressHEX "0C".
            if (address.Length == 1)
            {
                AllDevices[AllDevices.Count - 1].deviceAddress = "0" + address;
            }
            else
            {
                AllDevices[AllDevices.Count - 1].deviceAddress = address;
            }
            AllDevices[AllDevices.Count - 1].addressHEX = dectohex(address);
            createTrees();
        }
        /// <summary>
        /// Climbs from a group through its parent groups to the root group and returns that root's
        /// parrentDevice. For example, group 7 with parent 3, where group 3 has no parent and
        /// device 0, gives 0.
        /// </summary>
        private int deviceSearch(int parrentGroup)
        {
            int deviceid = -1;
            // The climb is capped at 20 steps; a deeper chain ends the loop with -1 and no
            // message.
            for (int i = 0; i < 20; i++)
            {
                if (AllGroups[parrentGroup].parrentGroup > -1)
                {
                    parrentGroup = AllGroups[parrentGroup].parrentGroup;
                }
                else
                {
                    if (AllGroups[parrentGroup].parrentDevice > -1)
                    {
                        deviceid = AllGroups[parrentGroup].parrentDevice;
                        break;
                    }
                    else
                    {
                        // A root group with no device gives -1 after the error message.
                        MessageBox.Show(mbRootError);
                        break;
                    }
                }
            }
            return deviceid;
        }
        /// <summary>
        /// The three checks are independent, so one block of input that holds several reply kinds
        /// is passed to each matching parser. prevadd is the address a parameter request was sent
        /// to.
        /// </summary>
        private void serialPortInputParser(string input, string prevadd)
        {

            if (input.Contains("PASSPORT:"))
            {
                parsepassport(input);
            }
            if (input.Contains("BUS STATUS"))
            {
                parsebusstatus(input);
            }
            if (input.Contains("Param ID"))
            {
                parsegetparam(input, prevadd);
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The current UTC time is put in front of the existing text without any separator.
            tbComResult.Text = DateTime.UtcNow + tbComResult.Text;
        }
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the log when the form closes; any LogFile.Save after this point would follow
            // the close.
            LogFile.Close();
        }
        private void pictureBoxbitrek_Click_1(object sender, EventArgs e)
        {
            // A new non-modal contacts window is opened on each click.
            Form_Contacts contacts = new Form_Contacts();
            contacts.Show();
        }
        /// <summary>
        /// Each line of the form "&lt;PASSPORT: n;address;name;firmware&gt;" describes one device
        /// on the bus. "&lt;PASSPORT: 1;05;DEV;12&gt;" gives address "05", name "DEV" and firmware
        /// "12". Lines without both '&lt;' and '&gt;' are ignored.
        /// </summary>
        private void parsepassport(string input)
        {
            string[] inputstrings = input.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string q in inputstrings)
            {
                if (q.Contains("<") && q.Contains(">"))
                {
                    string passportvalue = q.Replace("<PASSPORT: ", "");
                    int questioncharpos = passportvalue.IndexOf(";");
                    // Each field is cut at the next ';', and the last one at '>', so a line must
                    // hold three ';' and then the closing '>' in that order.
                    string numpackage = passportvalue.Substring(0, questioncharpos);
                    passportvalue = passportvalue.Substring(questioncharpos + 1);
                    questioncharpos = passportvalue.IndexOf(";");
                    string address = passportvalue.Substring(0, questioncharpos);
                    passportvalue = passportvalue.Substring(questioncharpos + 1);
                    questioncharpos = passportvalue.IndexOf(";");
                    string devicename = passportvalue.Substring(0, questioncharpos);
                    passportvalue = passportvalue.Substring(questioncharpos + 1);
                    questioncharpos = passportvalue.IndexOf(">");
                    string firmware = passportvalue.Substring(0, questioncharpos);
                    // The address is treated as decimal here: it is compared with deviceAddress
                    // and later turned to hex by dectohex.
                    int existindex = deviceexistintree(address, devicename);
                    if (existindex > -1)
                    {
                        DialogResult result = MessageBox.Show(mbNeedLib1 + devicename + mbAddress + address + mbAddress2, mbTitleInfo, MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // Replacing hides the old entry before the library is loaded again, so
                            // deviceexistintree will no longer find the old one.
                            deletedevicefromtrees(existindex);
                            loadlibfile(devicename, firmware, address);
                        }
                        else
                        {

                        }
                    }
                    else
                    {
                        // setActiveFormState is called only for a newly found device, not for a
                        // replaced one.
                        loadlibfile(devicename, firmware, address);
                        setActiveFormState();
                    }
                }
            }
            // After all lines are handled, the form switches to address mode and the address tree
            // is rebuilt once.
            AddrParam = true;
            createTreesAddr();
        }
        /// <summary>
        /// Each line of the form "&lt;BUS STATUS: n;speed;busoff;rx;tx&gt;" is turned into a status
        /// report. "&lt;BUS STATUS: 1;250;0;10;7&gt;" gives speed 250, BUS OFF count 0, 10 received
        /// and 7 sent.
        /// </summary>
        private void parsebusstatus(string input)
        {
            string[] inputstrings = input.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string q in inputstrings)
            {
                if (q.Contains("<") && q.Contains(">"))
                {
                    string busstatusvalue = q.Replace("<BUS STATUS: ", "");
                    int questioncharpos = busstatusvalue.IndexOf(";");
                    string numpackage = busstatusvalue.Substring(0, questioncharpos);
                    busstatusvalue = busstatusvalue.Substring(questioncharpos + 1);
                    questioncharpos = busstatusvalue.IndexOf(";");
                    string busspeed = busstatusvalue.Substring(0, questioncharpos);
                    busstatusvalue = busstatusvalue.Substring(questioncharpos + 1);
                    questioncharpos = busstatusvalue.IndexOf(";");
                    string busoff = busstatusvalue.Substring(0, questioncharpos);
                    busstatusvalue = busstatusvalue.Substring(questioncharpos + 1);
                    questioncharpos = busstatusvalue.IndexOf(";");
                    string busrxcount = busstatusvalue.Substring(0, questioncharpos);
                    busstatusvalue = busstatusvalue.Substring(questioncharpos + 1);
                    questioncharpos = busstatusvalue.IndexOf(">");
                    string bustxcount = busstatusvalue.Substring(0, questioncharpos);
                    // The report labels are fixed Russian text whatever currentlang is.
                    string tbcomresultvalue = "Статус CAN-шины: " + numpackage + "\r\nСкорость шины: " + busspeed + "\r\nСчетчик состояний BUS OFF: " + busoff + "\r\nСчетчик принятых пакетов: " + busrxcount + "\r\nСчетчик переданных пакетов: " + bustxcount + "\r\n";
                    try
                    {
                        // Off the UI thread, the report is appended and the text left after the
                        // last ';' is also added as a tree node. On the UI thread, the report is
                        // placed in front of the existing text.
                        if (tbComResult.InvokeRequired)
                        {
                            tbComResult.Invoke(new Action<string>(s => tbComResult.AppendText(s)), tbcomresultvalue);
                            tvMainTree.Invoke(new Action<string>(s => tvMainTree.Nodes.Add(s)), busstatusvalue);
                        }
                        else
                        {
                            tbComResult.Text = tbcomresultvalue + tbComResult.Text;
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                    }

                }
            }
        }
        /// <summary>
        /// Reads one parameter reply. The device address is taken from characters 1 and 2 of the
        /// input, the 4-character parameter ID right after '&lt;', and the value from after the ID
        /// and one separator up to '&gt;'.
        /// </summary>
        private void parsegetparam(string input, string preva)
        {
            int start = input.IndexOf("<");
            int stop = input.IndexOf(">");
            string address = input.Substring(1, 2);
            string paramid = input.Substring(start + 1, 4);
            // The check is true only when '>' directly follows '<' (an empty reply), which is
            // dropped.
            if ((stop - start - 6) == -5)
            {
                return;
            }
            // With '<' at 10 and '>' at 17, the ID is characters 11–14 and the value is the one
            // character at 16, since 17 - 10 - 6 = 1.
            string paramvalue = input.Substring(start + 6, (stop - start - 6));
            // A reply for parameter 0200 to a known request address moves every device whose
            // addressHEX equals preva to the returned decimal address, padded to two digits and
            // converted to hex.
            if ((paramid == "0200") & (preva != ""))
            {
                foreach (Device dev in AllDevices)
                {
                    if (dev.addressHEX == preva)
                    {
                        if (paramvalue.Length == 1)
                        {
                            dev.deviceAddress = "0" + paramvalue;
                        }
                        else
                        {
                            dev.deviceAddress = paramvalue;
                        }
                        dev.addressHEX = dectohex(paramvalue);
                        LogFile.Save("Получили значение параметра 0200 = " + paramvalue + " от устройства " + address + ". Поменяли адрес устройства. Dec " + dev.deviceAddress + " HEX " + dev.addressHEX);
                    }
                }

            }

            // The owning device is looked up after any address update above, so a reply is matched
            // against the addresses as they now stand. If nothing matches, deviceid stays -1.
            int deviceid = -1;
            for (int i = 0; i < AllDevices.Count; i++)
            {
                if (AllDevices[i].addressHEX == address)
                {
                    deviceid = i;
                    break;
                }
            }

            foreach (Parametr par in AllParametrs)
            {
                if (par.parrentDevice == deviceid && par.ID == paramid)
                {
                    par.Value = paramvalue;
                    // Only the first matching parameter is updated; re-running the tree selection
                    // handler with the stored sender and arguments refreshes the displayed values.
                    tvMainTree_AfterSelect(selectedSender, selectedArgs);
                    LogFile.Save("Param " + paramid + " set new value " + paramvalue);
                    break;
                }
            }
            return;
        }
        /// <summary>
        /// Applies an edited address to the device whose main node is param1node, rewriting its
        /// label in both trees and marking the change to be sent.
        /// </summary>
        private void DeviceAddressChange(string newAdd)
        {
            for (int i=0; i<AllDevices.Count; i++)
            {
                if (AllDevices[i].nodeMain == param1node)
                {
                    int addresspos;
                    int labellength;
                    // Any language other than "eng", Ukrainian included, looks for the Russian
                    // label. The length covers the label, and the +1 below skips the following
                    // space.
                    if (currentlang == "eng")
                    {
                         addresspos = param1node.Text.IndexOf("Address:");
                         labellength = 8;
                    }
                    else
                    {
                        addresspos = param1node.Text.IndexOf("Адрес:");
                        labellength = 6;
                    }    
                    // The old address after "Address: " or "Адрес: " is replaced up to the '.'
                    // that follows it. For example, "Address: 123. Device: X" with "12" gives
                    // "Address: 12. Device: X".
                    param1node.Text = param1node.Text.Substring(0, addresspos + labellength + 1) + newAdd + param1node.Text.Substring(param1node.Text.IndexOf('.', addresspos));
                    AllDevices[i].nodeVar.Text = param1node.Text;
                    // If the device has no 0200 parameter, addressparam stays -1 and no parameter
                    // is changed.
                    int addressparam = -1;
                    for (int j = 0; j < AllParametrs.Count; j++)
                    {
                        if (AllParametrs[j].ID == "0200" & AllParametrs[j].parrentDevice == i)
                        {
                            addressparam = j;
                            break;
                        }
                    }
                    // Setting the address back to the current one cancels the pending change and
                    // deselects the address parameter.
                    if (newAdd == AllDevices[i].deviceAddress)
                    {
                        AllDevices[i].newDeviceAddress = null;
                        if (addressparam > -1)
                        {
                            AllParametrs[addressparam].Value = AllDevices[i].deviceAddress;
                            AllParametrs[addressparam].selected = false;
                        }
                    }
                    else
                    {
                        // A real change is stored as newDeviceAddress and queued through the
                        // selected 0200 parameter.
                        AllDevices[i].newDeviceAddress = newAdd;
                        if (addressparam > -1)
                        {
                            AllParametrs[addressparam].Value = newAdd;
                            AllParametrs[addressparam].selected = true;
                        }
                        // paramscount grows on every differing edit, even when the device has no
                        // address parameter, so dataExchange's paramscount > 0 check passes.
                        paramscount = paramscount + 1;
                    }
                    
                }
            }
        }
        /// <summary>
        /// Returns true as soon as any pending new address equals a current address or another
        /// device's pending address. Devices "05" pending "07" and "07" give true, as do two
        /// devices both pending "09".
        /// </summary>
        private Boolean DublicateAddress()
        {
            Boolean result = false;
            for(int i=0; i<AllDevices.Count;i++)
            {
                if (AllDevices[i].newDeviceAddress != null)
                {
                    foreach(Device dev in AllDevices)
                    {
                        // A device's own current address could match only if its pending address
                        // equals it, which DeviceAddressChange prevents by setting the pending
                        // value to null.
                        if(dev.deviceAddress == AllDevices[i].newDeviceAddress)
                        {
                            result = true;
                            break;
                        }
                    }
                    if (result == false)
                    {
                        // Only later devices are checked, since every earlier pair has already
                        // been compared.
                        for (int j = i + 1; j < AllDevices.Count; j++)
                        {
                            if (AllDevices[i].newDeviceAddress == AllDevices[j].newDeviceAddress)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                    
                }
                if (result == true)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Checks a typed address and returns it padded to at least two digits, or "ERROR" after
        /// showing a message.
        /// </summary>
        public string correctAddress(string input)
        {
            string result = "ERROR";
            int test = -1;
            try
            {
                test = Convert.ToInt32(input);
                // The allowed range is 1 to 254: "7" gives "07", while "0" or "255" give "ERROR".
                // Text that cannot be parsed as a number takes the catch path with the same
                // result.
                if (test > 254 | test < 1)
                {
                    MessageBox.Show(mbAddressError);
                }
                else
                {
                    // Padding looks only at the text length, so "007" passes the range check and
                    // is returned unchanged.
                    if (input.Length == 1)
                    {
                        result = "0" + input;
                    }
                    else
                    {
                        result = input;
                    }
                }
            }
            catch
            {
                MessageBox.Show(mbAddressError);
            }
            return result;
        }
        /// <summary>
        /// Static, so terminalWindow is a static field shared by all instances and can be reset
        /// without a form reference.
        /// </summary>
        public static void Setfalse()
        {
            terminalWindow = false;
        }
        private void pictureBox_ukr_Click(object sender, EventArgs e)
        {

            System.Reflection.Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource set "Connect_configurator.Lang.Langres" with the "uk" culture is passed
            // to translate after all message strings are set.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("Connect_configurator.Lang.Langres", thisExe);
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("uk");
            // Code that checks only for "eng" treats "ukr" like Russian, so tree labels and saved
            // placeholders stay in Russian after this switch.
            currentlang = "ukr";


            labelComPortClose = "COM-port програматора закритий";
            labelComPortOpen = "COM-port програматора відкритий";
            sendCommand = "Відправити команду ";
            ttOpenCloseTree = "Розгорнути/згорнути дерево";
            ttClearProject = "Видалити проект";
            ttSearchMainTree = "Пошук у дереві проекту";
            ttSearchVarTree = "Пошук у дереві змінних";
            ttClearSerch = "Видалити стрічку пошуку";
            ttSelectVar = "Вибрати всі параметри/відмінити вибір";
            ttOpenFile = "Відкрити бібліотечний/конфігураційный файл";
            ttSaveFile = "Зберегти поточну конфігурацію в файл";
            ttSaveDefault = "Встановити для всіх параметрів значення по-замовчуванню";
            ttDelDevice = "Видалити обраний пристрій з проекту";
            ttGetPassport = "Сканування маражі з метою пошуку підключених пристроїв";
            ttBoot = "Оновити прошивку пристрою";
            ttSwichMode = "Переключення режиму Адрес/Параметр";
            ttTerminal = "Вікно терміналу";
            ttParamsRequest = "Запит параметрів";
            ttParamsSend = "Відправка параметрів";
            mbComError = "Помилка при відключенні від обранного порту";
            mbError = "Помилка";
            mbComError2 = "Помилка при встановленні з'єднання з обранним портом";
            winOpenFile = "Відкриття файлу бібліотеки або файлу конфігурації";
            winOpenFileFilter = "Файли (*.xml)|*.xml";
            winSaveFile = "Збереження конфігураційного файлу";
            mbSelectDevice = "Оберіть один пристрій зі списку";
            mbSelectDevice2 = "При відправці прошивки може бути обраний лише один пристрій";
            mbNoAddress = "Неможна відправити параметри на пристрій без адреси";
            winOpenFileFilter2 = "Файли (*.bin)|*.bin";
            winOpenFile2 = "Відкриття файлу з прошивкою";
            mbNoFirmWare = "Не обрано файл з прошивкою";
            mbBootStart = "Починається прошивка пристрою. Процес займе декілька хвилин";
            mbBootError = "В процесі очистки пам'яті трапилась помилка: ";
            mbBootError2 = "Відправка блоку даних закінчилась помилкою: ";
            mbBootError3 = "При відправці блоку ";
            mbBootError4 = " не отримано відповідь від пристрою. Передача прошивки зупинена";
            mbBootFinish = "Прошивка пристрою завершена";
            mbSendError = "Виявлено дублікати адрес. Дана ситуація недопустима. Відправка налаштувань в систему завершена";
            mbAddressSave = "У вас залишились незбереженні адреси. Ви бажаєте застосувати зміни? При відмові - зміни будуь анульовані";
            mbTitleWarning = "Увага";
            mbAddressSaveError = "Виявлено дублікати адрес. Дана ситуація недопустима. Відправка налаштувань в систему завершена";
            mbNewAddress = "Нова адреса пристрою ";
            mbNoCorrectAnswer = "Не отримана коректна відповідь на запит ";
            mbVarMove = "Не отримана коректна відповідь на запит ";
            mbVarMove2 = "Переміщення можливе тільки на CAN датчик";
            mbCheckAddress1 = "Для пристрою ";
            mbCheckaddress2 = " не задано адресу.";
            mbDataExchange = "Обмін інформацією з шиною закінчено";
            mbNeedBoot1 = "Прошивка пристрою ";
            mbNeedBoot2 = " не відповідає бібліотечному файлу.\nРекомендуємо оновити прошивку пристрою на актуальну";
            mbNeedLib1 = "Пристрій ";
            mbNeedLib2 = " не знайдений в бібліотеці.\nЗверніться до постачальника обладнання";
            mbRootError = "Помилка при пошуку кореневого пристрою";
            mbTitleInfo = "Інформація";
            mbAddress = " з адресою ";
            mbAddress2 = " вже присутній в конфігурації\nЗмінити існуючий запис на новий?";
            mbAddressError = "Некоректне значення адреси пристрою";
            // translate runs last, after every message string has been replaced, and is followed
            // by the flag images, which mark the active language.
            translate(resources,ci);
            pictureBox_ukr.Image = Ukractive;
            pictureBox_rus.Image = Ruspassive;
            pictureBox_eng.Image = Engpassive;
            pictureBox_pl.Image = Plpassive;
        }
        /// <summary>
        /// Same steps as the Ukrainian handler, with currentlang "rus", the "ru" culture and
        /// Russian texts.
        /// </summary>
        private void pictureBox_rus_Click(object sender, EventArgs e)
        {
            System.Reflection.Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("Connect_configurator.Lang.Langres", thisExe);
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ru");
            currentlang = "rus";


            labelComPortClose = "COM-port програматора закрыт";
            labelComPortOpen = "COM-port програматора открыт";
            sendCommand = "Отправить команду ";
            ttOpenCloseTree = "Развернуть/свернуть дерево";
            ttClearProject = "Очистить проект";
            ttSearchMainTree = "Поиск в дереве проекта";
            ttSearchVarTree = "Поиск в дереве переменных";
            ttClearSerch = "Очистить строку поиска";
            ttSelectVar = "Выбрать все параметры/отменить выбор";
            ttOpenFile = "Открыть библиотечный/конфигурационный файл";
            ttSaveFile = "Сохранить текущую конфигурацию в файл";
            ttSaveDefault = "Установить для всех параметров значения по-умолчанию";
            ttDelDevice = "Удалить выбранное устройство из проекта";
            ttGetPassport = "Сканирование сети с целью поиска подключенных устройств";
            ttBoot = "Обновить прошивку устройства";
            ttSwichMode = "Переключение режима Адрес/Параметр";
            ttTerminal = "Окно терминала";
            ttParamsRequest = "Запрос параметров";
            ttParamsSend = "Отправка параметров";
            mbComError = "Ошибка при отключении от выбранного порта";
            mbError = "Ошибка";
            mbComError2 = "Ошибка при установке соединения с выбранным портом";
            winOpenFile = "Открытие файла библиотеки либо файла конфигурации";
            winOpenFileFilter = "Файлы (*.xml)|*.xml";
            winSaveFile = "Сохранение конфигурационного файла";
            mbSelectDevice = "Выберите одно устройство из списка";
            mbSelectDevice2 = "При отправке прошивки может быть выбрано только одно устройство";
            mbNoAddress = "Нельзя отправить параметры на Устройство без адреса";
            winOpenFileFilter2 = "Файлы (*.bin)|*.bin";
            winOpenFile2 = "Открытие файла с прошивкой";
            mbNoFirmWare = "Не выбран файл с прошивкой";
            mbBootStart = "Начинаем прошивку устройства. Процесс займет несколько минут";
            mbBootError = "В процессе очистки памяти произошла ошибка: ";
            mbBootError2 = "Отправка блока данных закончилась ошибкой: ";
            mbBootError3 = "При отправке блока ";
            mbBootError4 = " не получен ответ от устройства. Передача прошивки прекращена";
            mbBootFinish = "Прошивка устройства завершена";
            mbSendError = "Обнаружены дубликаты адресов. Данная ситуация недопустима. Отправка настроек в систему прекращена";
            mbAddressSave = "У вас остались несохраненные адреса. Вы желаете применить изменения? При отказе - изменения будут отменены";
            mbTitleWarning = "Внимание";
            mbAddressSaveError = "Обнаружены дубликаты адресов. Данная ситуация недопустима. Отправка настроек в систему прекращена";
            mbNewAddress = "Новый адрес устройства ";
            mbNoCorrectAnswer = "Не получен корректный ответ на запрос ";
            mbVarMove = "Не получен корректный ответ на запрос ";
            mbVarMove2 = "Перемещение возможно только на CAN датчик";
            mbCheckAddress1 = "Для устройства ";
            mbCheckaddress2 = " не задан адрес.";
            mbDataExchange = "Обмен информацией с шиной закончен";
            mbNeedBoot1 = "Прошивка устройства ";
            mbNeedBoot2 = " не соответствует библиотечному файлу.\nРекомендуем обновить прошивку устройства на актуальную";
            mbNeedLib1 = "Устройство ";
            mbNeedLib2 = " не найдено в библиотеке.\nОбратитесь к поставщику оборудования";
            mbRootError = "Ошибка при поиске корневого устройства";
            mbTitleInfo = "Информация";
            mbAddress = " с адресом ";
            mbAddress2 = " уже присутствует в конфигурации\nЗаменить существующую запись на новую?";
            mbAddressError = "Некорректное значение адреса устройства";
            translate(resources,ci);
            pictureBox_rus.Image = Rusactive;
            pictureBox_ukr.Image = Ukrpassive;
            pictureBox_eng.Image = Engpassive;
            pictureBox_pl.Image = Plpassive;
        }

        private void TbComResult_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
