using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraneRen.Tests
{
    /// <summary>
    /// Runs a test body on a UI thread beside a shown MainForm. Message boxes are answered with
    /// Answer and their texts kept in Messages; a file or folder dialog is answered with Chosen
    /// (file names joined by '|'), or cancelled when it is null.
    /// </summary>
    public class Ui
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public string Chosen;
        public MainForm Form;

        /// <summary>
        /// Mono's WinForms posts to the first thread that made a window, so every test body runs
        /// on one thread made for them all.
        /// </summary>
        private static readonly BlockingCollection<Action> bodies = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    bodies.Take()();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Ui> body)
        {
            // Every test starts from the program's shipped settings.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "defaults.config"), AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);
            ConfigurationManager.RefreshSection("appSettings");
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            bodies.Add(() =>
            {
                Ui ui = new Ui();
                System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
                answering.Tick += (s, e) => ui.AnswerDialogs();
                answering.Start();
                try
                {
                    ui.Form = new MainForm();
                    ui.Form.Show();
                    ui.Pump(() => false, 100);
                    body(ui);
                }
                catch (Exception x)
                {
                    error = x;
                }
                finally
                {
                    answering.Stop();
                    if (ui.Form != null)
                    {
                        ui.Get<BraneRen.IRC_Classes.IrcClient>("client").Disconnect();
                        ui.Form.Dispose();
                    }
                    done.Set();
                }
            });
            done.WaitOne();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private void AnswerDialogs()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                Type type = open.GetType();
                if (type.Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(open, type, "msgbox_text"));
                    open.DialogResult = Answer;
                }
                else if (type.Name == "DialogForm")
                {
                    object dialog = Field(open, type, "owner");
                    if (dialog is FolderBrowserDialog)
                    {
                        typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, Chosen ?? "");
                    }
                    else if (dialog is FileDialog && Chosen != null)
                    {
                        typeof(FileDialog).GetField("fileNames", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, Chosen.Split('|'));
                        // Mono's FileDialog treats its form closing by any other way than its Open
                        // button as Cancel, unless this flag is set.
                        typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, true);
                    }
                    open.DialogResult = Chosen == null ? DialogResult.Cancel : DialogResult.OK;
                }
            }
        }

        private static object Field(object target, Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Lets the window handle its messages until the condition holds or the time is up.
        /// </summary>
        public bool Pump(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// A setting as saved in the config file.
        /// </summary>
        public static string Saved(string key)
        {
            return new BraneRen.Settings_Classes.SettingsMethods().GetAppsettings(key);
        }

        /// <summary>
        /// A private field of the form: a control or a piece of its state.
        /// </summary>
        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>
        /// Calls a private handler or method of the form.
        /// </summary>
        public object Call(string name, params object[] args)
        {
            try
            {
                return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
            }
            catch (TargetInvocationException x)
            {
                ExceptionDispatchInfo.Capture(x.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Types the text into a box and presses Enter through the box's KeyPress handler.
        /// </summary>
        public void Enter(string box, string text, string handler)
        {
            Get<TextBox>(box).Text = text;
            Call(handler, Get<TextBox>(box), new KeyPressEventArgs('\r'));
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump(() => false, 50);
        }

        public void Menu(string item)
        {
            Get<ToolStripMenuItem>(item).PerformClick();
            Pump(() => false, 50);
        }
    }
}
