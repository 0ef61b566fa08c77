using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyveTix.Tests
{
    /// <summary>
    /// Drives the program's modal dialogs and message boxes: a timer on the UI thread hands each
    /// newly shown form to the test once, then closes it if the test left it open.
    /// </summary>
    public static class Ui
    {
        /// <summary>Texts of the message boxes shown during the last Run.</summary>
        public static List<string> Messages = new List<string>();

        /// <summary>The answer a Yes/No message box gets.</summary>
        public static DialogResult Answer = DialogResult.Yes;

        public static void Run(Action trigger, Action<Form> onForm = null)
        {
            Messages.Clear();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = Watch(seen, onForm);
            // A screen that never lets go (a message box shown again and again, a loop) ends the
            // test run instead of hanging it; the texts shown so far tell where it was.
            System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
            new System.Threading.Thread(() =>
            {
                if (!done.WaitOne(TimeSpan.FromSeconds(120)))
                {
                    Console.Error.WriteLine("Ui.Run did not finish; messages: " + string.Join(" | ", Messages.Take(20)));
                    Environment.Exit(3);
                }
            }) { IsBackground = true }.Start();
            try
            {
                trigger();
            }
            finally
            {
                done.Set();
                timer.Stop();
                timer.Dispose();
                Answer = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Mono does not tick a timer again while its Tick runs, so the forms that onForm itself
        /// opens are watched by a timer of their own, which hands them to onForm in turn.
        /// </summary>
        private static Timer Watch(HashSet<Form> seen, Action<Form> onForm)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(f) || !f.Visible)
                        continue;
                    seen.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(f));
                        MessageBoxButtons buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        f.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? Answer : DialogResult.OK;
                        continue;
                    }
                    if (onForm != null)
                    {
                        Timer inner = Watch(seen, onForm);
                        try
                        {
                            onForm(f);
                        }
                        finally
                        {
                            inner.Stop();
                            inner.Dispose();
                        }
                    }
                    if (!f.IsDisposed && f.Visible)
                        f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Calls a private handler such as a panel's strip click.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return m.Invoke(target, args);
        }

        public static void Select(Form f, TreeNode node)
        {
            Field<MyTreeView>(f, "treeView1").SelectedNode = node;
        }

        /// <summary>
        /// Edits a node's label as a user does: the editor opens, the label is typed and the edit
        /// ends, which raises AfterLabelEdit. A refused label reopens the editor; it is then left.
        /// </summary>
        public static void LabelEdit(Form f, TreeNode node, string label)
        {
            MyTreeView tv = Field<MyTreeView>(f, "treeView1");
            tv.SelectedNode = node;
            node.BeginEdit();
            tv.Controls.OfType<TextBox>().Single().Text = label;
            node.EndEdit(false);
            if (node.IsEditing)
            {
                node.EndEdit(true);
            }
        }

        /// <summary>
        /// Drops node on target as a mouse drag does, through MyTreeView's own drop handler.
        /// Returns what myD1 answered, or null when it did not run.
        /// </summary>
        public static string Drop(MyTreeView tv, TreeNode node, TreeNode target)
        {
            MyTreeView.myMethodDelegate handler = tv.myD1;
            string answer = null;
            tv.myD1 = (from, to) => answer = handler(from, to);
            typeof(MyTreeView).GetField("dragNode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tv, node);
            System.Drawing.Point p = tv.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            Call(tv, "OnDragDrop", new DragEventArgs(new DataObject(node), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
            tv.myD1 = handler;
            return answer;
        }

        /// <summary>A private field of a form, such as one of its controls.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }
    }

    /// <summary>Loads src/schema.sql into the test database, so each test starts from the shipped rows.</summary>
    public static class Db
    {
        public static void Reset()
        {
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");
            ProcessStartInfo psi = new ProcessStartInfo("mysql", "-h127.0.0.1 -ucyvetix -pcyvetix --default-character-set=utf8mb4 cyvetix")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true
            };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(File.ReadAllText(schema));
                p.StandardInput.Close();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, err);
            }
            login.user_id = "999";
            login.user_pwd = "999";
        }

        public static string Value(string sql)
        {
            return database.queryValue(sql);
        }
    }
}
