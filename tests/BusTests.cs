/*
 * xUnit tests of the serial-bus side of mainForm: listing and opening ports, scanning devices,
 * changing addresses, and reading, sending or refusing parameter exchanges. Each test builds its
 * form in a using block, so the form is disposed even when an assertion fails. Each test then
 * checks private controls and fields by name, and the message texts shown, in the order they
 * appeared. Device answers such as TR100, PARAMS SAVED or the status fields are what the
 * assertions expect back from the bus.
 */
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConnectConfiguratorTests
{
    public class BusTests
    {
        /// <summary>Two devices of the shipped library at 5 and 7, one of an unknown firmware at 9.</summary>
        const string Devices = "TR100:2.1:5 TR100:2.1:7 TR100:1.0:9";

        /// <summary>
        /// Shared starting point for tests that need the three Devices already scanned.
        /// </summary>
        static Ui Scanned()
        {
            return Ui.Scanned(Devices);
        }

        /// <summary>
        /// The "stale" entry proves that reloading replaces the list instead of appending to it.
        /// </summary>
        [Fact]
        public void RefreshListsTheMachinesSerialPorts()
        {
            using (Ui ui = new Ui())
            {
                ComboBox ports = ui.Get<ComboBox>("portnamecbox1");
                ports.Items.Add("stale");
                ui.Click("pictureBox_reload1_Click");
                Assert.Equal(SerialPort.GetPortNames(), ports.Items.Cast<string>());
            }
        }

        /// <summary>
        /// Covers both directions of the connect toggle and two failed opens. An unknown port name
        /// and an empty speed each add one more copy of the same error text, and the port stays
        /// closed after each.
        /// </summary>
        [Fact]
        public void OpeningAndClosingThePortSwitchesItsStateAndBadNameGivesTheErrorBox()
        {
            using (Ui ui = new Ui())
            {
                ui.Connect(Devices);
                Assert.True(ui.Get<SerialPort>("serialPort1").IsOpen);
                Assert.Equal("COM-port програматора открыт", ui.Get<Label>("labelportstatus").Text);
                // All four exchange buttons are enabled while the port is open. After closing,
                // passport and send are checked disabled.
                Assert.True(ui.Get<PictureBox>("pbGetpassport").Enabled && ui.Get<PictureBox>("pbRequest").Enabled && ui.Get<PictureBox>("pbSend").Enabled && ui.Get<PictureBox>("pbAccept").Enabled);
                ui.Click("pictureBox_connect1_Click");
                Assert.False(ui.Get<SerialPort>("serialPort1").IsOpen);
                Assert.Equal("COM-port програматора закрыт", ui.Get<Label>("labelportstatus").Text);
                Assert.False(ui.Get<PictureBox>("pbGetpassport").Enabled || ui.Get<PictureBox>("pbSend").Enabled);

                // A name that no port has, so opening must fail.
                ui.Get<ComboBox>("portnamecbox1").Text = "/dev/no-such-port";
                ui.Click("pictureBox_connect1_Click");
                Assert.Equal(new[] { "Ошибка при установке соединения с выбранным портом" }, ui.Messages);
                Assert.False(ui.Get<SerialPort>("serialPort1").IsOpen);

                // An empty speed fails as well, so the list now holds two identical errors.
                ui.Get<ComboBox>("portspeedcbox1").Text = "";
                ui.Click("pictureBox_connect1_Click");
                Assert.Equal(new[] { "Ошибка при установке соединения с выбранным портом", "Ошибка при установке соединения с выбранным портом" }, ui.Messages);
            }
        }

        [Fact]
        public void ScanLoadsKnownDevicesAtTheirAddressesAndReportsTheUnknownFirmware()
        {
            using (Ui ui = Scanned())
            {
                // Only the device at 9 runs firmware 1.0, which does not match the library, so
                // exactly one warning is shown.
                Assert.Equal(new[] { "Прошивка устройства TR100 не соответствует библиотечному файлу.\nРекомендуем обновить прошивку устройства на актуальную" }, ui.Messages);
                var devices = ui.List("AllDevices").Cast<object>().Select(d => (string)Ui.Member(d, "deviceAddress") + "/" + (string)Ui.Member(d, "addressHEX")).ToArray();
                // Known devices get a two-digit address and its hex form (5 gives 05/05). The
                // unknown one keeps "9" with an empty hex string.
                Assert.Equal(new[] { "05/05", "07/07", "9/" }, devices);
                // Parameter 0201 is loaded once for each known device, two in all.
                Assert.Equal(2, ui.List("AllParametrs").Cast<object>().Count(p => (string)Ui.Member(p, "ID") == "0201"));
                // The tree still shows three device nodes, one for each entry in the device list.
                Assert.Equal(3, ui.MainTree.Nodes.Count);
                // A scan leaves the form in address mode, with firmware update enabled.
                Assert.True(ui.Get<bool>("AddrParam"));
                Assert.True(ui.Get<PictureBox>("pbBoot").Enabled);

                // A passport asked again from the terminal, each device replaced: still one of each.
                ui.Click("pbTerminal_Click");
                // Form_T is the open terminal; its one editable box is the command line and its
                // single button sends.
                Form terminal = ui.Get<Form>("Form_T");
                terminal.Controls.OfType<TextBox>().Single(t => !t.ReadOnly).Text = "$FE;TPASS: 11111;getpassport;";
                // Eight dialog answers, four per send, for the two passport requests sent from the
                // terminal.
                ui.Answer("Yes", "Yes", "Yes", "OK", "Yes", "Yes", "Yes", "OK");
                for (int i = 0; i < 2; i++)
                    terminal.Controls.OfType<Button>().Single().PerformClick();
                // Replacing devices keeps three visible devices and three nodes, with no
                // duplicates added.
                Assert.Equal(3, ui.List("AllDevices").Cast<object>().Count(d => (bool)Ui.Member(d, "visible")));
                Assert.Equal(3, ui.MainTree.Nodes.Count);
            }
        }

        [Fact]
        public void NewAddressIsCheckedThenSentOnLeavingAddressMode()
        {
            using (Ui ui = Scanned())
            {
                ui.Messages.Clear();
                TextBox address = ui.Get<TextBox>("textBoxAddress");
                // Selecting a device node enables the address box.
                ui.Select(ui.MainTree.Nodes[0]);
                Assert.True(address.Enabled);
                // 300 is rejected with the invalid-address message when the box is left.
                address.Text = "300";
                ui.Click("textBoxAddress_Leave");
                Assert.Equal(new[] { "Некорректное значение адреса устройства" }, ui.Messages);
                // 7 is the second device's address. Accepting it and then leaving address mode
                // stops the exchange on duplicates, and the form stays in address mode.
                address.Text = "7";
                ui.Click("pbAccept_Click");
                ui.Answer("Yes").Click("pbAP_Click");
                Assert.Equal("Обнаружены дубликаты адресов. Данная ситуация недопустима. Отправка настроек в систему прекращена", ui.Messages.Last());
                Assert.True(ui.Get<bool>("AddrParam"));

                // Two values are left in turn; the node text shows the last one, 12.
                address.Text = "123";
                ui.Click("textBoxAddress_Leave");
                address.Text = "12";
                ui.Click("textBoxAddress_Leave");
                Assert.StartsWith("Адрес: 12.", ui.MainTree.Nodes[0].Text);
                // After the third device is set to 20, parameter 0200 still reads 12.
                ui.Select(ui.MainTree.Nodes[2]);
                address.Text = "20";
                ui.Click("textBoxAddress_Leave");
                Assert.Equal("12", ui.Value("0200"));
                ui.Messages.Clear();
                // Leaving address mode with unsent addresses asks to apply them. Yes sends them
                // and ends the exchange.
                ui.Answer("Yes").Click("pbAP_Click");
                Assert.Equal(new[] { "У вас остались несохраненные адреса. Вы желаете применить изменения? При отказе - изменения будут отменены", "Обмен информацией с шиной закончен" }, ui.Messages);
                Assert.False(ui.Get<bool>("AddrParam"));
                object device = ui.List("AllDevices")[0];
                // 12 is 0C in hex, so the stored device reads 12/0C.
                Assert.Equal("12/0C", Ui.Member(device, "deviceAddress") + "/" + Ui.Member(device, "addressHEX"));

                ui.Get<TextBox>("tbComResult").Clear();
                ui.Node("ID: 0201").Checked = true;
                ui.Click("pbRequest_Click");
                // Later requests address the device by its new hex address, @0C.
                Assert.Contains("@0C;Param ID 0201 <0201 TR100>", ui.Get<TextBox>("tbComResult").Text);
            }
        }

        [Fact]
        public void RequestReadsTickedParametersBackIntoTreeAndPanel()
        {
            using (Ui ui = Scanned())
            {
                // Leaves address mode so that parameters can be exchanged.
                ui.Click("pbAP_Click");
                ui.Select(ui.Node("ID: 0201"));
                // A local edit that the device's answer must overwrite in both the stored value
                // and the panel.
                ui.Get<TextBox>("textBoxParam1").Text = "LOCAL";
                ui.Node("ID: 0201").Checked = true;
                ui.Click("pbRequest_Click");
                Assert.Equal("TR100", ui.Value("0201"));
                Assert.Equal("TR100", ui.Get<TextBox>("textBoxParam1").Text);
                Assert.Equal("Обмен информацией с шиной закончен", ui.Messages.Last());
            }
        }

        [Fact]
        public void SentParametersAreHeldByTheDeviceAndReadBack()
        {
            using (Ui ui = Scanned())
            {
                ui.Click("pbAP_Click");
                ui.Select(ui.Node("ID: 0201"));
                ui.Get<TextBox>("textBoxParam1").Text = "NEWNAME";
                ui.Select(ui.Node("ID: 0203"));
                // Picks the third variant of 0203.
                ui.Get<ComboBox>("comboBoxParam1").SelectedIndex = 2;
                ui.Node("ID: 0201").Checked = true;
                ui.Node("ID: 0203").Checked = true;
                ui.Click("pbSend_Click");
                // The device confirms the send in the exchange log.
                Assert.Contains("PARAMS SAVED", ui.Get<TextBox>("tbComResult").Text);

                // Defaults are restored before the request, so the values read back can only come
                // from the device.
                ui.Click("pictureBoxdefault_Click");
                ui.Click("pbRequest_Click");
                Assert.Equal("NEWNAME", ui.Value("0201"));
                Assert.Equal("2", ui.Value("0203"));
                // The second copy of 0201 still reads TR100, so the send changed only the ticked
                // one.
                Assert.Equal("TR100", ui.Value("0201", 1));
            }
        }

        [Fact]
        public void ExchangeWithADeviceWithoutAddressIsRefused()
        {
            using (Ui ui = new Ui())
            {
                // Connected, but the library is opened directly instead of scanned, so the device
                // has no address.
                ui.Connect(Devices);
                ui.Open(Path.GetFullPath(Path.Combine("lib", "TR100_2.1.xml")));
                ui.Click("pbAP_Click");
                ui.Node("ID: 0201").Checked = true;
                ui.Click("pbSend_Click");
                Assert.Equal("Для устройства TR100 не задан адрес", ui.Messages.Last());
                // A refused exchange writes nothing to the exchange log.
                Assert.Equal("", ui.Get<TextBox>("tbComResult").Text);
            }
        }
    }
}
