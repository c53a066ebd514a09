using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lanroVio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALDEZA.Tests
{
    /// <summary>
    /// One answer of a user: the window it waits for and what it does there.
    /// </summary>
    class Step
    {
        public string What;
        public Func<Form, bool> When;
        public Action<Form> Answer;

        public static Step Licence(string numer = null)
        {
            return new Step
            {
                What = "licence dialog, " + (numer ?? "Anuluj"),
                When = f => f is F_Licencja,
                Answer = f =>
                {
                    if (numer == null) { Driver.Get<Button>(f, "btnCancel").PerformClick(); return; }
                    Driver.Get<TextBox>(f, "tbNumer").Text = numer;
                    Driver.Get<Button>(f, "btnOK").PerformClick();
                }
            };
        }

        /// <summary>A message box whose text starts with text, answered with answer.</summary>
        public static Step Message(string text, DialogResult answer = DialogResult.OK)
        {
            return new Step { What = "message " + text, When = f => Driver.MessageText(f)?.StartsWith(text) == true, Answer = f => f.DialogResult = answer };
        }

        /// <summary>The main window once its Shown handler has set the status line.</summary>
        public static Step Main(Action<F_Main> answer)
        {
            return new Step { What = "main window", When = f => f is F_Main && Driver.Status((F_Main)f) != "Licencja - ?", Answer = f => answer((F_Main)f) };
        }

        public static Step Form<T>(Action<T> answer) where T : Form
        {
            return new Step { What = typeof(T).Name, When = f => f is T, Answer = f => answer((T)f) };
        }

        /// <summary>An open or save dialog: the path goes into "File name:", then button is clicked.</summary>
        public static Step File(string path, string button)
        {
            return new Step
            {
                What = button + " " + path,
                When = f => f.GetType().Name == "DialogForm",
                Answer = f =>
                {
                    var controls = Driver.All(f);
                    Label label = controls.OfType<Label>().First(l => l.Text == "File name:");
                    ComboBox name = controls.OfType<ComboBox>().First(c => Math.Abs(c.Top - label.Top) < c.Height);
                    Driver.Suggested = name.Text;
                    name.Text = path;
                    controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
        }

        public static Step Click(string button)
        {
            return Main(f => Driver.Get<Button>(f, button).PerformClick());
        }
    }

    /// <summary>
    /// Starts the program through its own entry point, as Windows starts it, and answers each window
    /// in turn the way a user would.
    /// </summary>
    static class Driver
    {
        static string ExePath { get { return Application.ExecutablePath; } }
        public static string IniFile { get { return Path.Combine(Path.GetDirectoryName(ExePath), "Ustawienia", Path.GetFileNameWithoutExtension(ExePath) + ".ini"); } }
        public static string DatFile { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Example Soft", "RENRONEX-JPK2REKORD", "JPK2REKORD.dat"); } }

        /// <summary>A first start: no settings, no licence, no demo runs counted.</summary>
        public static void Reset()
        {
            File.Delete(IniFile);
            File.Delete(DatFile);
        }

        /// <summary>The file name an open or save dialog showed before the test typed its own.</summary>
        public static string Suggested;

        public static List<Control> All(Control parent)
        {
            var all = new List<Control>();
            foreach (Control c in parent.Controls)
            {
                all.Add(c);
                all.AddRange(All(c));
            }
            return all;
        }

        public static string RunCount { get { return INIFile.ReadValue("Reg", "RegNo", DatFile); } }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static string Status(F_Main main)
        {
            return Get<ToolStripStatusLabel>(main, "lblLicencja").Text;
        }

        public static string MessageText(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(f);
        }

        /// <summary>
        /// Runs the program until it ends; each step waits up to 10 s for its window. Fails when a
        /// step is not reached, a step throws, or the program goes on after the last step.
        /// </summary>
        public static void Run(params Step[] steps)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                int next = 0;
                DateTime deadline = DateTime.Now.AddSeconds(10);
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                Form answered = null;
                timer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                    if (error != null)
                    {
                        // Ends the run: cancels the dialog on top, and once the main window is on top,
                        // ends the program (from within a dialog's loop, that would end only the dialog).
                        if (top is F_Main) Application.ExitThread();
                        else if (top != null && top.Modal) top.DialogResult = DialogResult.Cancel;
                        else if (top != null) top.Close();
                    }
                    else if (DateTime.Now > deadline)
                        error = new TimeoutException(next < steps.Length ? "waited for " + steps[next].What + ", saw " + (top == null ? "no window" : top.GetType().Name + " " + (MessageText(top) ?? top.Text))
                                                                         : "the program did not end after its last step");
                    // A dialog just answered may still be open for a moment.
                    else if (top != null && !(top == answered && top.Modal && top.DialogResult != DialogResult.None) && next < steps.Length && steps[next].When(top))
                    {
                        Step step = steps[next++];
                        answered = top;
                        deadline = DateTime.Now.AddSeconds(10);
                        // Answered after the tick: under Mono a timer does not tick again while its
                        // handler runs, so a dialog opened from the handler would get no answer.
                        top.BeginInvoke((Action)(() =>
                        {
                            try { step.Answer(top); }
                            catch (Exception ex) { error = ex; }
                        }));
                    }
                };
                timer.Start();
                typeof(F_Main).Assembly.EntryPoint.Invoke(null, null);
                timer.Dispose();
                if (error == null && next < steps.Length)
                    error = new Exception("the program ended before " + steps[next].What);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("the program hangs; " + error);
            if (error != null)
                throw new Exception(error.Message, error);
        }
    }
}
