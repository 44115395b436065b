/*
 * xUnit tests of the two tree views built from a TR100 library file. They cover how devices,
 * groups, parameters, commands and variables appear, how the side panel edits values, and ticking,
 * select-all, defaults, search, expand and collapse. They also cover removing devices, dragging a
 * variable onto a CAN sensor, and a save that reopens to the same trees and values. Most tests
 * start from Opened. Node texts and parameter values are compared as strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConnectConfiguratorTests
{
    public class TreeTests
    {
        /// <summary>
        /// Resolved to an absolute path once, against the working directory at first use.
        /// </summary>
        static readonly string Library = Path.GetFullPath(Path.Combine("lib", "TR100_2.1.xml"));

        /// <summary>Opens the library and switches to Parameter mode, where the whole trees show.</summary>
        static Ui Opened()
        {
            Ui ui = new Ui();
            ui.Open(Library);
            ui.Click("pbAP_Click");
            return ui;
        }

        /// <summary>
        /// Flattens a tree into its node texts, so whole trees can be compared before and after a
        /// step.
        /// </summary>
        static string[] Texts(TreeView tree)
        {
            return Ui.Nodes(tree.Nodes).Select(n => n.Text).ToArray();
        }

        [Fact]
        public void OpenFillsBothTrees()
        {
            using (Ui ui = Opened())
            {
                TreeNode device = ui.MainTree.Nodes.Cast<TreeNode>().Single();
                // With no address yet, the device line shows the "not set" text.
                Assert.Equal("Адрес: не задано. Устройство: TR100, Терминал", device.Text);
                Assert.Equal(new[] { "Настройки", "CAN датчики", "Команды" }, device.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "ID: 0201, Имя терминала", "ID: 0202, Звуковой сигнал", "ID: 0203, Режим работы" }, device.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "getbusstatus", "setbusspeed" }, device.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The first child of sensor 2 holds six nodes, matching IDs 0311 to 0316 that a
                // drop fills later.
                Assert.Equal(6, ui.Node("CAN датчик 2").Nodes[0].Nodes.Count);
                // The variables tree has one group under its first root. Its first variable lists
                // digit, PGN, start bit, bit count and timeout.
                TreeNode variables = ui.VarTree.Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Переменные", variables.Text);
                Assert.Equal(new[] { "Разрядность: 2", "PGN: 61444", "Стартовый бит: 24", "Всего бит: 16", "Таймаут: 1000" }, variables.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Saving becomes possible once a library is loaded.
                Assert.True(ui.Get<PictureBox>("pictureBox_save").Enabled);
            }
        }

        [Fact]
        public void MalformedFileGivesItsMessageAndChangesNothing()
        {
            string bad = Path.GetFullPath("bad.xml");
            // The Device element is never closed, so the XML cannot be parsed.
            File.WriteAllText(bad, "<ConnectConfiguration><Device Name=\"X\"></ConnectConfiguration>");
            using (Ui ui = Opened())
            {
                string[] before = Texts(ui.MainTree);
                ui.Open(bad);
                // The parser's message names Device, while the earlier tree and its single device
                // stay as they were.
                Assert.Contains(ui.Messages, m => m.Contains("Device"));
                Assert.Equal(before, Texts(ui.MainTree));
                Assert.Single(ui.List("AllDevices"));
            }
        }

        [Fact]
        public void SidePanelShowsTheEditorOfTheSelectedNodeAndEditsLandInValue()
        {
            using (Ui ui = Opened())
            {
                Control.ControlCollection panel = ui.Get<Panel>("paneltabControl").Controls;
                // A device node puts the address editor in the panel, showing the "not set" text.
                ui.Select(ui.MainTree.Nodes[0]);
                Assert.Contains(ui.Get<TextBox>("textBoxAddress"), panel.Cast<Control>());
                Assert.Equal("не задано", ui.Get<TextBox>("textBoxAddress").Text);

                ui.Select(ui.Node("ID: 0201"));
                // A panel edit lands in the parameter's Value at once, with no confirm step.
                ui.Get<TextBox>("textBoxParam1").Text = "TR-7";
                Assert.Equal("TR-7", ui.Value("0201"));

                ui.Select(ui.Node("ID: 0202"));
                // A two-state parameter gets a check box. Unticking it stores "0" and changes its
                // label.
                CheckBox onOff = ui.Get<CheckBox>("checkBoxParam1");
                Assert.Contains(onOff, panel.Cast<Control>());
                Assert.True(onOff.Checked);
                onOff.Checked = false;
                Assert.Equal("0", ui.Value("0202"));
                Assert.Equal("Выключен", onOff.Text);

                ui.Select(ui.Node("ID: 0203"));
                // A parameter with variants gets a combo box listing the variant names.
                ComboBox list = ui.Get<ComboBox>("comboBoxParam1");
                Assert.Equal(new[] { "Обычный", "Экономичный", "Сервисный" }, list.Items.Cast<string>());
                list.SelectedIndex = 2;
                Assert.Equal("2", ui.Value("0203"));

                // A sensor parameter uses a further numbered editor: 0306 lands in the sixth,
                // whose label joins its ID and name.
                ui.Select(ui.Node("CAN датчик 1").Nodes[0]);
                Assert.Equal("ID: 0306; Таймаут", ui.Get<Label>("labelParam6").Text);
                ui.Get<TextBox>("textBoxParam6").Text = "500";
                Assert.Equal("500", ui.Value("0306"));

                // A command gets a parameter box labelled with the parameter's description, and
                // the previous node's editors leave the panel.
                ui.Select(ui.Node("setbusspeed"));
                Assert.Contains(ui.Get<TextBox>("textBoxCommand1"), panel.Cast<Control>());
                Assert.Equal("- скорость шины, кбит/с", ui.Get<Label>("labelCommand1").Text);
                Assert.DoesNotContain(ui.Get<TextBox>("textBoxParam6"), panel.Cast<Control>());
            }
        }

        [Fact]
        public void TickingAGroupTicksAllBelowAndSelectsItsParameters()
        {
            using (Ui ui = Opened())
            {
                // Ticking the sensor group ticks every node below it and selects its parameters,
                // while 0201 in another group stays unselected.
                TreeNode sensors = ui.Node("CAN датчики");
                sensors.Checked = true;
                Assert.All(Ui.Nodes(sensors.Nodes), n => Assert.True(n.Checked));
                Assert.True((bool)Ui.Member(ui.Param("0316"), "selected"));
                Assert.False((bool)Ui.Member(ui.Param("0201"), "selected"));
                // Unticking one node clears only that parameter.
                ui.Node("ID: 0312").Checked = false;
                Assert.False((bool)Ui.Member(ui.Param("0312"), "selected"));
            }
        }

        [Fact]
        public void SelectAllTicksEveryParameterButTheAddressThenUnticks()
        {
            using (Ui ui = Opened())
            {
                // The first click selects every parameter except 0200, the address, and ticks
                // their nodes. The second click clears all of them, ticks included.
                ui.Click("pbselectall_Click");
                foreach (object p in ui.List("AllParametrs"))
                    Assert.Equal((string)Ui.Member(p, "ID") != "0200", (bool)Ui.Member(p, "selected"));
                Assert.True(ui.Node("ID: 0203").Checked);
                ui.Click("pbselectall_Click");
                Assert.All(ui.List("AllParametrs").Cast<object>(), p => Assert.False((bool)Ui.Member(p, "selected")));
                Assert.False(ui.Node("ID: 0203").Checked);
            }
        }

        [Fact]
        public void DefaultsResetEveryValue()
        {
            using (Ui ui = Opened())
            {
                ui.Select(ui.Node("ID: 0203"));
                // The edited index 1 is set back to 0 by defaults, and every Value then equals its
                // Default.
                ui.Get<ComboBox>("comboBoxParam1").SelectedIndex = 1;
                Assert.Equal("1", ui.Value("0203"));
                ui.Click("pictureBoxdefault_Click");
                Assert.All(ui.List("AllParametrs").Cast<object>(), p => Assert.Equal(Ui.Member(p, "Default"), Ui.Member(p, "Value")));
                Assert.Equal("0", ui.Value("0203"));
            }
        }

        [Fact]
        public void SearchExpandsParentsOfMatchesInEachTreeAndClearEmptiesTheBox()
        {
            using (Ui ui = Opened())
            {
                // The timeout text lies under the sensor groups, so only their parents expand and
                // the settings group stays closed.
                ui.Get<TextBox>("tbsearchMain").Text = "Таймаут";
                ui.Click("pbsearchMain_Click");
                Assert.True(ui.Node("CAN датчик 2").Nodes[0].IsExpanded);
                Assert.False(ui.Node("Настройки").IsExpanded);
                // The clear button empties the search box.
                ui.Click("pbclear2_Click");
                Assert.Equal("", ui.Get<TextBox>("tbsearchMain").Text);

                // A PGN search in the variables tree expands only the variable that has that PGN.
                ui.Get<TextBox>("tbsearchVar").Text = "PGN: 65262";
                ui.Click("pbsearchVar_Click");
                Assert.True(ui.Node("Температура двигателя").IsExpanded);
                Assert.False(ui.Node("Обороты двигателя").IsExpanded);
                ui.Click("pbclearsearch1_Click");
                Assert.Equal("", ui.Get<TextBox>("tbsearchVar").Text);
            }
        }

        [Fact]
        public void ExpandAndCollapseEachTree()
        {
            using (Ui ui = Opened())
            {
                // The same button expands the whole tree on the first click and collapses it on
                // the second, for each tree.
                ui.Click("pbopenclose2_Click");
                Assert.True(ui.Node("CAN датчик 1").IsExpanded);
                ui.Click("pbopenclose2_Click");
                Assert.False(ui.MainTree.Nodes[0].IsExpanded);
                ui.Click("pbopenclose1_Click");
                Assert.True(ui.Node("Обороты двигателя").IsExpanded);
                ui.Click("pbopenclose1_Click");
                Assert.False(ui.VarTree.Nodes[0].IsExpanded);
            }
        }

        [Fact]
        public void RemovedDeviceLeavesBothTreesAndTheSave()
        {
            string saved = Path.GetFullPath("removed.xml");
            File.Delete(saved);
            Directory.CreateDirectory("Report");
            using (Ui ui = Opened())
            {
                // Opening the library a second time adds a second device, so two nodes show.
                ui.Open(Library);
                ui.Click("pbAP_Click");
                Assert.Equal(2, ui.MainTree.Nodes.Count);
                ui.MainTree.Nodes[0].Checked = true;
                // Removing the ticked device takes it from both trees, and the saved file then has
                // one Device element.
                ui.Click("pbDevremove_Click");
                Assert.Single(ui.MainTree.Nodes.Cast<TreeNode>());
                Assert.Single(ui.VarTree.Nodes.Cast<TreeNode>());
                ui.Answer(saved).Click("pictureBox_save_Click");
                Assert.Single(System.Xml.Linq.XDocument.Load(saved).Root.Elements("Device"));

                // Removing the last device empties the tree and disables saving.
                ui.MainTree.Nodes[0].Checked = true;
                ui.Click("pbDevremove_Click");
                Assert.Empty(ui.MainTree.Nodes);
                Assert.False(ui.Get<PictureBox>("pictureBox_save").Enabled);
            }
        }

        [Fact]
        public void ClearProjectEmptiesBothTrees()
        {
            using (Ui ui = Opened())
            {
                ui.Click("pbclearall_Click");
                Assert.Empty(ui.MainTree.Nodes);
                Assert.Empty(ui.VarTree.Nodes);
                Assert.Empty(ui.List("AllParametrs"));
                Assert.False(ui.Get<PictureBox>("pbselectall").Enabled);
            }
        }

        /// <summary>
        /// Expands both trees first, because a node that is not shown has no real bounds. Then it
        /// selects the variable and calls the drop handler at a point inside the target's row, 2
        /// pixels from its left edge and at mid-height.
        /// </summary>
        static void Drop(Ui ui, string variable, TreeNode target)
        {
            ui.Click("pbopenclose1_Click");
            ui.Click("pbopenclose2_Click");
            ui.VarTree.SelectedNode = ui.Node(variable);
            System.Drawing.Rectangle b = target.Bounds;
            // Drag event coordinates are in screen space, so the point is converted from the
            // tree's client space.
            System.Drawing.Point p = ui.MainTree.PointToScreen(new System.Drawing.Point(b.Left + 2, b.Top + b.Height / 2));
            ui.Call("tvMainTree_DragDrop", ui.MainTree, new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void DroppedVariableFillsTheCanSensorSettings()
        {
            using (Ui ui = Opened())
            {
                // Dropping on sensor 2 renames it after the variable and fills 0311 to 0316 from
                // it. Sensor 1's 0301 stays at 0, and no message is shown.
                Drop(ui, "Температура двигателя", ui.Node("CAN датчик 2"));
                Assert.Equal("CAN датчик 2 (par 0311-0316), Переменная: Температура двигателя", ui.Node("CAN датчик 2").Text);
                Assert.Equal(new[] { "не задано", "1", "65262", "0", "8", "2000" }, new[] { "0311", "0312", "0313", "0314", "0315", "0316" }.Select(id => ui.Value(id)));
                Assert.Equal("0", ui.Value("0301"));
                Assert.Empty(ui.Messages);

                // A drop on a group that is not a CAN sensor is refused with its message, and 0302
                // is unchanged.
                Drop(ui, "Обороты двигателя", ui.Node("Настройки"));
                Assert.Equal(new[] { "Перемещение возможно только на CAN датчик" }, ui.Messages);
                Assert.Equal("0", ui.Value("0302"));
            }
        }

        [Fact]
        public void SavedConfigurationOpensToTheSameTreesAndValuesWithItsReport()
        {
            string saved = Path.GetFullPath("saved.cfg.xml");
            File.Delete(saved);
            // Report is emptied so that exactly one report, from this save, is found.
            if (Directory.Exists("Report")) Directory.Delete("Report", true);
            string[] main, vars;
            using (Ui ui = Opened())
            {
                Drop(ui, "Обороты двигателя", ui.Node("CAN датчик 1"));
                ui.Select(ui.Node("ID: 0201"));
                ui.Get<TextBox>("textBoxParam1").Text = "TR-9";
                ui.Node("ID: 0202").Checked = true;
                ui.Answer(saved).Click("pictureBox_save_Click");
                main = Texts(ui.MainTree);
                vars = Texts(ui.VarTree);
            }
            // The report lists only sensors that have a variable: sensor 1 gets its line, and
            // sensor 2 gets none.
            string report = File.ReadAllText(Directory.GetFiles("Report", "rep_saved_*.txt").Single());
            Assert.Contains("CAN датчик 1 (par 0301-0306); Переменная: Обороты двигателя; От устройства: TR100;", report);
            Assert.DoesNotContain("CAN датчик 2", report);
            // A fresh form that opens the saved file must rebuild identical trees. It must also
            // restore the edited name, 61444 in 0303 from the dropped variable, Digit 5 of 0306,
            // the command's parameter list and the tick on 0202.
            using (Ui ui = new Ui())
            {
                ui.Open(saved);
                ui.Click("pbAP_Click");
                Assert.Equal(main, Texts(ui.MainTree));
                Assert.Equal(vars, Texts(ui.VarTree));
                Assert.Equal("TR-9", ui.Value("0201"));
                Assert.Equal("61444", ui.Value("0303"));
                Assert.Equal("5", Ui.Member(ui.Param("0306"), "Digit"));
                Assert.Equal(new[] { "скорость шины, кбит/с" }, (System.Collections.Generic.List<string>)Ui.Member(ui.List("AllCommands")[1], "parameters"));
                Assert.True(ui.Node("ID: 0202").Checked);
            }
        }
    }
}
