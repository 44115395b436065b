/*
 * Rebuilds the parameter side panel each time a node is selected in the main tree. The handler
 * first strips every editor control from paneltabControl. It then tests the node as a device, a
 * parameter, a command and a sensor group, in that order, against AllDevices, AllParametrs,
 * AllCommands and AllGroups. For each value it shows it lays out a caption plus a text box, check
 * box or combo box. It records the selection in form fields (activenode, param1node to param6node,
 * and the matching secret node fields) that outlive the call. When activesecretnode is set, a
 * second pass then fills the panel from that node's text and children.
 */
using System; using System.Collections.Generic; using System.Drawing; using System.Text; using System.Windows.Forms; using System.Xml; using System.Diagnostics; using System.IO; using System.Reflection;

namespace Connect_configurator
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Handles the tree's AfterSelect event. Nothing is returned; the result is the set of
        /// controls left in paneltabControl and the node fields assigned along the way. Each call
        /// starts from an emptied panel, so what is shown reflects only the current selection.
        /// Branch order matters: a node found among the devices is never tested as a parameter,
        /// command or sensor group. The activesecretnode pass at the end runs regardless and adds
        /// its controls to whatever the earlier branches placed.
        /// </summary>
        private void tvMainTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The sender and the event arguments are stored in fields together with the node, so
            // the selection is still reachable after this handler returns.
            selectedSender = sender; //объект выбранной иконки
            selectedArgs = e; //его компоненты
            // activenode is the node every later branch compares against by reference: devices,
            // parameters and commands match only when their stored node is this exact TreeNode
            // instance, not merely one with equal text.
            activenode = e.Node; //выбранная иконка
            string activePath = activenode.FullPath;
            // Every caption, editor and command control that any branch below might add is removed
            // first. Without this, controls from the previous selection would stay on the panel,
            // for example six sensor rows lingering after a single device is picked. Each branch
            // adds back only what it needs, so any new control a branch starts to add must also
            // appear in this removal list.
            paneltabControl.Controls.Remove(labelAddress);
            paneltabControl.Controls.Remove(textBoxAddress);
            paneltabControl.Controls.Remove(labelParam1);
            paneltabControl.Controls.Remove(checkBoxParam1);
            paneltabControl.Controls.Remove(textBoxParam1);
            paneltabControl.Controls.Remove(comboBoxParam1);
            paneltabControl.Controls.Remove(labelParam2);
            paneltabControl.Controls.Remove(checkBoxParam2);
            paneltabControl.Controls.Remove(textBoxParam2);
            paneltabControl.Controls.Remove(comboBoxParam2);
            paneltabControl.Controls.Remove(labelParam3);
            paneltabControl.Controls.Remove(checkBoxParam3);
            paneltabControl.Controls.Remove(textBoxParam3);
            paneltabControl.Controls.Remove(comboBoxParam3);
            paneltabControl.Controls.Remove(labelParam4);
            paneltabControl.Controls.Remove(checkBoxParam4);
            paneltabControl.Controls.Remove(textBoxParam4);
            paneltabControl.Controls.Remove(comboBoxParam4);
            paneltabControl.Controls.Remove(labelParam5);
            paneltabControl.Controls.Remove(checkBoxParam5);
            paneltabControl.Controls.Remove(textBoxParam5);
            paneltabControl.Controls.Remove(comboBoxParam5);
            paneltabControl.Controls.Remove(labelParam6);
            paneltabControl.Controls.Remove(checkBoxParam6);
            paneltabControl.Controls.Remove(textBoxParam6);
            paneltabControl.Controls.Remove(comboBoxParam6);
            paneltabControl.Controls.Remove(labelCommandHeader);
            paneltabControl.Controls.Remove(labelCommandHeader2);
            paneltabControl.Controls.Remove(labelCommand1);
            paneltabControl.Controls.Remove(labelCommand2);
            paneltabControl.Controls.Remove(textBoxCommand1);
            paneltabControl.Controls.Remove(textBoxCommand2);
            // labeltunes is made visible here and hidden again inside each branch that fills the
            // panel.
            labeltunes.Visible = true; //надпись о настройке на панели параметров
            // These flags chain the branches: each later branch runs only when every earlier one
            // found nothing. That gives the priority device, then parameter, then command, then
            // sensor group.
            bool clickOnDevice = false;
            bool clickOnParam = false;
            bool clickOnComm = false;
            // A device matches when its nodeMain is the selected node. The loop stops at the first
            // match, so if two devices shared a node only the earlier one in AllDevices would be
            // shown.
            foreach (Device d in AllDevices) //клик на устройстве
            {
                if (d.nodeMain == activenode)
                {
                    // label2 and tbCommandResult are hidden in the device, parameter and sensor
                    // branches and shown only in the command branch. They therefore stay visible
                    // only while a command is selected.
                    label2.Visible = false;
                    tbCommandResult.Visible = false;
                    labeltunes.Visible = false; // скрываем надпись о настройке на панели параметров
                    // For a device, param1node points at the device node itself, the same as for a
                    // single parameter, so the first-row node field always refers to the selected
                    // item.
                    param1node = activenode;
                    paneltabControl.Controls.Add(labelAddress);
                    labelAddress.Location = new Point(0, 5);
                    labelAddress.AutoSize = true;
                    // Only the exact value "eng" selects the English caption; any other value of
                    // currentlang, including null, falls through to the Russian one.
                    if (currentlang=="eng")
                    {labelAddress.Text = "Device " + d.deviceName;}
                    else
                    {labelAddress.Text = "Устройство " + d.deviceName;}
                    paneltabControl.Controls.Add(textBoxAddress); 
                    // The address box sits 30 pixels below the caption at y=5 and is indented 20
                    // pixels, the same place the parameter branches use for their first editor.
                    textBoxAddress.Location = new Point(20, 35);
                    textBoxAddress.Size = new Size(230, 20);
                    textBoxAddress.BorderStyle = BorderStyle.FixedSingle;
                    textBoxAddress.ForeColor = Color.FromArgb(3, 76, 144);
                    // The text box is refilled from deviceAddress on every selection, so anything
                    // typed into it for an earlier selection is replaced.
                    textBoxAddress.Text = d.deviceAddress;
                    clickOnDevice = true;
                    // AddrParam decides whether the address may be edited; when it is false the
                    // box still shows the address but is disabled.
                    if (!AddrParam)
                    {textBoxAddress.Enabled = false;}
                    else
                    {textBoxAddress.Enabled = true;}
                    break;
                }
            }

            // Parameter branch: runs only when no device matched. It shows one row, in the first
            // slot, for the parameter whose nodeMain is the selected node.
            if (!clickOnDevice) //клик на параметре
            {
                foreach (Parametr p in AllParametrs)
                {
                    // This loop has no break, so every parameter sharing the node repeats the same
                    // steps on the same controls, and the last one in AllParametrs leaves its
                    // values in them.
                    if (p.nodeMain == activenode)
                    {
                        label2.Visible = false;
                        tbCommandResult.Visible = false;
                        labeltunes.Visible = false; // скрываем надпись о настройке на панели параметров
                        param1node = activenode;
                        paneltabControl.Controls.Add(labelParam1);
                        labelParam1.Location = new Point(0, 5);
                        labelParam1.AutoSize = true;
                        // The caption joins the ID and the name; for example, ID 7 with the name
                        // Speed gives "ID: 7; Speed".
                        labelParam1.Text = "ID: " + p.ID + "; " + p.Name;
                        // A parameter with a non-empty variants list is shown as a choice, either
                        // a check box or a combo box; a parameter without variants is edited as
                        // free text.
                        if (p.variants.Count > 0) // если есть варианты
                        {
                            // The check box is chosen when the second variant is "Включен" or the
                            // first is "Выключен"; every other variants list goes to the combo
                            // box.
                            if ( p.variants[1] == "Включен" || p.variants[0] == "Выключен")
                            {
                                paneltabControl.Controls.Add(checkBoxParam1);
                                checkBoxParam1.Location = new Point(20, 35);
                                checkBoxParam1.AutoSize = true;
                                checkBoxParam1.FlatStyle = FlatStyle.Flat;
                                // Value is used as an index into variants. With variants
                                // ["Выключен", "Включен"] and Value "1" the caption is "Включен"
                                // and the box is ticked. With Value "0" it reads "Выключен" and is
                                // left clear. Convert.ToInt32 throws a FormatException for a
                                // non-numeric Value and maps a null string to 0.
                                checkBoxParam1.Text =  p.variants[Convert.ToInt32(p.Value)];
                                // Checked follows the string "1" exactly, while the caption went
                                // through a numeric conversion, so the two are worked out
                                // separately from the same Value.
                                if (p.Value == "1")
                                {checkBoxParam1.Checked = true;}
                                else
                                {checkBoxParam1.Checked = false;}
                            }
                            else
                            {
                                paneltabControl.Controls.Add(comboBoxParam1);
                                // Items are cleared before refilling because the same combo box is
                                // reused for every selection; without this the lists of successive
                                // parameters would pile up.
                                comboBoxParam1.Items.Clear();
                                comboBoxParam1.Location = new Point(20, 35);
                                comboBoxParam1.Size = new Size(230, 20);
                                comboBoxParam1.FlatStyle = FlatStyle.Flat;
                                comboBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                                // The stored choice is shown through Text, set while the list is
                                // still empty, and SelectedIndex is not assigned here. For Value
                                // "2" the text is variants[2].
                                comboBoxParam1.Text =  p.variants[Convert.ToInt32(p.Value)];
                                // Variants are added in list order, so an item's position equals
                                // its variant index, which is the numeric Value it stands for.
                                for (int i = 0; i < p.variants.Count; i++)
                                {comboBoxParam1.Items.Add(p.variants[i]);}
                            }
                        }
                        else
                        {
                            // Free-text editor: the raw Value string is shown unchanged, in the
                            // same position the check box or combo box would take.
                            paneltabControl.Controls.Add(textBoxParam1);
                            textBoxParam1.Location = new Point(20, 35);
                            textBoxParam1.Size = new Size(230, 20);
                            textBoxParam1.BorderStyle = BorderStyle.FixedSingle;
                            textBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                            textBoxParam1.Text =  p.Value;
                        }
                        clickOnParam = true;
                    }
                }
            }

            // Command branch: runs when the node is neither a device nor a parameter node. A
            // command matches through nodeComm rather than nodeMain.
            if (!clickOnDevice && !clickOnParam) //клик на команде
            {
                foreach (Command c in AllCommands)
                {
                    if (c.nodeComm == activenode)
                    {
                        // The command result output is shown only for commands; every other branch
                        // hides it.
                        label2.Visible = true;
                        tbCommandResult.Visible=true;
                        // Both input boxes are emptied so that arguments typed for a previously
                        // selected command don't carry over to this one.
                        textBoxCommand1.Clear();
                        textBoxCommand2.Clear();
                        string dev = "";
                        // Finds the command's device name by walking the indices until j equals
                        // parrentDevice, which yields AllDevices[parrentDevice] when that index is
                        // in range. With three devices and parrentDevice 2 the third device's name
                        // is used. With parrentDevice 5 or -1 no index matches, dev stays empty
                        // and the caption ends in "to device ".
                        for (int j = 0; j < AllDevices.Count; j++)
                        {
                            if (j==c.parrentDevice)
                            {
                                dev = AllDevices[j].deviceName;
                                break;
                            }
                        }
                        labeltunes.Visible = false; // скрываем надпись о настройке на панели параметров
                        param1node = activenode;
                        paneltabControl.Controls.Add(labelCommandHeader);
                        labelCommandHeader.Location = new Point(0, 5);
                        labelCommandHeader.AutoSize = true;
                        // sendCommand is a prefix string held in a field; it is joined directly to
                        // the command name, and no separator is added here.
                        labelCommandHeader.Text = sendCommand + c.commandName;
                        paneltabControl.Controls.Add(labelCommandHeader2);
                        // The second header line goes 20 pixels below the first (y=25 against
                        // y=5), and parameter input starts lower, at y=70.
                        labelCommandHeader2.Location = new Point(0, 25);
                        labelCommandHeader2.AutoSize = true;
                        if (currentlang == "eng")
                        {labelCommandHeader2.Text = "to device " + dev;}
                        else
                        {labelCommandHeader2.Text = "на устройство " + dev;}
                        // Input boxes are laid out only for one or two command parameters. A
                        // command with no parameters, or with three or more, gets just the two
                        // header lines, and textBoxCommand1 and textBoxCommand2 stay off the
                        // panel.
                        if (c.parameters.Count==1)
                        {
                            paneltabControl.Controls.Add(labelCommand1);
                            // The input box is 100 pixels wide at x=0, so its caption at x=100
                            // sits right after it, two pixels lower than the box (y=72 against
                            // y=70).
                            labelCommand1.Location=new Point(100,72);
                            labelCommand1.AutoSize=true;
                            labelCommand1.Text="- " + c.parameters[0];
                            paneltabControl.Controls.Add(textBoxCommand1);
                            textBoxCommand1.Location = new Point(0, 70);
                            textBoxCommand1.Size = new Size(100, 20);
                            textBoxCommand1.BorderStyle = BorderStyle.FixedSingle;
                            textBoxCommand1.ForeColor = Color.FromArgb(3, 76, 144);
                        }
                        else if (c.parameters.Count == 2)
                        {
                            // Two-parameter case: the first row repeats the one-parameter layout,
                            // and the second row is 35 pixels lower, with the box at y=105 and the
                            // caption at y=107.
                            paneltabControl.Controls.Add(labelCommand1);
                            labelCommand1.Location = new Point(100, 72);
                            labelCommand1.AutoSize = true;
                            labelCommand1.Text = "- " + c.parameters[0];
                            paneltabControl.Controls.Add(textBoxCommand1);
                            textBoxCommand1.Location = new Point(0, 70);
                            textBoxCommand1.Size = new Size(100, 20);
                            textBoxCommand1.BorderStyle = BorderStyle.FixedSingle;
                            textBoxCommand1.ForeColor = Color.FromArgb(3, 76, 144);
                            paneltabControl.Controls.Add(labelCommand2);
                            labelCommand2.Location = new Point(100, 107);
                            labelCommand2.AutoSize = true;
                            labelCommand2.Text = "- " + c.parameters[1];
                            paneltabControl.Controls.Add(textBoxCommand2);
                            textBoxCommand2.Location = new Point(0, 105);
                            textBoxCommand2.Size = new Size(100, 20);
                            textBoxCommand2.BorderStyle = BorderStyle.FixedSingle;
                            textBoxCommand2.ForeColor = Color.FromArgb(3, 76, 144);
                        }
                        // No break here either: if several commands share the node, the last one's
                        // header and parameter captions remain on the panel.
                        clickOnComm = true;
                    }
                }
            }
            
            // Sensor branch: reached whenever no device, parameter or command matched, including
            // for nodes that are not sensor groups at all. It always hides the result output and
            // labeltunes. It fills six rows only when the selected node is a sensor group with a
            // sixth collected parameter.
            if (!clickOnDevice && !clickOnParam && !clickOnComm) //клик на датчике
            {
                label2.Visible = false;
                tbCommandResult.Visible=false;
                labeltunes.Visible = false; // скрываем надпись о настройке на панели параметров
                // param holds indices into AllParametrs, one per panel row. Unfilled slots keep
                // the default 0, which is also a valid index, so the array alone can't tell an
                // empty slot from the first parameter.
                int[] param = new int[6];
                for (int i = 0; i < AllGroups.Count; i++)
                {
                    // A group matches when its node is the selected one and its Type is exactly
                    // "Датчик"; groups of any other type leave param all zeros.
                    if (AllGroups[i].nodeMain == activenode && AllGroups[i].Type == "Датчик") //если клик на датчике - заполняем 6 мест на панели параметров
                    {
                        int k = 0;
                        // A parameter belongs to the group whose position in AllGroups equals its
                        // parrentGroup, so parrentGroup must be a list index into AllGroups.
                        // Matches are stored in AllParametrs order: with members at indices 12 to
                        // 17, param becomes {12, 13, 14, 15, 16, 17}.
                        for (int j = 0; j < AllParametrs.Count; j++)
                        {
                            if (AllParametrs[j].parrentGroup == i)
                            {
                                param[k] = j;
                                k++;
                            }
                        }
                    }
                }
                // The rows are drawn only when the sixth slot holds a positive index. In the
                // example above param[5] is 17, so all six rows appear. A group with five
                // parameters leaves param[5] at 0, and the panel stays empty.
                if (param[5] > 0) //если датчик содержит 6 параметров, заполняем строчки панели настроек группа
                {
                    // Row n is tied to child node n of the group and to the n-th collected
                    // parameter. The group's child order in the tree must therefore match the
                    // order of its parameters in AllParametrs, or a row's node field and its
                    // displayed value would refer to different parameters.
                    param1node = activenode.Nodes[0];
                    paneltabControl.Controls.Add(labelParam1);
                    labelParam1.Location = new Point(0, 5);
                    labelParam1.AutoSize = true;
                    labelParam1.Text = "ID: " + AllParametrs[param[0]].ID + "; " + AllParametrs[param[0]].Name;
                    // Row 1 uses the same variant, check box and free-text rules as the
                    // single-parameter branch, placed at the same position: caption at y=5, editor
                    // at y=35.
                    if (AllParametrs[param[0]].variants.Count > 0) // если есть варианты
                    {
                        if ( AllParametrs[param[0]].variants[1] == "Включен" ||  AllParametrs[param[0]].variants[0] == "Выключен")
                        {
                            paneltabControl.Controls.Add(checkBoxParam1);
                            checkBoxParam1.Location = new Point(20, 35);
                            checkBoxParam1.AutoSize = true;
                            checkBoxParam1.FlatStyle = FlatStyle.Flat;
                            // As in the parameter branch, Value picks the caption from variants:
                            // Value "0" shows variants[0], and only the string "1" ticks the box.
                            checkBoxParam1.Text =  AllParametrs[param[0]].variants[Convert.ToInt32( AllParametrs[param[0]].Value)];
                            if ( AllParametrs[param[0]].Value == "1")
                            {checkBoxParam1.Checked = true;}
                            else
                            {checkBoxParam1.Checked = false;}
                        }
                        else
                        {
                            paneltabControl.Controls.Add(comboBoxParam1);
                            comboBoxParam1.Items.Clear();
                            comboBoxParam1.Location = new Point(20, 35);
                            comboBoxParam1.Size = new Size(230, 20);
                            comboBoxParam1.FlatStyle = FlatStyle.Flat;
                            comboBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                            // The combo box shows the current variant through Text and is then
                            // refilled with every variant in order, after the Items.Clear above
                            // removes the previous list.
                            comboBoxParam1.Text =  AllParametrs[param[0]].variants[Convert.ToInt32( AllParametrs[param[0]].Value)];
                            for (int i = 0; i <  AllParametrs[param[0]].variants.Count; i++)
                            {comboBoxParam1.Items.Add( AllParametrs[param[0]].variants[i]);}
                        }
                    }
                    else
                    {
                        paneltabControl.Controls.Add(textBoxParam1);
                        textBoxParam1.Location = new Point(20, 35);
                        textBoxParam1.Size = new Size(230, 20);
                        textBoxParam1.BorderStyle = BorderStyle.FixedSingle;
                        textBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                        textBoxParam1.Text =  AllParametrs[param[0]].Value;
                    }
                    // Row 2. Each row is 65 pixels below the previous one: captions run at y=5,
                    // 70, 135, 200, 265, 330 and editors at y=35, 95, 160, 225, 290, 355. From row
                    // 2 on an editor sits 25 pixels below its caption, while row 1 keeps 30.
                    param2node = activenode.Nodes[1];
                    paneltabControl.Controls.Add(labelParam2);
                    labelParam2.Location = new Point(0, 70);
                    labelParam2.AutoSize = true;
                    labelParam2.Text = "ID: " + AllParametrs[param[1]].ID + "; " + AllParametrs[param[1]].Name;
                    if (AllParametrs[param[1]].variants.Count > 0) // если есть варианты
                    {
                        if (AllParametrs[param[1]].variants[1] == "Включен" || AllParametrs[param[1]].variants[0] == "Выключен")
                        {
                            paneltabControl.Controls.Add(checkBoxParam2);
                            checkBoxParam2.Location = new Point(20, 95);
                            checkBoxParam2.AutoSize = true;
                            checkBoxParam2.FlatStyle = FlatStyle.Flat;
                            checkBoxParam2.Text = AllParametrs[param[1]].variants[Convert.ToInt32(AllParametrs[param[1]].Value)];
                            if (AllParametrs[param[1]].Value == "1")
                            { checkBoxParam2.Checked = true; }
                            else
                            { checkBoxParam2.Checked = false; }
                        }
                        else
                        {
                            paneltabControl.Controls.Add(comboBoxParam2);
                            comboBoxParam2.Items.Clear();
                            comboBoxParam2.Location = new Point(20, 95);
                            comboBoxParam2.Size = new Size(230, 20);
                            comboBoxParam2.FlatStyle = FlatStyle.Flat;
                            comboBoxParam2.ForeColor = Color.FromArgb(3, 76, 144);
                            comboBoxParam2.Text = AllParametrs[param[1]].variants[Convert.ToInt32(AllParametrs[param[1]].Value)];
                            for (int i = 0; i < AllParametrs[param[1]].variants.Count; i++)
                            { comboBoxParam2.Items.Add(AllParametrs[param[1]].variants[i]); }
                        }
                    }
                    else
                    {
                        paneltabControl.Controls.Add(textBoxParam2);
                        textBoxParam2.Location = new Point(20, 95);
                        textBoxParam2.Size = new Size(230, 20);
                        textBoxParam2.BorderStyle = BorderStyle.FixedSingle;
                        textBoxParam2.ForeColor = Color.FromArgb(3, 76, 144);
                        textBoxParam2.Text = AllParametrs[param[1]].Value;
                    }
                    // Row 3, same rules as the rows above, with the caption at y=135 and the
                    // editor at y=160, using the third collected parameter and the third child
                    // node.
                    param3node = activenode.Nodes[2];
                    paneltabControl.Controls.Add(labelParam3);
                    labelParam3.Location = new Point(0, 135);
                    labelParam3.AutoSize = true;
                    labelParam3.Text = "ID: " + AllParametrs[param[2]].ID + "; " + AllParametrs[param[2]].Name;
                    if (AllParametrs[param[2]].variants.Count > 0) // если есть варианты
                    {
                        if (AllParametrs[param[2]].variants[1] == "Включен" || AllParametrs[param[2]].variants[0] == "Выключен")
                        {
                            paneltabControl.Controls.Add(checkBoxParam3);
                            checkBoxParam3.Location = new Point(20, 160);
                            checkBoxParam3.AutoSize = true;
                            checkBoxParam3.FlatStyle = FlatStyle.Flat;
                            checkBoxParam3.Text = AllParametrs[param[2]].variants[Convert.ToInt32(AllParametrs[param[2]].Value)];
                            if (AllParametrs[param[2]].Value == "1")
                            { checkBoxParam3.Checked = true; }
                            else
                            { checkBoxParam3.Checked = false; }
                        }
                        else
                        {
                            paneltabControl.Controls.Add(comboBoxParam3);
                            comboBoxParam3.Items.Clear();
                            comboBoxParam3.Location = new Point(20, 160);
                            comboBoxParam3.Size = new Size(230, 20);
                            comboBoxParam3.FlatStyle = FlatStyle.Flat;
                            comboBoxParam3.ForeColor = Color.FromArgb(3, 76, 144);
                            comboBoxParam3.Text = AllParametrs[param[2]].variants[Convert.ToInt32(AllParametrs[param[2]].Value)];
                            for (int i = 0; i < AllParametrs[param[2]].variants.Count; i++)
                            { comboBoxParam3.Items.Add(AllParametrs[param[2]].variants[i]); }
                        }
                    }
                    else
                    {
                        paneltabControl.Controls.Add(textBoxParam3);
                        textBoxParam3.Location = new Point(20, 160);
                        textBoxParam3.Size = new Size(230, 20);
                        textBoxParam3.BorderStyle = BorderStyle.FixedSingle;
                        textBoxParam3.ForeColor = Color.FromArgb(3, 76, 144);
                        textBoxParam3.Text = AllParametrs[param[2]].Value;
                    }
                    // Row 4: caption at y=200, editor at y=225, taken from param[3] and the fourth
                    // child node.
                    param4node = activenode.Nodes[3];
                    paneltabControl.Controls.Add(labelParam4);
                    labelParam4.Location = new Point(0, 200);
                    labelParam4.AutoSize = true;
                    labelParam4.Text = "ID: " + AllParametrs[param[3]].ID + "; " + AllParametrs[param[3]].Name;
                    if (AllParametrs[param[3]].variants.Count > 0) // если есть варианты
                    {
                        if (AllParametrs[param[3]].variants[1] == "Включен" || AllParametrs[param[3]].variants[0] == "Выключен")
                        {
                            paneltabControl.Controls.Add(checkBoxParam4);
                            checkBoxParam4.Location = new Point(20, 225);
                            checkBoxParam4.AutoSize = true;
                            checkBoxParam4.FlatStyle = FlatStyle.Flat;
                            checkBoxParam4.Text = AllParametrs[param[3]].variants[Convert.ToInt32(AllParametrs[param[3]].Value)];
                            if (AllParametrs[param[3]].Value == "1")
                            { checkBoxParam4.Checked = true; }
                            else
                            { checkBoxParam4.Checked = false; }
                        }
                        else
                        {
                            paneltabControl.Controls.Add(comboBoxParam4);
                            comboBoxParam4.Items.Clear();
                            comboBoxParam4.Location = new Point(20, 225);
                            comboBoxParam4.Size = new Size(230, 20);
                            comboBoxParam4.FlatStyle = FlatStyle.Flat;
                            comboBoxParam4.ForeColor = Color.FromArgb(3, 76, 144);
                            comboBoxParam4.Text = AllParametrs[param[3]].variants[Convert.ToInt32(AllParametrs[param[3]].Value)];
                            for (int i = 0; i < AllParametrs[param[3]].variants.Count; i++)
                            { comboBoxParam4.Items.Add(AllParametrs[param[3]].variants[i]); }
                        }
                    }
                    else
                    {
                        paneltabControl.Controls.Add(textBoxParam4);
                        textBoxParam4.Location = new Point(20, 225);
                        textBoxParam4.Size = new Size(230, 20);
                        textBoxParam4.BorderStyle = BorderStyle.FixedSingle;
                        textBoxParam4.ForeColor = Color.FromArgb(3, 76, 144);
                        textBoxParam4.Text = AllParametrs[param[3]].Value;
                    }
                    // Row 5: caption at y=265, editor at y=290, taken from param[4] and the fifth
                    // child node.
                    param5node = activenode.Nodes[4];
                    paneltabControl.Controls.Add(labelParam5);
                    labelParam5.Location = new Point(0, 265);
                    labelParam5.AutoSize = true;
                    labelParam5.Text = "ID: " + AllParametrs[param[4]].ID + "; " + AllParametrs[param[4]].Name;
                    if (AllParametrs[param[4]].variants.Count > 0) // если есть варианты
                    {
                        if (AllParametrs[param[4]].variants[1] == "Включен" || AllParametrs[param[4]].variants[0] == "Выключен")
                        {
                            paneltabControl.Controls.Add(checkBoxParam5);
                            checkBoxParam5.Location = new Point(20, 290);
                            checkBoxParam5.AutoSize = true;
                            checkBoxParam5.FlatStyle = FlatStyle.Flat;
                            checkBoxParam5.Text = AllParametrs[param[4]].variants[Convert.ToInt32(AllParametrs[param[4]].Value)];
                            if (AllParametrs[param[4]].Value == "1")
                            { checkBoxParam5.Checked = true; }
                            else
                            { checkBoxParam5.Checked = false; }
                        }
                        else
                        {
                            paneltabControl.Controls.Add(comboBoxParam5);
                            comboBoxParam5.Items.Clear();
                            comboBoxParam5.Location = new Point(20, 290);
                            comboBoxParam5.Size = new Size(230, 20);
                            comboBoxParam5.FlatStyle = FlatStyle.Flat;
                            comboBoxParam5.ForeColor = Color.FromArgb(3, 76, 144);
                            comboBoxParam5.Text = AllParametrs[param[4]].variants[Convert.ToInt32(AllParametrs[param[4]].Value)];
                            for (int i = 0; i < AllParametrs[param[4]].variants.Count; i++)
                            { comboBoxParam5.Items.Add(AllParametrs[param[4]].variants[i]); }
                        }
                    }
                    else
                    {
                        paneltabControl.Controls.Add(textBoxParam5);
                        textBoxParam5.Location = new Point(20, 290);
                        textBoxParam5.Size = new Size(230, 20);
                        textBoxParam5.BorderStyle = BorderStyle.FixedSingle;
                        textBoxParam5.ForeColor = Color.FromArgb(3, 76, 144);
                        textBoxParam5.Text = AllParametrs[param[4]].Value;
                    }
                    // Row 6: caption at y=330, editor at y=355, taken from param[5] and the sixth
                    // child node; this is the parameter whose index gated the whole block.
                    param6node = activenode.Nodes[5];
                    paneltabControl.Controls.Add(labelParam6);
                    labelParam6.Location = new Point(0, 330);
                    labelParam6.AutoSize = true;
                    labelParam6.Text = "ID: " + AllParametrs[param[5]].ID + "; " + AllParametrs[param[5]].Name;
                    if (AllParametrs[param[5]].variants.Count > 0) // если есть варианты
                    {
                        if (AllParametrs[param[5]].variants[1] == "Включен" || AllParametrs[param[5]].variants[0] == "Выключен")
                        {
                            paneltabControl.Controls.Add(checkBoxParam6);
                            checkBoxParam6.Location = new Point(20, 355);
                            checkBoxParam6.AutoSize = true;
                            checkBoxParam6.FlatStyle = FlatStyle.Flat;
                            checkBoxParam6.Text = AllParametrs[param[5]].variants[Convert.ToInt32(AllParametrs[param[5]].Value)];
                            if (AllParametrs[param[5]].Value == "1")
                            { checkBoxParam6.Checked = true; }
                            else
                            { checkBoxParam6.Checked = false; }
                        }
                        else
                        {
                            paneltabControl.Controls.Add(comboBoxParam6);
                            comboBoxParam6.Items.Clear();
                            comboBoxParam6.Location = new Point(20, 355);
                            comboBoxParam6.Size = new Size(230, 20);
                            comboBoxParam6.FlatStyle = FlatStyle.Flat;
                            comboBoxParam6.ForeColor = Color.FromArgb(3, 76, 144);
                            comboBoxParam6.Text = AllParametrs[param[5]].variants[Convert.ToInt32(AllParametrs[param[5]].Value)];
                            for (int i = 0; i < AllParametrs[param[5]].variants.Count; i++)
                            { comboBoxParam6.Items.Add(AllParametrs[param[5]].variants[i]); }
                        }
                    }
                    else
                    {
                        paneltabControl.Controls.Add(textBoxParam6);
                        textBoxParam6.Location = new Point(20, 355);
                        textBoxParam6.Size = new Size(230, 20);
                        textBoxParam6.BorderStyle = BorderStyle.FixedSingle;
                        textBoxParam6.ForeColor = Color.FromArgb(3, 76, 144);
                        textBoxParam6.Text = AllParametrs[param[5]].Value;
                    }
                }
            }

            // Second pass, driven by activesecretnode rather than the model lists. It runs after,
            // and in addition to, the branches above, placing its controls into the panel they
            // already filled. The three checks below are independent, so more than one can apply
            // to the same selection.
            if (activesecretnode != null)
            {
                // A node counts as a device when its text contains "Устройство" or "Device"
                // anywhere, not only at the start.
                if (activesecretnode.Text.Contains("Устройство") || activesecretnode.Text.Contains("Device")) //клик на устройстве
                {
                    labeltunes.Visible = false; // скрываем надпись о настройке на панели параметров
                    param1node = activenode;
                    // param1secretnode is stored alongside param1node, so both the selected node
                    // and the node whose text is shown remain available after this call.
                    param1secretnode = activesecretnode; //нода настроек 
                    paneltabControl.Controls.Add(labelAddress);
                    labelAddress.Location = new Point(0, 5);
                    labelAddress.AutoSize = true;
                    int start ;
                    // start is the position of the address label in the node text, searched for in
                    // the language that currentlang selects, and it is used by the Substring
                    // below.
                    if (currentlang != "eng")
                    {start = param1secretnode.Text.IndexOf("Адрес:");}
                    else
                    {start = param1secretnode.Text.IndexOf("Address:");}
                    // The caption is the whole node text with every semicolon removed, address
                    // label included.
                    labelAddress.Text = param1secretnode.Text.Replace(";", "");
                    paneltabControl.Controls.Add(textBoxAddress);
                    textBoxAddress.Location = new Point(20, 35);
                    textBoxAddress.Size = new Size(230, 20);
                    textBoxAddress.BorderStyle = BorderStyle.FixedSingle;
                    textBoxAddress.ForeColor = Color.FromArgb(3, 76, 144);
                    // The address is taken as everything past the label and its space, with
                    // semicolons stripped. For example, in "Адрес: 12;" the label starts at 0,
                    // "Адрес: " is seven characters long, and the result is "12".
                    textBoxAddress.Text = param1secretnode.Text.Substring(start + (currentlang != "eng" ? "Адрес: " : "Address: ").Length).Replace(";", "");
                }

                // Any node whose text contains "ID" is treated as a parameter. The test is a plain
                // case-sensitive substring search, so a text that also passed the device test
                // above runs both sections.
                if (activesecretnode.Text.Contains("ID"))  //клик на параметре
                {
                    labeltunes.Visible = false; // скрываем надпись о настройке на панели параметров
                    param1node = activenode;
                    param1secretnode = activesecretnode; //нода настроек 
                    paneltabControl.Controls.Add(labelParam1);
                    labelParam1.Location = new Point(0, 5);
                    labelParam1.AutoSize = true;
                    // The caption is cleaned by three removals applied in order. "Параметр ID: 5;
                    // название: Speed;" becomes "ID: 5; название: Speed;", then "ID: 5 название:
                    // Speed", then "ID: 5 Speed".
                    labelParam1.Text = param1secretnode.Text.Replace("Параметр ","").Replace(";","").Replace(" название:","");
                    // The first child holds the current value. A value equal to "Включен" or
                    // "Выключен" selects the check box, whose caption is that value and which is
                    // ticked only for "Включен".
                    if (param1secretnode.FirstNode.Text == "Включен" || param1secretnode.FirstNode.Text == "Выключен")
                    {
                        paneltabControl.Controls.Add(checkBoxParam1);
                        checkBoxParam1.Location = new Point(20, 35);
                        checkBoxParam1.AutoSize = true;
                        checkBoxParam1.FlatStyle = FlatStyle.Flat;
                        checkBoxParam1.Text = param1secretnode.FirstNode.Text;
                        if (param1secretnode.FirstNode.Text == "Включен")
                        {checkBoxParam1.Checked = true;}
                        else
                        {checkBoxParam1.Checked = false;}
                     }
                    else
                    if (param1secretnode.LastNode.LastNode != null)
                    {
                        // Otherwise the last child's own last child is inspected. If that
                        // grandchild is named "Варианты", its children are the list of choices and
                        // a combo box is used; any other grandchild gives a text box with the
                        // first child's text.
                        if (param1secretnode.LastNode.LastNode.Text == "Варианты")
                        {
                            paneltabControl.Controls.Add(comboBoxParam1);
                            comboBoxParam1.Items.Clear();
                            comboBoxParam1.Location = new Point(20, 35);
                            comboBoxParam1.Size = new Size(230, 20);
                            comboBoxParam1.FlatStyle = FlatStyle.Flat;
                            comboBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                            comboBoxParam1.Text = param1secretnode.FirstNode.Text;
                            // The child count is read once into k. Each item's text loses the
                            // "Вариант_ название: " prefix and every semicolon, so "Вариант_
                            // название: Low;" becomes "Low".
                            for (int i = 0, k = param1secretnode.LastNode.LastNode.Nodes.Count; i < k; i++)
                            { comboBoxParam1.Items.Add(param1secretnode.LastNode.LastNode.Nodes[i].Text.Replace("Вариант_ название: ", "").Replace(";", "")); }
                        }
                        else
                        {
                            paneltabControl.Controls.Add(textBoxParam1);
                            textBoxParam1.Location = new Point(20, 35);
                            textBoxParam1.Size = new Size(230, 20);
                            textBoxParam1.BorderStyle = BorderStyle.FixedSingle;
                            textBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                            textBoxParam1.Text = param1secretnode.FirstNode.Text;
                        }
                    }
                    else
                    {
                        // Reached when the last child has no children of its own: the value is
                        // then edited as free text, taken from the first child.
                        paneltabControl.Controls.Add(textBoxParam1);
                        textBoxParam1.Location = new Point(20, 35);
                        textBoxParam1.Size = new Size(230, 20);
                        textBoxParam1.BorderStyle = BorderStyle.FixedSingle;
                        textBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                        textBoxParam1.Text = param1secretnode.FirstNode.Text;
                    }
                }

                // Group branch: FullPath holds every ancestor's text joined by the tree's path
                // separator. This matches the two sensor roots and any node beneath them whose
                // path contains either name.
                if (activenode.FullPath.Contains("Внутренние_датчики") || activenode.FullPath.Contains("CAN_датчики")) //клик на группе
                {
                    // FirstNode is null for a node without children; that case is ruled out before
                    // its text is read.
                    if (activenode.FirstNode != null)
                    {
                        // Only nodes whose first child's text contains "ID" are filled, so an
                        // empty group, or a node holding something other than parameters, adds
                        // nothing here.
                        if (activenode.FirstNode.Text.Contains("ID")) //не реагирует на пустую группу
                        {
                            labeltunes.Visible = false; // скрываем надпись о настройке на панели параметров
                            // Each row is guarded by the child count. A group with three parameter
                            // children fills rows 1 to 3 and leaves rows 4 to 6 off the panel;
                            // children past the sixth are not shown.
                            if (activenode.Nodes.Count > 0)
                            {
                                param1node = activenode.Nodes[0];
                                // The row pairs child n of activenode with child n of
                                // activesecretnode. Both nodes must keep their children in the
                                // same order, and activesecretnode needs at least as many children
                                // as activenode.
                                param1secretnode = activesecretnode.Nodes[0]; //нода настроек
                                paneltabControl.Controls.Add(labelParam1);
                                labelParam1.Location = new Point(0, 5);
                                labelParam1.AutoSize = true;
                                // The caption comes from the activenode child, cleaned with the
                                // same three removals as in the parameter section above.
                                labelParam1.Text = param1node.Text.Replace("Параметр ", "").Replace(";", "").Replace(" название:", "");
                                // Whether a check box is used depends on the activenode child's
                                // first child, while its caption and checked state are read from
                                // the activesecretnode child's first child.
                                if (param1node.FirstNode.Text == "Включен" || param1node.FirstNode.Text == "Выключен")
                                {
                                    paneltabControl.Controls.Add(checkBoxParam1);
                                    // In this branch the first editor sits at y=30, five pixels
                                    // higher than the y=35 used for row 1 everywhere else; rows 2
                                    // to 6 use the same positions as the sensor rows.
                                    checkBoxParam1.Location = new Point(20, 30);
                                    checkBoxParam1.AutoSize = true;
                                    checkBoxParam1.FlatStyle = FlatStyle.Flat;
                                    checkBoxParam1.Text = param1secretnode.FirstNode.Text;
                                    if (param1secretnode.FirstNode.Text == "Включен")
                                    {checkBoxParam1.Checked = true;}
                                    else
                                    {checkBoxParam1.Checked = false;}
                                }
                                else
                                if (param1secretnode.LastNode.LastNode != null)
                                {
                                    // Same choice rule as the single-parameter section: a
                                    // grandchild named "Варианты" under the last child yields a
                                    // combo box, anything else a text box.
                                    if (param1secretnode.LastNode.LastNode.Text == "Варианты") // если есть варианты
                                    {
                                        paneltabControl.Controls.Add(comboBoxParam1);
                                        comboBoxParam1.Items.Clear();
                                        comboBoxParam1.Location = new Point(20, 30);
                                        comboBoxParam1.Size = new Size(230, 20);
                                        comboBoxParam1.FlatStyle = FlatStyle.Flat;
                                        comboBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                                        comboBoxParam1.Text = param1secretnode.FirstNode.Text;
                                        // Choice items are cleaned the same way as in the
                                        // parameter section, prefix and semicolons removed, in
                                        // child order.
                                        for (int i = 0, k = param1secretnode.LastNode.LastNode.Nodes.Count; i < k; i++)
                                        { comboBoxParam1.Items.Add(param1secretnode.LastNode.LastNode.Nodes[i].Text.Replace("Вариант_ название: ", "").Replace(";", "")); }
                                    }
                                    else
                                    {
                                        paneltabControl.Controls.Add(textBoxParam1);
                                        textBoxParam1.Location = new Point(20, 30);
                                        textBoxParam1.Size = new Size(230, 20);
                                        textBoxParam1.BorderStyle = BorderStyle.FixedSingle;
                                        textBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                                        textBoxParam1.Text = param1secretnode.FirstNode.Text;
                                    }
                                }
                                else
                                {
                                    // Reached when the secret row's last child has no children:
                                    // the first child's text is shown as free text.
                                    paneltabControl.Controls.Add(textBoxParam1);
                                    textBoxParam1.Location = new Point(20, 30);
                                    textBoxParam1.Size = new Size(230, 20);
                                    textBoxParam1.BorderStyle = BorderStyle.FixedSingle;
                                    textBoxParam1.ForeColor = Color.FromArgb(3, 76, 144);
                                    textBoxParam1.Text = param1secretnode.FirstNode.Text;
                                }
                            }

                            // Row 2 follows the same steps with param2node and param2secretnode,
                            // with the caption at y=70 and the editor at y=95.
                            if (activenode.Nodes.Count > 1)
                            {
                                param2node = activenode.Nodes[1];
                                param2secretnode = activesecretnode.Nodes[1]; //нода настроек
                                paneltabControl.Controls.Add(labelParam2);
                                labelParam2.Location = new Point(0, 70);
                                labelParam2.AutoSize = true;
                                labelParam2.Text = param2node.Text.Replace("Параметр ", "").Replace(";", "").Replace(" название:", "");
                                if (param2node.FirstNode.Text == "Включен" || param2node.FirstNode.Text == "Выключен")
                                {
                                    paneltabControl.Controls.Add(checkBoxParam2);
                                    checkBoxParam2.Location = new Point(20, 95);
                                    checkBoxParam2.AutoSize = true;
                                    checkBoxParam2.FlatStyle = FlatStyle.Flat;
                                    checkBoxParam2.Text = param2secretnode.FirstNode.Text;
                                    if (param2secretnode.FirstNode.Text == "Включен")
                                    {
                                        checkBoxParam2.Checked = true;
                                    }
                                    else
                                    {
                                        checkBoxParam2.Checked = false;
                                    }
                                }
                                else
                                if (param2secretnode.LastNode.LastNode != null)
                                {
                                    if (param2secretnode.LastNode.LastNode.Text == "Варианты") // если есть варианты
                                    {
                                        paneltabControl.Controls.Add(comboBoxParam2);
                                        comboBoxParam2.Items.Clear();
                                        comboBoxParam2.Location = new Point(20, 95);
                                        comboBoxParam2.FlatStyle = FlatStyle.Flat;
                                        comboBoxParam2.Size = new Size(230, 20);
                                        comboBoxParam2.ForeColor = Color.FromArgb(3, 76, 144);
                                        comboBoxParam2.Text = param2secretnode.FirstNode.Text;
                                        for (int i = 0, k = param2secretnode.LastNode.LastNode.Nodes.Count; i < k; i++)
                                        { comboBoxParam2.Items.Add(param2secretnode.LastNode.LastNode.Nodes[i].Text.Replace("Вариант_ название: ", "").Replace(";", "")); }
                                    }
                                    else
                                    {
                                        paneltabControl.Controls.Add(textBoxParam2);
                                        textBoxParam2.Location = new Point(20, 95);
                                        textBoxParam2.BorderStyle = BorderStyle.FixedSingle;
                                        textBoxParam2.Size = new Size(230, 20);
                                        textBoxParam2.ForeColor = Color.FromArgb(3, 76, 144);
                                        textBoxParam2.Text = param2secretnode.FirstNode.Text;
                                    }
                                }
                                else
                                {
                                    paneltabControl.Controls.Add(textBoxParam2);
                                    textBoxParam2.Location = new Point(20, 95);
                                    textBoxParam2.BorderStyle = BorderStyle.FixedSingle;
                                    textBoxParam2.Size = new Size(230, 20);
                                    textBoxParam2.ForeColor = Color.FromArgb(3, 76, 144);
                                    textBoxParam2.Text = param2secretnode.FirstNode.Text;
                                }
                            }

                            // Row 3 follows the same steps with param3node and param3secretnode,
                            // with the caption at y=135 and the editor at y=160.
                            if (activenode.Nodes.Count > 2)
                            {
                                param3node = activenode.Nodes[2];
                                param3secretnode = activesecretnode.Nodes[2]; //нода настроек 
                                paneltabControl.Controls.Add(labelParam3);
                                labelParam3.Location = new Point(0, 135);
                                labelParam3.AutoSize = true;
                                labelParam3.Text = param3node.Text.Replace("Параметр ", "").Replace(";", "").Replace(" название:", "");
                                if (param3node.FirstNode.Text == "Включен" || param3node.FirstNode.Text == "Выключен")
                                {
                                    paneltabControl.Controls.Add(checkBoxParam3);
                                    checkBoxParam3.Location = new Point(20, 160);
                                    checkBoxParam3.AutoSize = true;
                                    checkBoxParam3.FlatStyle = FlatStyle.Flat;
                                    checkBoxParam3.Text = param3secretnode.FirstNode.Text;
                                    if (param3secretnode.FirstNode.Text == "Включен")
                                    {checkBoxParam3.Checked = true;}
                                    else
                                    {checkBoxParam3.Checked = false;}
                                }
                                else
                                if (param3secretnode.LastNode.LastNode != null)
                                {
                                    if (param3secretnode.LastNode.LastNode.Text == "Варианты") // если есть варианты
                                    {
                                        paneltabControl.Controls.Add(comboBoxParam3);
                                        comboBoxParam3.Items.Clear();
                                        comboBoxParam3.Location = new Point(20, 160);
                                        comboBoxParam3.FlatStyle = FlatStyle.Flat;
                                        comboBoxParam3.ForeColor = Color.FromArgb(3, 76, 144);
                                        comboBoxParam3.Size = new Size(230, 20);
                                        comboBoxParam3.Text = param3secretnode.FirstNode.Text;
                                        for (int i = 0, k = param3secretnode.LastNode.LastNode.Nodes.Count; i < k; i++)
                                        { comboBoxParam3.Items.Add(param3secretnode.LastNode.LastNode.Nodes[i].Text.Replace("Вариант_ название: ", "").Replace(";", "")); }
                                    }
                                    else
                                    {
                                        paneltabControl.Controls.Add(textBoxParam3);
                                        textBoxParam3.Location = new Point(20, 160);
                                        textBoxParam3.BorderStyle = BorderStyle.FixedSingle;
                                        textBoxParam3.Size = new Size(230, 20);
                                        textBoxParam3.ForeColor = Color.FromArgb(3, 76, 144);
                                        textBoxParam3.Text = param3secretnode.FirstNode.Text;
                                    }
                                }
                                else
                                {
                                    paneltabControl.Controls.Add(textBoxParam3);
                                    textBoxParam3.Location = new Point(20, 160);
                                    textBoxParam3.Size = new Size(230, 20);
                                    textBoxParam3.BorderStyle = BorderStyle.FixedSingle;
                                    textBoxParam3.ForeColor = Color.FromArgb(3, 76, 144);
                                    textBoxParam3.Text = param3secretnode.FirstNode.Text;
                                }
                            }

                            // Row 4 follows the same steps with param4node and param4secretnode,
                            // with the caption at y=200 and the editor at y=225.
                            if (activenode.Nodes.Count > 3)
                            {
                                param4node = activenode.Nodes[3];
                                param4secretnode = activesecretnode.Nodes[3]; //нода настроек 
                                paneltabControl.Controls.Add(labelParam4);
                                labelParam4.Location = new Point(0, 200);
                                labelParam4.AutoSize = true;
                                labelParam4.Text = param4node.Text.Replace("Параметр ", "").Replace(";", "").Replace(" название:", "");
                                if (param4node.FirstNode.Text == "Включен" || param4node.FirstNode.Text == "Выключен")
                                {
                                    paneltabControl.Controls.Add(checkBoxParam4);
                                    checkBoxParam4.Location = new Point(20, 225);
                                    checkBoxParam4.AutoSize = true;
                                    checkBoxParam4.FlatStyle = FlatStyle.Flat;
                                    checkBoxParam4.Text = param4secretnode.FirstNode.Text;
                                    if (param4secretnode.FirstNode.Text == "Включен")
                                    {checkBoxParam4.Checked = true;}
                                    else
                                    {checkBoxParam4.Checked = false;}
                                }
                                else
                                if (param4secretnode.LastNode.LastNode != null)
                                {
                                    if (param4secretnode.LastNode.LastNode.Text == "Варианты") // если есть варианты
                                    {
                                        paneltabControl.Controls.Add(comboBoxParam4);
                                        comboBoxParam4.Items.Clear();
                                        comboBoxParam4.Location = new Point(20, 225);
                                        comboBoxParam4.FlatStyle = FlatStyle.Flat;
                                        comboBoxParam4.Size = new Size(230, 20);
                                        comboBoxParam4.ForeColor = Color.FromArgb(3, 76, 144);
                                        comboBoxParam4.Text = param4secretnode.FirstNode.Text;
                                        for (int i = 0, k = param4secretnode.LastNode.LastNode.Nodes.Count; i < k; i++)
                                        { comboBoxParam4.Items.Add(param4secretnode.LastNode.LastNode.Nodes[i].Text.Replace("Вариант_ название: ", "").Replace(";", "")); }
                                    }
                                    else
                                    {
                                        paneltabControl.Controls.Add(textBoxParam4);
                                        textBoxParam4.Location = new Point(20, 225);
                                        textBoxParam4.BorderStyle = BorderStyle.FixedSingle;
                                        textBoxParam4.Size = new Size(230, 20);
                                        textBoxParam4.ForeColor = Color.FromArgb(3, 76, 144);
                                        textBoxParam4.Text = param4secretnode.FirstNode.Text;
                                    }
                                }
                                else
                                {
                                    paneltabControl.Controls.Add(textBoxParam4);
                                    textBoxParam4.Location = new Point(20, 225);
                                    textBoxParam4.BorderStyle = BorderStyle.FixedSingle;
                                    textBoxParam4.Size = new Size(225, 20);
                                    textBoxParam4.ForeColor = Color.FromArgb(3, 76, 144);
                                    textBoxParam4.Text = param4secretnode.FirstNode.Text;
                                }
                            }

                            // Row 5 follows the same steps with param5node and param5secretnode,
                            // with the caption at y=265 and the editor at y=290.
                            if (activenode.Nodes.Count > 4)
                            {
                                param5node = activenode.Nodes[4];
                                param5secretnode = activesecretnode.Nodes[4]; //нода настроек 
                                paneltabControl.Controls.Add(labelParam5);
                                labelParam5.Location = new Point(0, 265);
                                labelParam5.AutoSize = true;
                                labelParam5.Text = param5node.Text.Replace("Параметр ", "").Replace(";", "").Replace(" название:", "");
                                if (param5node.FirstNode.Text == "Включен" || param5node.FirstNode.Text == "Выключен")
                                {
                                    paneltabControl.Controls.Add(checkBoxParam5);
                                    checkBoxParam5.Location = new Point(20, 290);
                                    checkBoxParam5.AutoSize = true;
                                    checkBoxParam5.FlatStyle = FlatStyle.Flat;
                                    checkBoxParam5.Text = param5secretnode.FirstNode.Text;
                                    if (param5secretnode.FirstNode.Text == "Включен")
                                    {checkBoxParam5.Checked = true;}
                                    else
                                    {checkBoxParam5.Checked = false;}
                                }
                                else
                                if (param5secretnode.LastNode.LastNode != null)
                                {
                                    if (param5secretnode.LastNode.LastNode.Text == "Варианты") // если есть варианты
                                    {
                                        paneltabControl.Controls.Add(comboBoxParam5);
                                        comboBoxParam5.Items.Clear();
                                        comboBoxParam5.Location = new Point(20, 290);
                                        comboBoxParam5.FlatStyle = FlatStyle.Flat;
                                        comboBoxParam5.ForeColor = Color.FromArgb(3, 76, 144);
                                        comboBoxParam5.Size = new Size(230, 20);
                                        comboBoxParam5.Text = param5secretnode.FirstNode.Text;
                                        for (int i = 0, k = param5secretnode.LastNode.LastNode.Nodes.Count; i < k; i++)
                                        { comboBoxParam5.Items.Add(param5secretnode.LastNode.LastNode.Nodes[i].Text.Replace("Вариант_ название: ", "").Replace(";", "")); }
                                    }
                                    else
                                    {
                                        paneltabControl.Controls.Add(textBoxParam5);
                                        textBoxParam5.Location = new Point(20, 290);
                                        textBoxParam5.BorderStyle = BorderStyle.FixedSingle;
                                        textBoxParam5.Size = new Size(230, 20);
                                        textBoxParam5.ForeColor = Color.FromArgb(3, 76, 144);
                                        textBoxParam5.Text = param5secretnode.FirstNode.Text;
                                    }
                                }
                                else
                                {
                                    paneltabControl.Controls.Add(textBoxParam5);
                                    textBoxParam5.Location = new Point(20, 290);
                                    textBoxParam5.BorderStyle = BorderStyle.FixedSingle;
                                    textBoxParam5.Size = new Size(225, 20);
                                    textBoxParam5.ForeColor = Color.FromArgb(3, 76, 144);
                                    textBoxParam5.Text = param5secretnode.FirstNode.Text;
                                }
                            }

                            // Row 6, the last slot, with the caption at y=330 and the editor at
                            // y=355; children of activenode beyond index 5 get no row and are
                            // never shown.
                            if (activenode.Nodes.Count > 5)
                            {
                                param6node = activenode.Nodes[5];
                                param6secretnode = activesecretnode.Nodes[5]; //нода настроек 
                                paneltabControl.Controls.Add(labelParam6);
                                labelParam6.Location = new Point(0, 330);
                                labelParam6.AutoSize = true;
                                labelParam6.Text = param6node.Text.Replace("Параметр ", "").Replace(";", "").Replace(" название:", "");
                                if (param6node.FirstNode.Text == "Включен" || param6node.FirstNode.Text == "Выключен")
                                {
                                    paneltabControl.Controls.Add(checkBoxParam6);
                                    checkBoxParam6.Location = new Point(20, 355);
                                    checkBoxParam6.AutoSize = true;
                                    checkBoxParam6.FlatStyle = FlatStyle.Flat;
                                    checkBoxParam6.Text = param6secretnode.FirstNode.Text;
                                    if (param6secretnode.FirstNode.Text == "Включен")
                                    {checkBoxParam6.Checked = true;}
                                    else
                                    {checkBoxParam6.Checked = false;}
                                }
                                else
                                if (param6secretnode.LastNode.LastNode != null)
                                {
                                    if (param6secretnode.LastNode.LastNode.Text == "Варианты") // если есть варианты
                                    {
                                        paneltabControl.Controls.Add(comboBoxParam6);
                                        comboBoxParam6.Items.Clear();
                                        comboBoxParam6.Location = new Point(20, 355);
                                        comboBoxParam6.Size = new Size(230, 20);
                                        comboBoxParam6.FlatStyle = FlatStyle.Flat;
                                        comboBoxParam6.ForeColor = Color.FromArgb(3, 76, 144);
                                        comboBoxParam6.Text = param6secretnode.FirstNode.Text;
                                        for (int i = 0, k = param6secretnode.LastNode.LastNode.Nodes.Count; i < k; i++)
                                        { comboBoxParam6.Items.Add(param6secretnode.LastNode.LastNode.Nodes[i].Text.Replace("Вариант_ название: ", "").Replace(";", "")); }
                                    }
                                    else
                                    {
                                        paneltabControl.Controls.Add(textBoxParam6);
                                        textBoxParam6.Location = new Point(20, 355);
                                        textBoxParam6.Size = new Size(230, 20);
                                        textBoxParam6.BorderStyle = BorderStyle.FixedSingle;
                                        textBoxParam6.ForeColor = Color.FromArgb(3, 76, 144);
                                        textBoxParam6.Text = param6secretnode.FirstNode.Text;
                                    }
                                }
                                else
                                {
                                    paneltabControl.Controls.Add(textBoxParam6);
                                    textBoxParam6.Location = new Point(20, 355);
                                    textBoxParam6.BorderStyle = BorderStyle.FixedSingle;
                                    textBoxParam6.Size = new Size(225, 20);
                                    textBoxParam6.ForeColor = Color.FromArgb(3, 76, 144);
                                    textBoxParam6.Text = param6secretnode.FirstNode.Text;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
