/*
 * xUnit tests of device commands, the terminal window and firmware update, run after a scan finds
 * two known devices at 5 and 7. A command is checked by the frame written to the exchange log and
 * by the answer in the command result box. Firmware update is checked by the last packet the
 * device acknowledged and by the image file it leaves. Refusals are checked by the exact list of
 * message texts shown.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConnectConfiguratorTests
{
    public class CommandTests
    {
        /// <summary>
        /// extra carries further start options, such as the image path used by the firmware test.
        /// </summary>
        static Ui Scanned(string extra = "")
        {
            return Ui.Scanned("TR100:2.1:5 TR100:2.1:7", extra);
        }

        static string Log(Ui ui)
        {
            return ui.Get<TextBox>("tbComResult").Text;
        }

        [Fact]
        public void CommandWithTypedParameterReachesTheDeviceAndItsAnswerShows()
        {
            using (Ui ui = Scanned())
            {
                ui.Click("pbAP_Click");
                ui.Select(ui.Node("setbusspeed"));
                ui.Get<TextBox>("textBoxCommand1").Text = "500";
                ui.Click("pbSend_Click");
                // The typed value 500 follows the command name after a space, in the frame sent to
                // address 05.
                Assert.Contains(">>>: $05;TPASS: 11111;setbusspeed 500;", Log(ui));
                Assert.Contains("<BUS SPEED 500>", ui.Get<TextBox>("tbCommandResult").Text);
                // Clear empties the log before the next command.
                ui.Click("pbClear_Click");
                Assert.Equal("", Log(ui));

                ui.Select(ui.Node("getbusstatus"));
                ui.Click("pbRequest_Click");
                // A command without a parameter ends in ';' and then the frame's own carriage
                // return.
                Assert.Contains(">>>: $05;TPASS: 11111;getbusstatus;\r", Log(ui));
                Assert.Contains("<BUS STATUS: ", ui.Get<TextBox>("tbCommandResult").Text);
                // The status answer is spelled out in the log. Speed 500 shows that the earlier
                // setbusspeed took effect.
                Assert.Contains("Скорость шины: 500\r\n", Log(ui));
            }
        }

        [Fact]
        public void TerminalSendsTypedTextAndBusStatusIsSpelledOut()
        {
            using (Ui ui = Scanned())
            {
                ui.Click("pbAP_Click");
                ui.Select(ui.Node("getbusstatus"));
                ui.Click("pbTerminal_Click");
                Form terminal = ui.Get<Form>("Form_T");
                // Typed straight into the terminal, to device 07.
                terminal.Controls.OfType<TextBox>().Single(t => !t.ReadOnly).Text = "$07;TPASS: 11111;getbusstatus;";
                terminal.Controls.OfType<Button>().Single().PerformClick();
                string shown = terminal.Controls.OfType<TextBox>().Single(t => t.ReadOnly).Text;
                Assert.Contains(">>>: $07;TPASS: 11111;getbusstatus;", shown);
                // The read-only box shows each status field on its own line. Device 07 never got
                // setbusspeed in this test, so it reports 250.
                Assert.Contains("Статус CAN-шины: 1\r\nСкорость шины: 250\r\nСчетчик состояний BUS OFF: 0\r\nСчетчик принятых пакетов: 2\r\nСчетчик переданных пакетов: 1\r\n", shown);
                // The command flag is false again once the click returns.
                Assert.False(ui.Form.Anycomand);
            }
        }

        /// <summary>
        /// Clears earlier messages so each boot attempt is checked alone, then queues the given
        /// dialog answers before the click.
        /// </summary>
        static void Boot(Ui ui, params string[] answers)
        {
            ui.Messages.Clear();
            ui.Answer(answers).Click("pbBoot_Click");
        }

        [Fact]
        public void FirmwareGoesInNumberedPacketsToOneTickedDevice()
        {
            string image = Path.GetFullPath("image.bin"), firmware = Path.GetFullPath("firmware.bin");
            // 3000 bytes of changing values, so a misplaced or repeated packet would show in the
            // image.
            byte[] data = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(firmware, data);
            // With the old image gone, its whole content must come from this run.
            File.Delete(image);
            using (Ui ui = Scanned("--image " + image))
            {
                // The second node, the device at 7.
                ui.MainTree.Nodes[1].Checked = true;
                Boot(ui, firmware, "OK");
                Assert.Equal(new[] { "Начинаем прошивку устройства. Процесс займет несколько минут", "Прошивка устройства завершена" }, ui.Messages);
                Assert.Equal(100, ui.Get<ProgressBar>("progressBar1").Value);
                // The last write acknowledged is packet 0000000B, that is 11, so packets 0 to 11
                // were sent.
                Assert.Contains("BOOT WRITE OK 0000000B", Log(ui));
                // 3000 bytes need 12 packets of 256, which is 3072 bytes, so the last 72 bytes of
                // the image are 0xFF.
                Assert.Equal(data.Concat(Enumerable.Repeat((byte)0xFF, 12 * 256 - 3000)), File.ReadAllBytes(image));
            }
        }

        [Fact]
        public void FirmwareUpdateRefusals()
        {
            string firmware = Path.GetFullPath("firmware.bin");
            File.WriteAllBytes(firmware, new byte[600]);
            using (Ui ui = Scanned())
            {
                // No device ticked.
                Boot(ui);
                Assert.Equal(new[] { "Выберите одно устройство из списка" }, ui.Messages);
                ui.MainTree.Nodes[0].Checked = true;
                ui.MainTree.Nodes[1].Checked = true;
                // Two devices ticked.
                Boot(ui);
                Assert.Equal(new[] { "При отправке прошивки может быть выбрано только одно устройство" }, ui.Messages);
                ui.MainTree.Nodes[1].Checked = false;
                // The file dialog is cancelled.
                Boot(ui, "Cancel");
                Assert.Equal(new[] { "Не выбран файл с прошивкой" }, ui.Messages);

                // With a wrong password the device answers the first block with an error. That
                // error is the second message, after the start notice, and no write is confirmed.
                ui.Get<TextBox>("tbPassword").Text = "00000";
                Boot(ui, firmware, "OK");
                Assert.Equal("Отправка блока данных закончилась ошибкой: @05;<ERROR: password>\r\n", ui.Messages[1]);
                Assert.DoesNotContain("BOOT WRITE OK", Log(ui));

                // A TR100 added from the library has no address and is refused before any file is
                // asked for.
                ui.MainTree.Nodes[0].Checked = false;
                ui.Open(Path.GetFullPath(Path.Combine("lib", "TR100_2.1.xml")));
                ui.MainTree.Nodes[2].Checked = true;
                Boot(ui);
                Assert.Equal(new[] { "Нельзя отправить параметры на устройство без адреса" }, ui.Messages);
            }
        }
    }
}
