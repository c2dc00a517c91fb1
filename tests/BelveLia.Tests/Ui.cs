using log4net.Appender;
using log4net.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BelveLia.Tests
{
    /// <summary>
    /// Drives the program's windows as a person would: each window that opens while an action runs
    /// is handed, once, to the handler for it; a window with no handler is closed.
    /// </summary>
    public static class Ui
    {
        static Ui()
        {
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// The tests' config sends the log to memory; Program.Main configures it anew each start.
        /// </summary>
        private static MemoryAppender LogAppender =>
            log4net.LogManager.GetRepository().GetAppenders().OfType<MemoryAppender>().First();

        /// <summary>
        /// Runs action and answers the windows it opens; returns the type names of those windows.
        /// </summary>
        public static List<string> Drive(Action action, params (Type form, Action<Form> handle)[] handlers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || handled.Contains(form)) continue;
                    handled.Add(form);
                    seen.Add(form.GetType().Name);
                    var handler = handlers.FirstOrDefault(h => h.form == form.GetType());
                    // Posted, so a handler that opens another modal window leaves the timer free
                    // to answer that one too.
                    form.BeginInvoke(new Action(() =>
                    {
                        if (handler.handle != null) handler.handle(form);
                        else form.Close();
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static void Click(Control parent, string button)
        {
            Find<Button>(parent, button).PerformClick();
        }

        /// <summary>
        /// A left click on any control: its Click and MouseClick events, as a person's click raises.
        /// </summary>
        public static void Press(Control control)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(Control).GetMethod("OnClick", flags).Invoke(control, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnMouseClick", flags).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        public static string Status(Control parent)
        {
            return parent.Controls.OfType<BelveLia.Forms.Components.StatusBar>().First().Text;
        }

        /// <summary>
        /// Pumps the window messages until the condition holds or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// The messages logged since the last call.
        /// </summary>
        public static string[] TakeLog()
        {
            MemoryAppender appender = LogAppender;
            string[] messages = appender.GetEvents().Select(e => e.RenderedMessage).ToArray();
            appender.Clear();
            return messages;
        }
    }
}
