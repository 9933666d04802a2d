using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MiniOS7_Utility.Tests
{
    /// <summary>
    /// The controller stand-in (stubs/controller.py), fresh for each test class, with its COM
    /// links in the program's folder.
    /// </summary>
    public class Controllers : IDisposable
    {
        private readonly Process process;

        /// <summary>
        /// The interpreter itself, not a launcher that would outlive a kill, so that the next
        /// test finds the ports free.
        /// </summary>
        private static readonly string python = Output("python3", "-c \"import sys; print(sys.executable)\"");

        private static string Output(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                return p.StandardOutput.ReadToEnd().Trim();
            }
        }

        public Controllers()
        {
            ProcessStartInfo info = new ProcessStartInfo(python, "-u ../../stubs/controller.py .");
            info.WorkingDirectory = Application.StartupPath;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("controllers ready"))
            {
            }
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(5000);
        }
    }

    /// <summary>
    /// Drives frmMain as a user does: opens it, calls its handlers, and answers the modal windows
    /// they open, in order.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        public static frmMain Open()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs act and answers each modal window it opens, but the upload window, with the next
        /// answer; a window with no answer left is cancelled. Message box texts are kept in Messages.
        /// </summary>
        public static void Run(Action act, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            Messages.Clear();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                if (f == null)
                {
                    return;
                }
                seen.Add(f);
                // The upload window closes itself.
                if (f is frmUploading)
                {
                    return;
                }
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(f, "msgbox_text"));
                }
                if (queue.Count > 0)
                {
                    queue.Dequeue()(f);
                }
                else
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Calls a handler of target (with sender and EventArgs when it takes them), answering
        /// the windows it opens.
        /// </summary>
        public static void Call(object target, string method, params Action<Form>[] answers)
        {
            Run(() => Invoke(target, method), answers);
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (m.GetParameters().Length == 2 && args.Length == 0)
            {
                args = new object[] { target, Activator.CreateInstance(m.GetParameters()[1].ParameterType) };
            }
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Lets the windows run until done() holds, for at most 30 s.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static Action<Form> Press(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        /// <summary>
        /// Answers with result after set has filled the dialog, which must be of type T.
        /// </summary>
        public static Action<Form> With<T>(Action<T> set, DialogResult result = DialogResult.OK) where T : Form
        {
            return f =>
            {
                set((T)f);
                f.DialogResult = result;
            };
        }

        /// <summary>
        /// Clicks a button of the dialog, which must be of type T, after set has filled it.
        /// </summary>
        public static Action<Form> Click<T>(Action<T> set, string button = "btnOK") where T : Form
        {
            return f =>
            {
                set((T)f);
                Push(f, button);
            };
        }

        /// <summary>
        /// Clicks the button whose text is given, as on a file dialog.
        /// </summary>
        public static Action<Form> Button(string text)
        {
            return f => Invoke(All(f).First(c => c is Button && c.Text.Replace("&", "") == text), "OnClick", EventArgs.Empty);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static void Push(Form dialog, string button)
        {
            Invoke(Field(dialog, button), "OnClick", EventArgs.Empty);
        }

        public static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return f.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name);
        }

        public static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "miniOS7-tests", name);
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}

namespace MiniOS7_Utility.Tests
{
    /// <summary>
    /// Each test gets fresh controllers, an empty ini and a newly started frmMain.
    /// </summary>
    public abstract class WithControllers : IDisposable
    {
        protected static readonly string Ini = Path.Combine(Application.StartupPath, "MiniOS7Utility.ini");
        private readonly Controllers controllers;
        protected readonly frmMain f;

        protected WithControllers()
        {
            File.Delete(Ini);
            File.Delete(Path.Combine(Application.StartupPath, "tools.log"));
            controllers = new Controllers();
            f = Ui.Open();
        }

        public void Dispose()
        {
            f.Close();
            f.Dispose();
            controllers.Dispose();
        }

        protected static MiniOS7Lib Lib
        {
            get { return frmMain.miniOS7; }
        }

        protected XMLProject Project
        {
            get { return Ui.Get<XMLProject>(f, "project"); }
        }

        /// <summary>
        /// The lines the outside-program stand-ins wrote since the test began, once count are there.
        /// </summary>
        protected static string[] ToolLog(int count)
        {
            string log = Path.Combine(Application.StartupPath, "tools.log");
            Ui.Until(() => File.Exists(log) && File.ReadAllLines(log).Length >= count);
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        protected void SetHistory(params string[] entries)
        {
            for (int i = 0; i < entries.Length; i++)
            {
                Project.SetValue("History", "Connection" + i, entries[i]);
            }
            Project.SetValue("History", "Count", entries.Length.ToString());
            Project.Save();
        }

        protected string[] History()
        {
            int count = int.Parse(Project.GetValue("History", "Count"));
            return Enumerable.Range(0, count).Select(i => Project.GetValue("History", "Connection" + i)).ToArray();
        }

        /// <summary>
        /// Connection > New Connection with a type ("UDP", "TCP", "COM1") and, for UDP and TCP,
        /// an address and port.
        /// </summary>
        protected void Connect(string type, string ip = "", string port = "", params Action<Form>[] more)
        {
            Action<Form> dialog = Ui.With<frmNewConnection>(d =>
            {
                d.tabControlConfig.SelectedIndex = 0;
                d.cmbConnectType.SelectedItem = type;
                if (ip != "")
                {
                    d.txtIP.Text = ip;
                    d.txtPort.Text = port;
                }
            });
            Ui.Call(f, "mnewConnectionToolStripMenuItem_Click", new[] { dialog }.Concat(more).ToArray());
        }

        protected DataGridView Grid
        {
            get { return Ui.Get<DataGridView>(f, "dgvRemoteFile"); }
        }

        protected string[] RemoteFiles()
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value).ToArray();
        }

        protected string RemoteLabel
        {
            get { return Ui.Get<ToolStripStatusLabel>(f, "toolStripRemoteLabel").Text; }
        }

        protected string Available
        {
            get { return Ui.Get<Label>(f, "lbAvailableSize").Text; }
        }

        /// <summary>
        /// Selects the rows of the left list whose names are given.
        /// </summary>
        protected void SelectLocal(params string[] names)
        {
            ListView list = Ui.Get<ListView>(f, "lstViewLocalFile");
            list.SelectedItems.Clear();
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = names.Contains(item.Text);
            }
        }

        /// <summary>
        /// Shows folder in the left list, as the Look in combo or a double-click does.
        /// </summary>
        protected void Browse(string folder)
        {
            Ui.Invoke(f, "getLocalFileList", folder);
        }
    }
}
