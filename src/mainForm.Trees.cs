/*
 * Loads a device configuration file into the flat lists AllDevices, AllGroups, AllParametrs,
 * AllVariables and AllCommands, shows them in two tree views, lets the user edit and link them,
 * and writes them back to a file. Items point to their parents by index into these lists, with
 * parrentGroup -1 meaning directly under a device, and to their tree nodes through nodeMain,
 * nodeVar or nodeComm. Event handlers find the item behind a node by comparing these stored node
 * references. Parsing adds each group before its children, so a parent's index is always lower
 * than its children's, and createTrees relies on that order when it attaches nodes. Dropping a
 * variable on a CAN group copies the variable's bit layout into that group's parameters. The
 * shared flags block and selectOnDragOver coordinate the recursive check cascade and the selection
 * made while dragging.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Text;


namespace Connect_configurator
{
	public partial class mainForm : System.Windows.Forms.Form
	{
		#region Обработчики событий

		/// <summary>
		/// Only non-root nodes that are some variable's nodeVar trigger anything. Device roots and
		/// a variable's detail lines do not. The expansion does not depend on which variable was
		/// picked: every top-level node in the main tree with a child whose text contains "CAN
		/// датчики" is expanded together with that child.
		/// </summary>
		void tvVariables_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) //чтобы при выделении переменной на левом экране раскрывались выделенная переменная и датчики в нижнем окне
		{
			if (e.Node.Parent != null)
			{
				foreach (Variable var in AllVariables)
				{
					if (e.Node == var.nodeVar)
					{
						TreeNodeCollection nodes = this.tvMainTree.Nodes;
						foreach (TreeNode n in nodes)
						{
							for (int i = 0; i < n.Nodes.Count; i++)
								if (n.Nodes[i].Text.Contains("CAN датчики"))
								{
									n.Expand();
									n.Nodes[i].Expand();
								}
						}
					}
				}
			}
		}

		#region обработчики параметров
		/// <summary>
		/// Finds the parameter currently bound to slot 1 through param1node and stores the check
		/// state as "1" or "0", updating the caption to match. The loop stops at the first
		/// parameter whose node matches.
		/// </summary>
		void checkBoxParam1_ChackedChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param1node)
				{
					if (checkBoxParam1.Checked) { checkBoxParam1.Text = "Включен"; param.Value = "1"; }
					else { checkBoxParam1.Text = "Выключен"; param.Value = "0"; }
					break;
				}
			}
		}

		/// <summary>
		/// Stores the position of the chosen text within the parameter's variants as a string. For
		/// example, with variants {"Off","On","Auto"} and "Auto" selected, Value becomes "2". Text
		/// that matches no variant leaves Value unchanged.
		/// </summary>
		void comboBoxParam1_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param1node)
				{
					for (int i = 0; i < param.variants.Count; i++)
					{
						if (comboBoxParam1.Text == param.variants[i])
						{
							param.Value = Convert.ToString(i);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the raw text into Value on every change, with no checking, so the parameter
		/// follows each keystroke.
		/// </summary>
		void textBoxParam1_TextChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param1node)
				{
					param.Value = textBoxParam1.Text;
					break;
				}
			}
		}

		/// <summary>
		/// correctAddress signals rejection with the literal "ERROR". In that case the device
		/// address is left as it was. Otherwise the returned string, not the typed text, is passed
		/// on to DeviceAddressChange.
		/// </summary>
		void textBoxAddress_Leave(object sender, EventArgs e) 
		{
			string result = correctAddress(textBoxAddress.Text);
			if (result != "ERROR") {
				DeviceAddressChange(result);
			}
		}

		/// <summary>
		/// Same as slot 1, but for the parameter behind param2node.
		/// </summary>
		void checkBoxParam2_ChackedChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param2node)
				{
					if (checkBoxParam2.Checked) { checkBoxParam2.Text = "Включен"; param.Value = "1"; }
					else { checkBoxParam2.Text = "Выключен"; param.Value = "0"; }
					break;
				}
			}
		}

		/// <summary>
		/// Same index-as-value mapping as slot 1, for param2node.
		/// </summary>
		void comboBoxParam2_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param2node)
				{
					for (int i = 0; i < param.variants.Count; i++)
					{
						if (comboBoxParam2.Text == param.variants[i])
						{
							param.Value = Convert.ToString(i);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same raw text copy as slot 1, for param2node.
		/// </summary>
		void textBoxParam2_TextChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param2node)
				{
					param.Value = textBoxParam2.Text;
					break;
				}
			}
		}

		/// <summary>
		/// Same as slot 1, for param3node.
		/// </summary>
		void checkBoxParam3_ChackedChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param3node)
				{
					if (checkBoxParam3.Checked) { checkBoxParam3.Text = "Включен"; param.Value = "1"; }
					else { checkBoxParam3.Text = "Выключен"; param.Value = "0"; }
					break;
				}
			}
		}

		void comboBoxParam3_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param3node)
				{
					for (int i = 0; i < param.variants.Count; i++)
					{
						if (comboBoxParam3.Text == param.variants[i])
						{
							param.Value = Convert.ToString(i);
							break;
						}
					}
				}
			}
		}

		void textBoxParam3_TextChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param3node)
				{
					param.Value = textBoxParam3.Text;
					break;
				}
			}
		}

		/// <summary>
		/// Same as slot 1, for param4node.
		/// </summary>
		void checkBoxParam4_ChackedChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param4node)
				{
					if (checkBoxParam4.Checked) { checkBoxParam4.Text = "Включен"; param.Value = "1"; }
					else { checkBoxParam4.Text = "Выключен"; param.Value = "0"; }
					break;
				}
			}
		}

		void comboBoxParam4_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param4node)
				{
					for (int i = 0; i < param.variants.Count; i++)
					{
						if (comboBoxParam4.Text == param.variants[i])
						{
							param.Value = Convert.ToString(i);
							break;
						}
					}
				}
			}
		}

		void textBoxParam4_TextChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param4node)
				{
					param.Value = textBoxParam4.Text;
					break;
				}
			}
		}

		/// <summary>
		/// Same as slot 1, for param5node.
		/// </summary>
		void checkBoxParam5_ChackedChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param5node)
				{
					if (checkBoxParam5.Checked) { checkBoxParam5.Text = "Включен"; param.Value = "1"; }
					else { checkBoxParam5.Text = "Выключен"; param.Value = "0"; }
					break;
				}
			}
		}

		void comboBoxParam5_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param5node)
				{
					for (int i = 0; i < param.variants.Count; i++)
					{
						if (comboBoxParam5.Text == param.variants[i])
						{
							param.Value = Convert.ToString(i);
							break;
						}
					}
				}
			}
		}

		void textBoxParam5_TextChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param5node)
				{
					param.Value = textBoxParam5.Text;
					break;
				}
			}
		}

		/// <summary>
		/// Same as slot 1, for param6node.
		/// </summary>
		void checkBoxParam6_ChackedChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param6node)
				{
					if (checkBoxParam6.Checked) { checkBoxParam6.Text = "Включен"; param.Value = "1"; }
					else { checkBoxParam6.Text = "Выключен"; param.Value = "0"; }
					break;
				}
			}
		}

		void comboBoxParam6_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param6node)
				{
					for (int i = 0; i < param.variants.Count; i++)
					{
						if (comboBoxParam6.Text == param.variants[i])
						{
							param.Value = Convert.ToString(i);
							break;
						}
					}
				}
			}
		}

		void textBoxParam6_TextChanged(object sender, EventArgs e)
		{
			foreach (Parametr param in AllParametrs)
			{
				if (param.nodeMain == this.param6node)
				{
					param.Value = textBoxParam6.Text;
					break;
				}
			}
		}

		#endregion

		#region обработчики команд

		void textBoxCommand1_TextChanged(object sender, EventArgs e)
		{
		}

		void textBoxCommand2_TextChanged(object sender, EventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Switches the file and tree toolbar picture boxes to their active images and enables
		/// them. pbAP, pbRequest, pbSend and pbBoot, which setPassiveFormState greys out, are not
		/// touched here and stay as they are.
		/// </summary>
		void setActiveFormState()
		{
			pictureBox_save.Image = SaveFileactive;
			pictureBoxdefault.Image = Restoreactive;
			pbselectall.Image = Selectactive;
			pbclearall.Image = Clearactive;
			pbDevremove.Image = Minusactive;
			pbsearchVar.Image = Searchactive;
			pbsearchMain.Image = Searchactive;
			pbclearsearch1.Image = Clearactive;
			pbclearsearch2.Image = Clearactive;
			pbopenclose1.Image = Treeactive;
			pbopenclose2.Image = Treeactive;
			pictureBox_save.Enabled = true;
			pictureBoxdefault.Enabled = true;
			pbselectall.Enabled = true;
			pbclearall.Enabled = true;
			pbDevremove.Enabled = true;
			pbsearchVar.Enabled = true;
			pbsearchMain.Enabled = true;
			pbclearsearch1.Enabled = true;
			pbclearsearch2.Enabled = true;
			pbopenclose1.Enabled = true;
			pbopenclose2.Enabled = true;
		}

		/// <summary>
		/// Greys out and disables every toolbar picture box, including the address, request, send
		/// and boot buttons that setActiveFormState leaves alone.
		/// </summary>
		void setPassiveFormState()
		{
			pictureBox_save.Image = SaveFilepassive;
			pictureBoxdefault.Image = Restorepassive;
			pbselectall.Image = Selectpassive;
			pbclearall.Image = Clearpassive;
			pbDevremove.Image = Minuspassive;
			pbsearchVar.Image = Searchpassive;
			pbsearchMain.Image = Searchpassive;
			pbclearsearch1.Image = Clearpassive;
			pbclearsearch2.Image = Clearpassive;
			pbopenclose1.Image = Treepassive;
			pbopenclose2.Image = Treepassive;
			pbAP.Image = this.AddressGrey;
			pbRequest.Image = this.RequestGrey;
			pbSend.Image = this.SendGrey;
			pbBoot.Image = this.Bootpassive;
			pbBoot.Enabled = false;
			pictureBox_save.Enabled = false;
			pictureBoxdefault.Enabled = false;
			pbselectall.Enabled = false;
			pbclearall.Enabled = false;
			pbDevremove.Enabled = false;
			pbsearchVar.Enabled = false;
			pbsearchMain.Enabled = false;
			pbclearsearch1.Enabled = false;
			pbclearsearch2.Enabled = false;
			pbopenclose1.Enabled = false;
			pbopenclose2.Enabled = false;
			pbAP.Enabled = false;
			pbRequest.Enabled = false;
			pbSend.Enabled = false;
		}

		//Обработчики Drag and Drop

		void tvVariables_ItemDrag(object sender, ItemDragEventArgs e)
		{
			//initiate the DoDragDrop
			if (e.Button == MouseButtons.Left)
			{
				// The dragged TreeNode itself is the drag data, and only Copy is offered. The drop
				// handler ignores this data and reads tvVariables.SelectedNode instead.
				this.DoDragDrop(e.Item, DragDropEffects.Copy);
			}
		}

		void tvMainTree_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts whatever effect the source allows, which for drags started in tvVariables is
			// Copy.
			e.Effect = e.AllowedEffect;
		}

		void tvVariables_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = e.AllowedEffect;
		}

		/// <summary>
		/// selectOnDragOver lets the node under the cursor be selected only once per drag, on the
		/// first DragOver, so the node being dragged stays selected while the mouse moves on. A drop
		/// on either tree sets it back.
		/// </summary>
		void tvVariables_DragOver(object sender, DragEventArgs e)
		{
			if (selectOnDragOver)
			{
				// DragEventArgs X and Y are screen coordinates, so they are converted to
				// tree-client coordinates before the hit test. When the cursor is over no node,
				// GetNodeAt returns null and the selection is cleared.
				Point pt = tvVariables.PointToClient(new Point(e.X, e.Y));
				tvVariables.SelectedNode = tvVariables.GetNodeAt(pt);
				selectOnDragOver = false;
			}
		}

		void tvVariables_DragDrop(object sender, DragEventArgs e)
		{
			selectOnDragOver = true;
		}
		/// <summary>
		/// Binds the variable selected in tvVariables to the CAN group under the drop point and
		/// fills that group's parameters from the variable. A message is shown and nothing changes
		/// if the selection is not a variable or the target is not a suitable group.
		/// </summary>
		void tvMainTree_DragDrop(object sender, DragEventArgs e)
		{
			bool varFlag = false;
			bool groupFound = false;
			flag = false;
			// selectOnDragOver is reset here so the next drag over tvVariables can again select the
			// node under the cursor.
			selectOnDragOver = true;
			int groupnum = -1;
			int varnum = -1;
			int varFoundNum = -1;
			// Converts the drop point from screen to client coordinates. A drop on empty space
			// gives a null target, which matches no group.
			Point pt = tvMainTree.PointToClient(new Point(e.X, e.Y));
			TreeNode targetNode = tvMainTree.GetNodeAt(pt);
			// The dragged item is identified by the current selection in tvVariables. Its group
			// index is kept so the owning device can be found later.
			for (int i = 0; i < AllVariables.Count; i++)
			{
				if (AllVariables[i].nodeVar == tvVariables.SelectedNode)
				{
					groupnum = AllVariables[i].parrentGroup;
					varFoundNum = i;
					varFlag = true;
					break;
				}
			}
			// Shown when the selected node is not a variable, for example a device root or one of
			// a variable's detail lines.
			if (!varFlag) { MessageBox.Show(mbVarMove); }
			else
			{
				for (int i = 0; i < AllGroups.Count; i++)
				{
					// The target must be a group whose name contains "CAN", whose Type is not
					// "Датчик", and whose name is not the "CAN датчики" container itself.
					if (AllGroups[i].nodeMain == targetNode && AllGroups[i].Name.Contains("CAN") && AllGroups[i].Type != "Датчик" && !AllGroups[i].Name.Contains("CAN датчики"))
					{
						groupFound = true;
						varnum = i;
						AllGroups[i].Variable = AllVariables[varFoundNum].Name;
						// The label is rebuilt from Name each time, so a repeated drop replaces
						// the previous variable in the text instead of appending to it.
						AllGroups[i].nodeMain.Text = AllGroups[i].Name + (currentlang == "eng" ? ", Variable: " : ", Переменная: ") + AllVariables[varFoundNum].Name;
						break;
					}
				}
				if (!groupFound) { MessageBox.Show(mbVarMove2); }
			}
			if (groupFound & varFlag)
			{
				// deviceSearch resolves the variable's group to an index in AllDevices. Any
				// negative result keeps the "not set" text as the address.
				int index = deviceSearch(groupnum);
				string deviceadr;
				if (currentlang == "eng") { deviceadr = "not set"; } else { deviceadr = "не задано"; }
				if (index > -1) { deviceadr = AllDevices[index].deviceAddress; }
				int Groupindex = -1;
				// Picks the first group whose parent is the target group and whose name contains
				// "CAN". Its parameters receive the variable's values. Parsed parameters never
				// carry -1, so if no such child exists, nothing below is written.
				for (int i = 0; i < AllGroups.Count; i++)
				{
					if (AllGroups[i].parrentGroup == varnum && AllGroups[i].Name.Contains("CAN"))
					{
						Groupindex = i; //Вычисляем индекс параметров этой группы датчика
						break;
					}
				}
				// Each parameter name is matched in both Russian and English, so files saved in
				// either language are filled the same way.
				foreach (Parametr par in AllParametrs)
				{
					if (par.parrentGroup == Groupindex)
					{
						if (par.Name == "Разрядность" || par.Name == "Digits") { par.Value = AllVariables[varFoundNum].Digit; }
						else if (par.Name == "Адрес на шине CONNECT-BUS" || par.Name == "Address on CONNECT-BUS") { par.Value = deviceadr; }
						else if (par.Name == "PGN") { par.Value = AllVariables[varFoundNum].PGN; }
						else if (par.Name == "СтартБит" || par.Name == "StratBit") { par.Value = AllVariables[varFoundNum].StartBit; }
						else if (par.Name == "БитВсего" || par.Name == "TotalBit") { par.Value = AllVariables[varFoundNum].Bits; }
						else if (par.Name == "Таймаут" || par.Name == "Timeout") { par.Value = AllVariables[varFoundNum].Timeout; }
					}
				}
			}
		}

		#endregion

		#region Методы

		//создание деревьев xml-файла
		void createTrees() ////создание дерева bus_items при открытии файла конфигурации через функция serelization_test
		{
			// Rebuilds both trees from scratch. Every visible device gets a root with the same
			// text in each tree, and invisible devices get no node.
			tvMainTree.Nodes.Clear();
			tvVariables.Nodes.Clear();
			foreach (Device dev in AllDevices)
			{
				if (dev.visible)
				{
					if (currentlang == "eng") 
					{
						tvMainTree.Nodes.Add("Address: " + dev.deviceAddress + ". Device: " + dev.deviceName + ", " + dev.deviceDescription);
						tvVariables.Nodes.Add("Address: " + dev.deviceAddress + ". Device: " + dev.deviceName + ", " + dev.deviceDescription);
					}
					else
					{
						tvMainTree.Nodes.Add("Адрес: " + dev.deviceAddress + ". Устройство: " + dev.deviceName + ", " + dev.deviceDescription);
						tvVariables.Nodes.Add("Адрес: " + dev.deviceAddress + ". Устройство: " + dev.deviceName + ", " + dev.deviceDescription);
					}
					
					// The new roots are stored on the device so that groups can later attach by
					// parrentDevice index.
					dev.nodeMain = tvMainTree.Nodes[tvMainTree.Nodes.Count - 1];
					dev.nodeVar = tvVariables.Nodes[tvVariables.Nodes.Count - 1];
				}
			}
			// With no visible device left (all removed) there is nothing to select.
			if (tvMainTree.Nodes.Count > 0) tvMainTree.SelectedNode = tvMainTree.Nodes[0];
			// Groups directly under a device go into the main tree, except the "Переменные" or
			// "Variables" group, which goes into the variables tree. Nested groups follow their
			// parent: into the main tree if the parent has a main node, otherwise under the
			// parent's variables node.
			foreach (Group gr in AllGroups)
			{
				if (gr.visible)
				{
					if (gr.parrentGroup == -1) //parrentgroup == -1 когда группа находится напрямую дочерняя устройству
					{
						if (gr.Name != "Переменные" && gr.Name != "Variables")
						{
							AllDevices[gr.parrentDevice].nodeMain.Nodes.Add(gr.Name);
							gr.nodeMain = AllDevices[gr.parrentDevice].nodeMain.LastNode;
						}
						else
						{
							AllDevices[gr.parrentDevice].nodeVar.Nodes.Add(gr.Name);
							gr.nodeVar = AllDevices[gr.parrentDevice].nodeVar.LastNode;
						}
					}
					else if (gr.parrentGroup > -1) //parrentgroup > -1 когда группа находится дочерняя другой группе
					{
						if (AllGroups[gr.parrentGroup].nodeMain != null)
						{
							// "не установлено" and "not assigned" are the placeholders SaveGroup
							// writes for an unset variable. Such groups show only their name, and
							// bound groups show the variable after it.
							if (gr.Variable == "не установлено" || gr.Variable == "not assigned") { AllGroups[gr.parrentGroup].nodeMain.Nodes.Add(gr.Name); }
							else
							{
								if (currentlang == "eng") { AllGroups[gr.parrentGroup].nodeMain.Nodes.Add(gr.Name + ", Variable: " + gr.Variable); }
								else { AllGroups[gr.parrentGroup].nodeMain.Nodes.Add(gr.Name + ", Переменная: " + gr.Variable); }
							}
							gr.nodeMain = AllGroups[gr.parrentGroup].nodeMain.LastNode;
						}
						else
						{
							AllGroups[gr.parrentGroup].nodeVar.Nodes.Add(gr.Name);
							gr.nodeVar = AllGroups[gr.parrentGroup].nodeVar.LastNode;
						}
					}
				}
			}
			// The "ID: " prefix on parameter labels is what tvMainTree_AfterCheck uses to tell
			// parameters from groups.
			foreach (Parametr par in AllParametrs)
			{
				if (par.visible)
				{
					AllGroups[par.parrentGroup].nodeMain.Nodes.Add("ID: " + par.ID + ", " + par.Name);
					par.nodeMain = AllGroups[par.parrentGroup].nodeMain.LastNode;
					// Setting Checked raises AfterCheck, which increments paramscount and sets
					// selected again. Parameters saved as selected are therefore counted as the
					// tree is built.
					if (par.selected) { par.nodeMain.Checked = true; }
				}
			}
			// Each visible variable gets a node under its group in the variables tree, with five
			// read-only detail children labelled in the current language.
			foreach (Variable var in AllVariables)
			{
				if (var.visible)
				{
					AllGroups[var.parrentGroup].nodeVar.Nodes.Add(var.Name);
					var.nodeVar = AllGroups[var.parrentGroup].nodeVar.LastNode;
					if (currentlang == "eng")
					{
						var.nodeVar.Nodes.Add("Digits: " + var.Digit);
						var.nodeVar.Nodes.Add("PGN: " + var.PGN);
						var.nodeVar.Nodes.Add("Start bit: " + var.StartBit);
						var.nodeVar.Nodes.Add("Total bit: " + var.Bits);
						var.nodeVar.Nodes.Add("Timeout: " + var.Timeout);
					}
					else
					{
						var.nodeVar.Nodes.Add("Разрядность: " + var.Digit);
						var.nodeVar.Nodes.Add("PGN: " + var.PGN);
						var.nodeVar.Nodes.Add("Стартовый бит: " + var.StartBit);
						var.nodeVar.Nodes.Add("Всего бит: " + var.Bits);
						var.nodeVar.Nodes.Add("Таймаут: " + var.Timeout);
					}
				}
			}
			// Commands hang under their group in the main tree and keep their node in nodeComm.
			foreach (Command comm in AllCommands)
			{
				if (comm.visible)
				{
					AllGroups[comm.parrentGroup].nodeMain.Nodes.Add(comm.commandName);
					comm.nodeComm = AllGroups[comm.parrentGroup].nodeMain.LastNode;
				}
			}

		}
		//создание деревьев по адресу
		void createTreesAddr() //создание в деревьях только узлов устройств
		{
			// Rebuilds only the device roots. Groups, parameters, variables and commands are not
			// re-added, so their stored node references point to nodes that are no longer in
			// either tree until createTrees runs again.
			tvMainTree.Nodes.Clear();
			tvVariables.Nodes.Clear();
			foreach (Device dev in AllDevices)
			{
				if (dev.visible)
				{
					if (currentlang == "eng") 
					{
						tvMainTree.Nodes.Add("Address: " + dev.deviceAddress + ". Device: " + dev.deviceName + ", " + dev.deviceDescription);
						tvVariables.Nodes.Add("Address: " + dev.deviceAddress + ". Device: " + dev.deviceName + ", " + dev.deviceDescription);
					}
					else
					{
						tvMainTree.Nodes.Add("Адрес: " + dev.deviceAddress + ". Устройство: " + dev.deviceName + ", " + dev.deviceDescription);
						tvVariables.Nodes.Add("Адрес: " + dev.deviceAddress + ". Устройство: " + dev.deviceName + ", " + dev.deviceDescription);
					}
					
					dev.nodeMain = tvMainTree.Nodes[tvMainTree.Nodes.Count - 1];
					dev.nodeVar = tvVariables.Nodes[tvVariables.Nodes.Count - 1];
				}
			}
		}



		//переход с картинки на сайт
		void pictureBoxbitrek_Click(object sender, System.EventArgs e)
		{
			// Process.Start hands the address to the system's default handler, normally the web
			// browser.
			System.Diagnostics.Process.Start("http://www.ixraria.com.ua");
		}

		//рекурсивная проверка и снятие проверки с дочерних устройств при проверке-снятии проверки с родительского элемента
		void tvMainTree_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// For parameter nodes, keeps paramscount and the Parametr.selected flag in step with
			// the check box. For any other node, a change cascades to all descendants unless a
			// cascade is already running, as signalled by block. For example, checking a group
			// with three unchecked parameters adds 3 to paramscount.
			if (e.Node.Checked)
			{
				if (e.Node.Text.StartsWith("ID: "))
				{
					paramscount++; //счетчик активных параметров
					foreach (Parametr p in AllParametrs)
					{
						if (p.nodeMain == e.Node) { p.selected = true; break; }
					}
				}
				else { if (!block) { CheckRecursive(e.Node, true); } }
			}
			else
			{
				if (e.Node.Text.StartsWith("ID: "))
				{
					paramscount--;
					foreach (Parametr p in AllParametrs)
					{
						if (p.nodeMain == e.Node) { p.selected = false; break; }
					}
				}
				else { if (!block) { CheckRecursive(e.Node, false); } }
			}
		}

		//поиск с рекурсией по проверке подчиненных устройств
		void CheckRecursive(TreeNode treeNode, bool check)
		{
			// Each call sets block before it may change Checked. The AfterCheck fired for a group
			// node reached by the cascade therefore never starts a second cascade, while parameter
			// nodes are still counted.
			block = true;
			if (treeNode != null)
			{
				if (check)
				{
					// Checked is assigned only when it actually differs, so AfterCheck fires only
					// for real changes. An already-checked parameter is not counted twice.
					if (!treeNode.Checked)
					{
						treeNode.Checked = true;
					}
				}
				else
				{
					if (treeNode.Checked)
					{
						treeNode.Checked = false;
					}
				}
			}
			foreach (TreeNode tn in treeNode.Nodes)
			{
				CheckRecursive(tn, check);
			}
			block = false;
		}


		//парсер файла
		void parseXML(string filename) //передаем XML-файл для парсинга на основе описанных предикатов
		{
			// Reads a configuration file and appends its devices to the lists. Entries already in
			// the lists stay.
			XmlDocument Document = new XmlDocument(); //создаем пустой объект типа XmlDocument для загрузки файла конфигурации
			// With no resolver, Load does not fetch external DTDs or entities referenced by the
			// file.
			Document.XmlResolver = null;
			Document.Load(filename); //загрузка файла
			XmlElement root = Document.DocumentElement; //маркер для навигации по документу
			// Only direct children of the root named "Device" are read. Other elements are
			// ignored.
			foreach (XmlNode node in root)
			{
				if (node.Name == "Device")
					parseDevice(node);//парсинг устройства в списке AllDevice
			}
		}
		void parseDevice(XmlNode devicenode)//парсинг устройств
		{
			Device dev = new Device();
			foreach (XmlAttribute attr in devicenode.Attributes)
			{
				if (attr.Name == "Name") //парсинг дерева, посимвольное сравнение
					dev.deviceName = attr.Value;
				if (attr.Name == "Address")
				{
					dev.deviceAddress = attr.Value;
					// addressHEX pads a one-character address to two characters, for example "5"
					// becomes "05", while "1A" and the unset placeholders are copied as they are.
					if (dev.deviceAddress == "не задано" || dev.deviceAddress == "not set") { dev.addressHEX = dev.deviceAddress; }
					else if (dev.deviceAddress.Length == 1) { dev.addressHEX = "0" + dev.deviceAddress; }
					else { dev.addressHEX = dev.deviceAddress; }
				}
				if (attr.Name == "Description")
					dev.deviceDescription = attr.Value;
				if (attr.Name == "Firmware")
					dev.deviceFirmware = attr.Value;
			}
			// The device is added before its groups are parsed, so devindex is its position in
			// AllDevices and becomes parrentDevice for everything beneath it.
			AllDevices.Add(dev);
			int devindex;
			devindex = AllDevices.Count - 1;
			foreach (XmlNode node in devicenode)
			{
				if (node.Name == "Group")
					parseGroup(node, devindex, -1);//парсинг группы в списке AllGroups, а также для каждого устройства поиск групп, параметров и команд
			}
		}
		void parseGroup(XmlNode groupnode, int parrentDev, int parrentGroup)//парсинг групп
		{
			Group group = new Group();
			group.parrentDevice = parrentDev;
			group.parrentGroup = parrentGroup; 
			foreach (XmlAttribute attr in groupnode.Attributes)
			{
				if (attr.Name == "Name")
					group.Name = attr.Value;
				if (attr.Name == "Description")
					group.Description = attr.Value;
				if (attr.Name == "Variable")
					group.Variable = attr.Value;
				if (attr.Name == "Type")
					group.Type = attr.Value;
			}
			// The group is added before its children are parsed, so groupindex is known and every
			// child records it as parrentGroup. Child elements with unrecognised names are
			// skipped.
			AllGroups.Add(group); //добавление в список групп
			int groupindex; //индекс группы в списке групп AllGroups
			groupindex = AllGroups.Count - 1;
			foreach (XmlNode node in groupnode)
			{
				if (node.Name == "Group")
					parseGroup(node, parrentDev, groupindex);//парсинг дочерних групп
				else if (node.Name == "Parametr")
					parseParametr(node, parrentDev, groupindex);//парсинг параметров
				else if (node.Name == "Variable")
					parseVariable(node, parrentDev, groupindex);//парсинг переменных
				else if (node.Name == "Command")
					parseCommand(node, parrentDev, groupindex);//парсинг команд
			}
		}
		void parseParametr(XmlNode paramNode, int parrentDev, int parrentGroup)//парсинг параметров
		{
			Parametr param = new Parametr();
			// Trim(char) removes only that one character at each end, so the passes are chained to
			// strip file indentation. Tracing "\r\n\t\t5\r\n\t": the first line gives "5\r\n", the
			// second gives "5\r", and the third gives "5".
			param.Value = paramNode.InnerText.Trim('\r').Trim('\n').Trim('\t'); // trim для стереотипного формата файла-конфигурации
			param.Value = param.Value.Trim('\r').Trim('\n');
			param.Value = param.Value.Trim('\r');
			param.parrentGroup = parrentGroup; //устанавливаем параметрам parrentGroup
			param.variants = new List<string>();
			param.parrentDevice = parrentDev; 
			foreach (XmlAttribute attr in paramNode.Attributes)
			{
				if (attr.Name == "Name")
					param.Name = attr.Value;
				else if (attr.Name == "Description")
					param.Description = attr.Value;
				else if (attr.Name == "ID")
				{
					param.ID = attr.Value; 
					// A parameter with ID "0200" gets no tree node, but SaveParametr does not
					// check visible, so it is still written back on save.
					if ((attr.Value == "0200")) { param.visible = false; } //параметр с ID 0200 скрывается
				}
				else if (attr.Name == "Default")
					param.Default = attr.Value;
				else if (attr.Name == "Digital")
					param.Digit = attr.Value;
				else if (attr.Name == "LowLevel")
					param.LowLevel = attr.Value;
				else if (attr.Name == "HighLevel")
					param.HighLevel = attr.Value;
				else if (attr.Name == "Selected")
				{
					// Only the exact text "True" counts as selected, which matches what
					// Convert.ToString(bool) writes in SaveParametr.
					if (attr.Value == "True") { param.selected = true; }
					else { param.selected = false; }
				}
				else if (attr.Name == "v0" || attr.Name == "v1" || attr.Name == "v2" || attr.Name == "v3" || attr.Name == "v4" || attr.Name == "v5" || attr.Name == "v6" || attr.Name == "v7" || attr.Name == "v8")
					param.variants.Add(attr.Value);
			}
			AllParametrs.Add(param);
		}
		void parseVariable(XmlNode varNode, int parrentDev, int parrentGroup)//парсинг переменных
		{
			Variable variable = new Variable();
			variable.parrentGroup = parrentGroup; //устанавливаем переменным parrentGroup
			variable.parrentDevice = parrentDev;
			foreach (XmlAttribute attr in varNode.Attributes)
			{
				if (attr.Name == "Name")
					variable.Name = attr.Value;
			}
			// Each detail element is accepted under its Russian or English name, matching the
			// names SaveVariable writes in either language.
			foreach (XmlNode node in varNode)
			{
				if (node.Name == "Разрядность" || node.Name == "Digits")
					variable.Digit = node.InnerText;
				else if (node.Name == "PGN")
					variable.PGN = node.InnerText;
				else if (node.Name == "СтартБит" || node.Name == "StartBit")
					variable.StartBit = node.InnerText;
				else if (node.Name == "БитВсего" || node.Name == "TotalBit")
					variable.Bits = node.InnerText;
				else if (node.Name == "Таймаут" || node.Name == "Timeout")
					variable.Timeout = node.InnerText;
			}
			AllVariables.Add(variable);
		}
		void parseCommand(XmlNode commNode, int parrentDev, int parrentGroup) //парсинг команд
		{
			Command comm = new Command();
			comm.parrentGroup = parrentGroup; //устанавливаем командам parrentGroup
			comm.parrentDevice = parrentDev;
			foreach (XmlAttribute attr in commNode.Attributes)
			{
				if (attr.Name == "Name")
					comm.commandName = attr.Value;
				if (attr.Name == "Params")
				{
					// Convert.ToInt32 throws on non-numeric text. The parameter list is created
					// only for a count above zero.
					comm.paramsNumber = Convert.ToInt32(attr.Value);
					if (comm.paramsNumber > 0) comm.parameters = new List<string>();
				}
			}
			foreach (XmlNode node in commNode)
			{
				if (node.Name == "CommandParam") { comm.parameters.Add(node.InnerText); }
			}
			AllCommands.Add(comm);
		}

		// сериализация в файл
		public void SerializeTreeView(string fileName) //сохранение файла-конфигурации
		{
			// Writes UTF-16 text (Encoding.Unicode). The writer adds no formatting, so the raw
			// "\r\n" strings supply the line breaks between elements.
			XmlTextWriter textWriter = new XmlTextWriter(fileName, Encoding.Unicode);
			textWriter.WriteStartDocument();
			textWriter.WriteRaw("\r\n");
			textWriter.WriteStartElement("ConnectConfiguration");
			textWriter.WriteRaw("\r\n");
			this.SaveDevices(textWriter);
			textWriter.WriteEndElement();
			textWriter.Close();
		}

		//запись параметров в файл
		void SaveParametr(XmlTextWriter textWriter, Parametr param, int j)
		{
			// Called for every parameter once per saved group. Only those whose parrentGroup
			// equals the group being written are emitted, so each item lands under exactly one
			// group.
			if (param.parrentGroup == j) //если принадлежит данной группе
			{
				textWriter.WriteRaw("\r\n");
				textWriter.WriteStartElement("Parametr");
				textWriter.WriteAttributeString("ID", param.ID);
				textWriter.WriteAttributeString("Name", param.Name);
				if (param.Description != null) { textWriter.WriteAttributeString("Description", param.Description); }
				if (param.Default != null) { textWriter.WriteAttributeString("Default", param.Default); }
				if (param.Digit != null) { textWriter.WriteAttributeString("Digital", param.Digit); }
				if (param.LowLevel != null) { textWriter.WriteAttributeString("LowLevel", param.LowLevel); }
				if (param.HighLevel != null) { textWriter.WriteAttributeString("HighLevel", param.HighLevel); }
				if (param.variants != null) { for (int i = 0; i < param.variants.Count; i++) { textWriter.WriteAttributeString("v" + i, param.variants[i]); } }
				// Selected is written as "True" or "False", and the value goes out as element
				// text, giving the shape parseParametr reads back.
				textWriter.WriteAttributeString("Selected", Convert.ToString(param.selected));
				textWriter.WriteString(param.Value);
				textWriter.WriteEndElement();
			}
		}


		//запись переменных в файл
		void SaveVariable(XmlTextWriter textWriter, Variable variable, int j)
		{
			if (variable.parrentGroup == j) //если принадлежит данной группе
			{
				textWriter.WriteRaw("\r\n");
				textWriter.WriteStartElement("Variable");
				textWriter.WriteAttributeString("Name", variable.Name);
				// Element names follow the current language. parseVariable accepts both forms, so
				// a file saved in either language reloads.
				if (currentlang == "eng") { textWriter.WriteStartElement("Digits"); }
				else { textWriter.WriteStartElement("Разрядность"); }
				textWriter.WriteString(variable.Digit);
				textWriter.WriteEndElement();
				textWriter.WriteStartElement("PGN");
				textWriter.WriteString(variable.PGN);
				textWriter.WriteEndElement();
				if (currentlang == "eng") { textWriter.WriteStartElement("StartBit"); }
				else { textWriter.WriteStartElement("СтартБит"); }
				textWriter.WriteString(variable.StartBit);
				textWriter.WriteEndElement();
				if (currentlang == "eng") { textWriter.WriteStartElement("TotalBit"); }
				else { textWriter.WriteStartElement("БитВсего"); }
				textWriter.WriteString(variable.Bits);
				textWriter.WriteEndElement();
				if (currentlang == "eng") { textWriter.WriteStartElement("Timeout"); }
				else { textWriter.WriteStartElement("Таймаут"); }
				textWriter.WriteString(variable.Timeout);
				textWriter.WriteEndElement();
				textWriter.WriteEndElement();
			}
		}


		//запись команд в файл
		void SaveCommand(XmlTextWriter textWriter, Command comm, int j)
		{
			if (comm.parrentGroup == j) //если принадлежит данной группе
			{
				textWriter.WriteRaw("\r\n");
				textWriter.WriteStartElement("Command");
				textWriter.WriteAttributeString("Name", comm.commandName);
				// Params is written from paramsNumber rather than from the size of the parameters
				// list.
				textWriter.WriteAttributeString("Params", Convert.ToString(comm.paramsNumber));
				foreach (string par in comm.parameters) { textWriter.WriteElementString("CommandParam", par); }
				textWriter.WriteEndElement();
			}
		}


		/// <summary>
		/// Writes group gr only if its parent is j, then finds its children by scanning all groups
		/// for ones whose parent is x. Each call therefore checks the whole list, and nesting depth
		/// is limited only by the data.
		/// </summary>
		void SaveGroup(XmlTextWriter textWriter, Group gr, int x, int j) //запись групп в файл (полная). x - номер группы в списке, j - родительский номер
		{
			if (gr.parrentGroup == j) //если родительская группа равна текущему родителю
			{
				textWriter.WriteRaw("\r\n");
				textWriter.WriteStartElement("Group");
				textWriter.WriteAttributeString("Name", gr.Name);
				if (gr.Description != null) { textWriter.WriteAttributeString("Description", gr.Description); }
				if (gr.Variable != null) 
				{ 
					textWriter.WriteAttributeString("Variable", gr.Variable); 
				}
				else 
				{
					// When no variable is set, the language-specific placeholder is written.
					// createTrees recognises that text and shows the group without a variable
					// suffix.
					if (currentlang == "eng") { textWriter.WriteAttributeString("Variable", "not assigned"); } else { textWriter.WriteAttributeString("Variable", "не установлено"); }
				}
				if (gr.Type != null)
				{
					textWriter.WriteAttributeString("Type", gr.Type);
				}
				for (int i = 0; i < AllGroups.Count; i++)
				{
					SaveGroup(textWriter, AllGroups[i], i, x); //рекурсивно сохраняем дочерние группы группы
				}
				// Parameters, variables and commands are written after the child groups, so on save
				// a group's elements come out in the order child groups, parameters, variables,
				// commands, whatever their order in the loaded file.
				foreach (Parametr par in AllParametrs)
				{
					SaveParametr(textWriter, par, x);//сохраняем параметры группы
				}
				foreach (Variable var in AllVariables)
				{
					SaveVariable(textWriter, var, x);//сохраняем переменные группы
				}
				foreach (Command comm in AllCommands)
				{
					SaveCommand(textWriter, comm, x);
				}
				textWriter.WriteEndElement();
			}
		}


		#endregion
		
	}
}
