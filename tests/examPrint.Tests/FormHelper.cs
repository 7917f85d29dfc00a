using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using examPrint.model;
using examPrint.util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace examPrint.Tests
{
    /// <summary>
    /// Reaches a form's designer fields and handlers, and reads and closes the message box an action shows.
    /// The tests run against the server stand-in (stubs/server) and, for forms, a display.
    /// </summary>
    static class FormHelper
    {
        /// <summary>
        /// Designer fields and event handlers are private instance members.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static void LoginAsAdmin()
        {
            string msg = string.Empty;
            Assert.True(serverApiHelper.LoginServer("admin", "123456", ref msg), msg);
        }

        public static List<cardInfo> CardsOf(string classCode)
        {
            List<cardInfo> cards = new List<cardInfo>();
            string msg = string.Empty;
            Assert.True(serverApiHelper.getCardInfo(common.userCode, classCode, "", ref msg, ref cards), msg);
            return cards;
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        public static void Handle(object form, string handler, EventArgs e)
        {
            // Handlers get a null sender, so they must not depend on it.
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, e });
        }

        /// <summary>Runs the action and returns the text of the first message box it showed (null if none), closing each.</summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            // A WinForms timer still ticks inside the modal loop of MessageBox.Show. Without it,
            // the action would block until someone clicked the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    // These internal type and field names must match the message box
                    // implementation the tests run on.
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        // Only the first text is kept. Later boxes are closed unread.
                        text = text ?? (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                        box.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return text;
        }
    }
}
