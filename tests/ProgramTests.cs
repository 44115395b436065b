/*
 * xUnit tests of the main form itself: start-up images and log, the four language flags, panel
 * widths after a resize, and the terminal toggle. Private images, controls and fields are read by
 * name. Images are compared by reference where the very same object must be shown.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConnectConfiguratorTests
{
    public class ProgramTests
    {
        [Fact]
        public void StartsWithIconsAndBeginsLogThenClosesIt()
        {
            // Set one second back, so a log file written in the same second as the start still
            // passes the time filter.
            System.DateTime start = System.DateTime.Now.AddSeconds(-1);
            Ui ui = new Ui();
            // The Russian flag starts active, and the port shows as not connected.
            Assert.Same(ui.Get<Image>("Rusactive"), ui.Get<PictureBox>("pictureBox_rus").Image);
            Assert.Same(ui.Get<Image>("NoConnect"), ui.Get<PictureBox>("pictureBox_portstatus").Image);
            Assert.False(ui.Get<PictureBox>("pbSend").Enabled);
            Assert.Equal(8, ui.Get<ImageList>("imageList1").Images.Count);
            // Disposing the form must write the start entry and then close the log, leaving the
            // writer field null.
            ui.Dispose();
            Assert.Contains(Directory.GetFiles("LOG", "log_*.txt"), f => File.GetLastWriteTime(f) >= start && File.ReadAllText(f).Contains("Application Started"));
            System.Type logFile = typeof(Connect_configurator.mainForm).Assembly.GetType("Connect_configurator.LogFile");
            Assert.Null(logFile.GetField("writer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
        }

        [Fact]
        public void EachFlagTranslatesLabelsTooltipsAndMessages()
        {
            using (Ui ui = new Ui())
            {
                // Each row holds the click handler, the flag box, and the expected port label and
                // firmware tooltip.
                string[][] languages =
                {
                    new[] { "pictureBox_eng_Click", "pictureBox_eng", "Port", "Device firmware update" },
                    new[] { "pictureBox_ukr_Click", "pictureBox_ukr", "Порт", "Оновити прошивку пристрою" },
                    new[] { "pictureBox_pl_Click", "pictureBox_pl", "Port", "Device firmware update" },
                    new[] { "pictureBox_rus_Click", "pictureBox_rus", "Порт", "Обновить прошивку устройства" },
                };
                string[] headers = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    ui.Click(languages[i][0]);
                    headers[i] = ui.Get<Label>("labeltvMainTreeHeader").Text;
                    Assert.Equal(languages[i][2], ui.Get<Label>("portnamelabel1").Text);
                    Assert.Equal(languages[i][3], ui.Get<ToolTip>("toolTip1").GetToolTip(ui.Get<PictureBox>("pbBoot")));
                    // Only the clicked flag shows its active image; the other three must not.
                    foreach (string flag in new[] { "pictureBox_eng", "pictureBox_ukr", "pictureBox_pl", "pictureBox_rus" })
                        Assert.Equal(flag == languages[i][1], ui.Get<PictureBox>(flag).Image.Width > 0 && ui.Get<PictureBox>(flag).Image == ActiveFlag(ui, flag));
                }
                // All four headers differ, even for English and Polish, whose port label and
                // tooltip are the same.
                Assert.Equal(4, headers.Distinct().Count());
                // Russian is clicked last, which also puts the form back in its starting language.
                Assert.Equal("УСТРОЙСТВА В СИСТЕМЕ CONNECT", headers[3]);
            }
        }

        static Image ActiveFlag(Ui ui, string flag)
        {
            return ui.Get<Image>(flag == "pictureBox_eng" ? "Engactive" : flag == "pictureBox_ukr" ? "Ukractive" : flag == "pictureBox_pl" ? "Plactive" : "Rusactive");
        }

        [Fact]
        public void TreesShareTheWidthLeftOfTheSidePanel()
        {
            using (Ui ui = new Ui())
            {
                // At this size the trees panel gets the main panel's width minus 277. The
                // variables tree takes half of that, and the main tree starts at that half.
                ui.Form.Size = new Size(1100, 700);
                ui.Call("Form1_Resize", ui.Form, System.EventArgs.Empty);
                int left = ui.Get<Panel>("panelmain").Width - 277;
                Assert.Equal(left, ui.Get<Panel>("panel2trees").Width);
                Assert.Equal(left / 2, ui.Get<Panel>("paneltvVariables").Width);
                Assert.Equal(left / 2, ui.Get<Panel>("paneltvMainTree").Left);
            }
        }

        [Fact]
        public void TerminalButtonOpensAndClosesTheTerminal()
        {
            using (Ui ui = new Ui())
            {
                // The first click opens a visible terminal owned by the main form, and the second
                // click disposes it.
                ui.Click("pbTerminal_Click");
                Form terminal = ui.Get<Form>("Form_T");
                Assert.True(terminal.Visible);
                Assert.Same(ui.Form, terminal.Owner);
                ui.Click("pbTerminal_Click");
                Assert.True(terminal.IsDisposed);
                // A terminal closed on its own is not reused; the next click makes a new visible
                // window.
                ui.Click("pbTerminal_Click");
                Form second = ui.Get<Form>("Form_T");
                second.Close();
                ui.Click("pbTerminal_Click");
                Assert.NotSame(second, ui.Get<Form>("Form_T"));
                Assert.True(ui.Get<Form>("Form_T").Visible);
            }
        }
    }
}
