using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CydaTia;
using SnmpManager;
using Xunit;

namespace CydaTia.Tests
{
    /// <summary>
    /// The program as a user starts it, behind the licence check: FMain is built on its own UI
    /// thread and its Load handler invoked, never shown. startup() refuses (no token here) and its
    /// message is answered; the rest of Load runs. The data folder's INI and database are set
    /// aside first and put back at the end.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public FMain form;
        public readonly string ini = APP.iniPath;
        public readonly string db = Path.Combine(Folders.app, "CydaTia.db");
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        readonly Thread ui;

        /// <summary>Captions and texts of the message boxes answered so far.</summary>
        public readonly List<string> boxes = new List<string>();
        /// <summary>Answer for the next message boxes; the text for the next InputBox.</summary>
        public DialogResult answer = DialogResult.OK;
        public string input = "";

        public AppFixture()
        {
            foreach (string f in new[] { ini, db })
            {
                // a save left by a run that was killed is the original
                if (File.Exists(f + ".testsave")) File.Delete(f);
                else if (File.Exists(f)) File.Move(f, f + ".testsave");
            }
            ui = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                while (true)
                {
                    if (work.TryTake(out Action a, 10)) a();
                    Application.DoEvents();
                }
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Ui(() => { form = new FMain(); Call("FMain_Load", null, EventArgs.Empty); CreateHandles(form); });
        }

        /// <summary>The handles a shown form would have, so lists keep their selection.</summary>
        public static void CreateHandles(Control c)
        {
            IntPtr h = c.Handle;
            foreach (Control child in c.Controls) CreateHandles(child);
        }

        void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is FMain || f is dlgWait || !f.Visible) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    boxes.Add(f.Text + ": " + text.GetValue(f));
                    f.GetType().GetMethod((answer == DialogResult.OK ? "Ok" : answer.ToString()) + "Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(f, new object[] { null, EventArgs.Empty });
                }
                else
                {
                    f.Controls.OfType<TextBox>().First().Text = input;
                    f.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>Runs f on the UI thread and gives back its result.</summary>
        public T Ui<T>(Func<T> f)
        {
            if (Thread.CurrentThread == ui) return f();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() => { try { result = f(); } catch (Exception ex) { error = ex; } done.Set(); });
                if (!done.Wait(60000)) throw new TimeoutException("the UI thread did not answer");
            }
            if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
            return result;
        }

        public void Ui(Action a) { Ui(() => { a(); return 0; }); }

        /// <summary>Invokes a private handler or method of FMain on the UI thread.</summary>
        public object Call(string name, params object[] args)
        {
            return typeof(FMain).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(form, args);
        }

        public void Click(string handler) { Ui(() => Call(handler, null, EventArgs.Empty)); }

        /// <summary>A control of FMain by its field name.</summary>
        public T Get<T>(string name) { return Field<T>(form, name); }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Invoke(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Waits up to ms for cond, checked on the UI thread.</summary>
        public bool Wait(Func<bool> cond, int ms = 5000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                if (Ui(cond)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public void Dispose()
        {
            foreach (string f in new[] { ini, db })
            {
                if (File.Exists(f)) File.Delete(f);
                if (File.Exists(f + ".testsave")) File.Move(f + ".testsave", f);
            }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
