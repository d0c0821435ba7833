using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Burbulator.Tests
{
    /// <summary>
    /// Runs a test on a thread of its own with a message loop, as the program's UI thread, and
    /// reaches the main window's private members the way its own handlers do.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static void Run(Action test)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { test(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// The main window as the program starts it: constructed, shown and loaded, with the
        /// splash gone.
        /// </summary>
        public static BurbulatorMain StartMain()
        {
            BurbulatorMain main = new BurbulatorMain();
            main.Show();
            Get<Thread>(main, "loadingthread").Join();
            Application.DoEvents();
            return main;
        }

        public static T Get<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, All);
            return (T)f.GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>
        /// Lets the message loop run until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int timeoutSeconds = 120)
        {
            DateTime end = DateTime.Now.AddSeconds(timeoutSeconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static string TempFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "burbulator-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}
