using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// Helpers shared by the screens: fonts, help, grid look, SQL text escaping, input filters,
    /// button hover images and starting other programs or documents.
    /// </summary>
    public static class common
    {
        /// <summary>
        /// Font family that has the Chinese glyphs. Null when it is not installed, in which case
        /// fonts are left as they are.
        /// </summary>
        private static FontFamily chineseFamily;
        private static bool chineseFamilyLooked;

        private static bool IsWindows
        {
            get
            {
                PlatformID p = Environment.OSVersion.Platform;
                return p != PlatformID.Unix && p != PlatformID.MacOSX;
            }
        }

        private static FontFamily ChineseFamily
        {
            get
            {
                if (!chineseFamilyLooked)
                {
                    chineseFamilyLooked = true;
                    try
                    {
                        string[] names = { "WenQuanYi Zen Hei", "Microsoft YaHei", "SimSun" };
                        FontFamily[] installed = new InstalledFontCollection().Families;
                        foreach (string name in names)
                        {
                            foreach (FontFamily f in installed)
                            {
                                if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                                {
                                    chineseFamily = f;
                                    return chineseFamily;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.GetBaseException();
                    }
                }
                return chineseFamily;
            }
        }

        /// <summary>
        /// The fonts handed out, one per size, style and unit. They live as long as the program:
        /// a dialog left undisposed is finalised in any order, and a message box it owned lays it
        /// out again on the finalizer thread, which must still find its controls' fonts.
        /// </summary>
        private static readonly Dictionary<string, Font> chineseFonts = new Dictionary<string, Font>();

        /// <summary>
        /// The same font in the Chinese family, keeping size, style and unit. Returns font itself
        /// when there is no Chinese family or it is already used.
        /// </summary>
        internal static Font ChineseFont(Font font)
        {
            FontFamily family = ChineseFamily;
            if (family == null || font == null || font.FontFamily.Name == family.Name)
            {
                return font;
            }
            string key = font.Size + "|" + font.Style + "|" + font.Unit;
            Font shared;
            if (!chineseFonts.TryGetValue(key, out shared))
            {
                shared = new Font(family, font.Size, font.Style, font.Unit);
                chineseFonts[key] = shared;
            }
            return shared;
        }

        /// <summary>
        /// Gives ctrl and every control inside it a font that shows Chinese, at the size each had.
        /// </summary>
        public static void setFont(Control ctrl)
        {
            if (ctrl == null)
            {
                return;
            }
            SetControlFont(ctrl);
            if (ctrl.ContextMenuStrip != null)
            {
                ctrl.ContextMenuStrip.Font = ChineseFont(ctrl.ContextMenuStrip.Font);
            }
            foreach (Control child in ctrl.Controls)
            {
                setFont(child);
            }
        }

        /// <summary>
        /// Gives one control a font that shows Chinese, at the size it had.
        /// </summary>
        public static void SetControlFont(Control ctrl)
        {
            if (ctrl == null)
            {
                return;
            }
            Font f = ChineseFont(ctrl.Font);
            if (f != ctrl.Font)
            {
                ctrl.Font = f;
            }
        }

        /// <summary>
        /// F1 (or the help button of the title bar) shows helpText in a message box.
        /// </summary>
        public static void setHelp(Form form, string helpText)
        {
            HookHelp(form, delegate
            {
                MessageBox.Show(form, helpText, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
        }

        /// <summary>
        /// F1 (or the help button of the title bar) opens the help page shipped in the help folder
        /// beside the program.
        /// </summary>
        public static void setChmHelp(Form form)
        {
            HookHelp(form, delegate
            {
                RunExe(Path.Combine(Path.Combine(Application.StartupPath, "help"), "index.html"));
            });
        }

        /// <summary>
        /// KeyPreview lets the form see F1 first. Handling it there stops the key from also
        /// producing a help request, so the help shows once.
        /// </summary>
        private static void HookHelp(Form form, MethodInvoker show)
        {
            if (form == null)
            {
                return;
            }
            form.KeyPreview = true;
            form.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.F1 && e.Modifiers == Keys.None)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    show();
                }
            };
            form.HelpRequested += delegate(object sender, HelpEventArgs hlpevent)
            {
                hlpevent.Handled = true;
                show();
            };
        }

        /// <summary>
        /// Read-only list look: whole rows are selected (several at once), no new-row line, no
        /// row resizing, no row headers.
        /// </summary>
        public static void SetDataView(DataGridView dgv)
        {
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.RowHeadersVisible = false;
            dgv.BackgroundColor = Color.White;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 242, 236);
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            SetControlFont(dgv);
        }

        /// <summary>
        /// Escapes text for use inside a single-quoted MySQL string: backslash and quote are
        /// doubled up. Null gives "".
        /// </summary>
        public static string DbFormatStr(string str)
        {
            if (str == null)
            {
                return "";
            }
            return str.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Full-width letters, digits, signs and the ideographic space become their half-width
        /// forms, e.g. "１２－Ａ" gives "12-A".
        /// </summary>
        public static string ToDBC(string input)
        {
            if (input == null)
            {
                return "";
            }
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '\u3000')
                {
                    c[i] = ' ';
                }
                else if (c[i] >= '\uFF01' && c[i] <= '\uFF5E')
                {
                    c[i] = (char)(c[i] - 0xFEE0);
                }
            }
            return new string(c);
        }

        /// <summary>
        /// Starts a program or opens a document or folder. See StartProcess.
        /// </summary>
        public static void RunExe(string file)
        {
            StartProcess(file, "");
        }

        /// <summary>
        /// Starts exe with args, or opens a document, folder or web address with the desktop's
        /// handler. A failure is shown in a message box.
        /// </summary>
        public static void StartProcess(string exe, string args)
        {
            try
            {
                Launch(exe, args, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + exe, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Keeps the shape of the Win32 call. The verb and show mode are not used: file is started
        /// or opened as by StartProcess, in lpDirectory when one is given. Returns a value above
        /// 32 on success and 0 on failure, as the Win32 call does.
        /// </summary>
        public static IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd)
        {
            try
            {
                Launch(lpFile, lpParameters, lpDirectory);
                return new IntPtr(33);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + lpFile, Properties.Resources.login_note, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Starts file. Surrounding quotes are removed; outside Windows "\" becomes "/". A relative
        /// name is looked for beside the program first, then in the working folder. A .exe is run
        /// directly on Windows and through mono elsewhere; anything else (documents, folders,
        /// http addresses) goes to the shell on Windows and to xdg-open elsewhere. Throws on
        /// failure.
        /// </summary>
        internal static void Launch(string file, string args, string dir)
        {
            string path = (file ?? "").Trim();
            if (path.Length >= 2 && path.StartsWith("\"") && path.EndsWith("\""))
            {
                path = path.Substring(1, path.Length - 2);
            }
            if (path.Length == 0)
            {
                throw new FileNotFoundException();
            }
            args = args ?? "";
            bool isUrl = path.IndexOf("://", StringComparison.Ordinal) > 0;
            if (!isUrl)
            {
                if (!IsWindows)
                {
                    path = path.Replace('\\', '/');
                }
                if (!Path.IsPathRooted(path))
                {
                    string besideProgram = Path.Combine(Application.StartupPath, path);
                    path = (File.Exists(besideProgram) || Directory.Exists(besideProgram)) ? besideProgram : Path.GetFullPath(path);
                }
            }

            ProcessStartInfo psi;
            if (!isUrl && path.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException(path);
                }
                if (IsWindows)
                {
                    psi = new ProcessStartInfo(path, args);
                }
                else
                {
                    psi = new ProcessStartInfo("mono", Quote(path) + (args.Length > 0 ? " " + args : ""));
                }
                psi.UseShellExecute = false;
                psi.WorkingDirectory = Path.GetDirectoryName(path);
            }
            else
            {
                if (!isUrl && !File.Exists(path) && !Directory.Exists(path))
                {
                    throw new FileNotFoundException(path);
                }
                if (IsWindows)
                {
                    psi = new ProcessStartInfo(path, args);
                    psi.UseShellExecute = true;
                }
                else
                {
                    psi = new ProcessStartInfo("xdg-open", Quote(path));
                    psi.UseShellExecute = false;
                }
            }
            if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
            {
                psi.WorkingDirectory = dir;
            }
            Process p = Process.Start(psi);
            if (p != null)
            {
                p.Dispose();
            }
        }

        private static string Quote(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Names of the printers installed on this machine; empty when they cannot be listed.
        /// </summary>
        public static List<string> GetLocalPrinters()
        {
            List<string> list = new List<string>();
            try
            {
                foreach (string name in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    list.Add(name);
                }
            }
            catch (Exception ex)
            {
                ex.GetBaseException();
                list.Clear();
            }
            return list;
        }

        /// <summary>
        /// Number boxes (amounts, rates, costs): digits, one decimal point and editing keys.
        /// </summary>
        public static void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            textFloat_KeyPress(sender, e);
        }

        /// <summary>
        /// Whole-number boxes (ids, priorities, port numbers): digits and editing keys only.
        /// </summary>
        public static void textBox_int_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Decimal boxes: digits, editing keys and one '.', refused when the text outside the
        /// selection that the key replaces already has one.
        /// </summary>
        public static void textFloat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                return;
            }
            if (e.KeyChar == '.')
            {
                TextBox tb = sender as TextBox;
                if (tb == null)
                {
                    return;
                }
                string rest = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength);
                if (rest.IndexOf('.') < 0)
                {
                    return;
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Hover image of the add-group buttons of the item list.
        /// </summary>
        public static void common_mainadd_MouseEnter(object sender, EventArgs e)
        {
            SetBackgroundImage(sender, Properties.Resources.item_add_in);
        }

        public static void common_mainadd_MouseLeave(object sender, EventArgs e)
        {
            SetBackgroundImage(sender, Properties.Resources.mainitem_add);
        }

        /// <summary>
        /// Hover image of the delete-group button of the item list.
        /// </summary>
        public static void common_delete_MouseEnter(object sender, EventArgs e)
        {
            SetBackgroundImage(sender, Properties.Resources.item_delete_in);
        }

        public static void common_delete_MouseLeave(object sender, EventArgs e)
        {
            SetBackgroundImage(sender, Properties.Resources.item_delete_2);
        }

        private static void SetBackgroundImage(object sender, Image image)
        {
            Control c = sender as Control;
            if (c != null)
            {
                c.BackgroundImage = image;
            }
        }
    }
}
