using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Gardatra.Conto.Tests
{
    /// <summary>
    /// Reaches the forms' private parts and closes the message boxes they show.
    /// </summary>
    static class Forms
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        // WinForms on Mono wants every form on one thread: the tests' form work runs on this one.
        static Forms()
        {
            Thread ui = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        // Runs the body on the forms' thread and waits for it; its exception (a failed assert) comes through.
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        public static T Get<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        public static void Call(object form, string name, params object[] args)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, Any | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(form, args); return; }
            }
            throw new MissingMethodException(form.GetType().Name, name);
        }

        // Clicks the form's button (a protected or private field) and lets the form's events run.
        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        // Runs the action while closing every message box that it shows; gives back their captions.
        public static List<string> ClosingMessages(Action action)
        {
            return Answering(action, f => f.Close());
        }

        // Runs the action answering each message box with Yes/OK; gives back their texts.
        public static List<string> Confirming(Action action)
        {
            return Answering(action, f =>
            {
                foreach (Control c in All(f))
                    if (c is Button && (c.Text.Replace("&", "") == "Yes" || c.Text == "OK")) { ((Button)c).PerformClick(); break; }
            });
        }

        // Runs the action while each message box that it shows is answered once; gives back their texts.
        static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(OpenForms()))
                        if (f.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0 && f.Tag == null)
                        {
                            f.Tag = "answered";
                            texts.Add(f.Text);
                            answer(f);
                        }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls) { yield return c; foreach (Control d in All(c)) yield return d; }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
