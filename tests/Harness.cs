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

        public Controllers()
        {
            ProcessStartInfo info = new ProcessStartInfo("python3", "-u ../../stubs/controller.py .");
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
        /// Runs act and answers each modal window it opens with the next answer; a window with no
        /// answer left is cancelled. Message box texts are kept in Messages.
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
                args = new object[] { target, EventArgs.Empty };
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
