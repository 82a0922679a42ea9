using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace FDTD.Tests
{
    /// <summary>
    /// What the tests of the programs' forms share: a form's private fields and handlers, reached by
    /// reflection as the tests drive the programs, and a new folder for the files a test writes.
    /// </summary>
    public abstract class FormTest
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        protected static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        protected static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        /// <summary>Fires a control's handler as the control does.</summary>
        protected static void Fire(object o, string handler) => Call(o, handler, null, EventArgs.Empty);
        protected static void Type(object o, string box, string text) => Get<Control>(o, box).Text = text;

        protected static string TempDir(string prefix)
        {
            string dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
