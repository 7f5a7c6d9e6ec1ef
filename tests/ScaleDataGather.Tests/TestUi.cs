using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ScaleDataGather.Tests
{
    // Drives a form the way a click does: through its private handlers and fields.
    public static class TestUi
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Calls the handler (with (null, EventArgs.Empty) unless args are given). Each message box it shows is answered
        /// with answer; the text of the last one is returned, or null when none was shown.
        /// </summary>
        public static string Run(object frm, string handler, DialogResult answer, params object[] args)
        {
            string shown = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown = (string)f.GetType().GetField("msgbox_text", Members).GetValue(f);
                        f.DialogResult = answer;
                    }
            };
            timer.Start();
            try
            {
                frm.GetType().GetMethod(handler, Members)
                   .Invoke(frm, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        public static string Run(object frm, string handler, params object[] args)
        {
            return Run(frm, handler, DialogResult.OK, args);
        }

        /// <summary>The field of that name, declared by the object's class or one of its bases.</summary>
        public static FieldInfo FieldOf(object obj, string name)
        {
            Type type = obj.GetType();
            while (type.GetField(name, Members) == null)
            {
                type = type.BaseType;
            }
            return type.GetField(name, Members);
        }

        public static T Field<T>(object obj, string name)
        {
            return (T)FieldOf(obj, name).GetValue(obj);
        }
    }
}
