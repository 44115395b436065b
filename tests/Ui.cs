/*
 * Test helper that opens the program's main form and drives it through reflection, calling its
 * private handlers by name and reading private fields such as the parameter list, the two trees
 * and the serial port. A 100 ms WinForms timer watches the open forms and answers message boxes
 * and file dialogs from a queue that Answer fills before the call that raises them; message box
 * texts are kept in Messages. Connect starts the Python script device.py, waits for the port link
 * it creates, and connects the form to it. Dispose closes the terminal, the port and the form,
 * then kills the script.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Connect_configurator;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ConnectConfiguratorTests
{
    /// <summary>
    /// Drives the main form as the program builds it: handlers are called by name, and modal
    /// message boxes and file dialogs are answered from a WinForms timer.
    /// </summary>
    class Ui : IDisposable
    {
        /// <summary>
        /// These flags let reflection reach private and static members of mainForm and of the list
        /// items alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Repo = FindRepo();
        public readonly mainForm Form;
        public readonly List<string> Messages = new List<string>();
        readonly Queue<string> answers = new Queue<string>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        Process device;

        public Ui()
        {
            Form = new mainForm();
            Form.Show();
            timer.Interval = 100;
            timer.Tick += delegate { AnswerDialogs(); };
            timer.Start();
        }

        static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "device.py"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>Queues the answers for the next dialogs: a button text, or a file path.</summary>
        public Ui Answer(params string[] texts)
        {
            // One answer is consumed per dialog, in queue order, so all answers must be queued
            // before the action that opens the dialogs.
            foreach (string t in texts) answers.Enqueue(t);
            return this;
        }

        public void Click(string handler)
        {
            // The form itself is passed as sender, with empty event args.
            Call(handler, Form, EventArgs.Empty);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                // A missing method makes GetMethod return null, so Invoke then fails with a
                // NullReferenceException that is not unwrapped.
                return typeof(mainForm).GetMethod(method, Any).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so tests can catch its real type, though
                // its stack trace restarts here.
                throw e.InnerException;
            }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(mainForm).GetField(field, Any).GetValue(Form);
        }

        public System.Collections.IList List(string field)
        {
            return Get<System.Collections.IList>(field);
        }

        public static object Member(object item, string field)
        {
            return item.GetType().GetField(field, Any).GetValue(item);
        }

        public TreeView MainTree { get { return Get<TreeView>("tvMainTree"); } }
        public TreeView VarTree { get { return Get<TreeView>("tvVariables"); } }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                // Pre-order walk: each node is yielded before its children, at every depth.
                foreach (TreeNode c in Nodes(n.Nodes)) yield return c;
            }
        }

        public TreeNode Node(string text)
        {
            // The main tree is searched before the variables tree and the first prefix match wins,
            // so "Dev" finds "Device 1" before "Device 10"; no match throws.
            return Nodes(MainTree.Nodes).Concat(Nodes(VarTree.Nodes)).First(n => n.Text.StartsWith(text));
        }

        public object Param(string id, int device = 0)
        {
            foreach (object p in List("AllParametrs"))
                if ((string)Member(p, "ID") == id && (int)Member(p, "parrentDevice") == device) return p;
            return null;
        }

        public string Value(string id, int device = 0)
        {
            return (string)Member(Param(id, device), "Value");
        }

        public void Open(string file)
        {
            Answer(file).Click("pictureBox_open_Click");
        }

        public void Select(TreeNode node)
        {
            MainTree.SelectedNode = node;
        }

        /// <summary>Starts the device stand-in and opens the port on its line.</summary>
        public void Connect(string devices, string extra = "")
        {
            // Six hex digits of a new GUID give each run its own link name.
            string link = Path.Combine(Path.GetTempPath(), "ttyBUS" + Guid.NewGuid().ToString("N").Substring(0, 6));
            // The extra text is not quoted, so it can carry several arguments to the script.
            device = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Repo, "stubs", "device.py") + "\" " + link + " " + devices + " " + extra) { UseShellExecute = false });
            // Waits at most 100 × 50 ms = 5 s for the link, then connects whether or not it
            // appeared.
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            Get<ComboBox>("portnamecbox1").Text = link;
            Click("pictureBox_connect1_Click");
        }

        /// <summary>Connects to the stand-in playing the given devices and scans the bus.</summary>
        public static Ui Scanned(string devices, string extra = "")
        {
            Ui ui = new Ui();
            ui.Connect(devices, extra);
            ui.Click("pbGetpassport_Click");
            return ui;
        }

        void AnswerDialogs()
        {
            // Takes the newest open message box or dialog; only one is answered per tick.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.GetType().FullName.Contains("MessageBoxForm") || o.GetType().FullName.Contains("DialogForm"));
            if (f != null)
            {
                string kind = f.GetType().FullName;
                string answer = answers.Count > 0 ? answers.Dequeue() : null;
                List<Control> controls = All(f).ToList();
                if (kind.Contains("MessageBoxForm"))
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    // With no answer, or text that matches no button, the first button in control
                    // order is clicked.
                    if (answer == null || !controls.Any(c => c is Button && c.Text == answer)) answer = controls.OfType<Button>().First().Text;
                }
                else if (answer != null && answer != "Cancel")
                {
                    // The answer is a path typed into the dialog's top-level combo boxes before
                    // clicking Open or Save; no answer or "Cancel" cancels instead.
                    foreach (ComboBox c in controls.OfType<ComboBox>().Where(c => c.Parent == f)) c.Text = answer;
                    answer = controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").Text;
                }
                else
                {
                    answer = "Cancel";
                }
                controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
            }
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public void Dispose()
        {
            // Stopping the timer first keeps dialogs from being answered while the form is torn
            // down.
            timer.Stop();
            if (Get<bool>("terminalWindow")) Click("pbTerminal_Click");
            SerialPortClose();
            Form.Close();
            // Device is null when Connect was never called.
            if (device != null && !device.HasExited)
            {
                device.Kill();
                device.WaitForExit();
            }
        }

        void SerialPortClose()
        {
            System.IO.Ports.SerialPort port = Get<System.IO.Ports.SerialPort>("serialPort1");
            if (port.IsOpen) port.Close();
        }
    }
}
