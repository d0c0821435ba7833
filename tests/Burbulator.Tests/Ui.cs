using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using NumericControls;

namespace Burbulator.Tests
{
    /// <summary>
    /// Runs the tests one after another on one thread with a message loop, the program's UI
    /// thread (Mono's WinForms delivers the background workers' events to the first UI thread),
    /// and reaches the main window's private members the way its own handlers do.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly BlockingCollection<Action> tests = new BlockingCollection<Action>();
        static Thread uiThread;

        public static void Run(Action test)
        {
            lock (tests)
            {
                if (uiThread == null)
                {
                    uiThread = new Thread(() =>
                    {
                        foreach (Action next in tests.GetConsumingEnumerable())
                            next();
                    });
                    uiThread.IsBackground = true;
                    uiThread.SetApartmentState(ApartmentState.STA);
                    uiThread.Start();
                }
            }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                tests.Add(() =>
                {
                    try { test(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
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

        /// <summary>
        /// Fixed seeds and "Reproduce everything": a run gives the same photons each time.
        /// </summary>
        public static void FixSeeds(BurbulatorMain main)
        {
            MiscParameters.RNDSeeds seeds = Get<MiscParameters.RNDSeeds>(main, "rndseeds");
            seeds.RND1Seed = 1234;
            seeds.RND2Seed = 5678;
            Get<ComboBox>(main, "RandomMode").SelectedIndex = 2;
        }

        /// <summary>
        /// Operate > Start with the folder dialog answered by folder; returns when the run ended.
        /// </summary>
        public static void Start(BurbulatorMain main, string folder)
        {
            PickFolder(main, folder);
            Call(main, "start_button_Click", main, EventArgs.Empty);
            WaitForRun(main);
        }

        /// <summary>
        /// The next folder dialog of the main window answers with folder.
        /// </summary>
        public static void PickFolder(BurbulatorMain main, string folder)
        {
            Answer(DialogResult.OK, dialog =>
                Get<FolderBrowserDialog>(main, "folderBrowserDialog1").SelectedPath = folder.TrimEnd(Path.DirectorySeparatorChar));
        }

        public static void WaitForRun(BurbulatorMain main)
        {
            PumpUntil(() => !Get<bool>(main, "is_running") && !Get<BackgroundWorker>(main, "backgroundWorker1").IsBusy
                && !Get<BackgroundWorker>(main, "backgroundWorker2").IsBusy);
        }

        public static NumericBoxDouble Box(BurbulatorMain main, string name)
        {
            return Get<NumericBoxDouble>(main, name);
        }

        public static MoleculeCW Species(BurbulatorMain main, int i)
        {
            return Get<MoleculeCW[]>(main, "molecules_cw")[i];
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

        /// <summary>
        /// Answers the next modal window that opens (a message box or a dialog) with the result,
        /// after prepare has seen it; the list collects the text of each window answered.
        /// </summary>
        public static List<string> Answer(DialogResult result, Action<Form> prepare = null, int count = 1)
        {
            List<string> answered = new List<string>();
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Modal && f.Visible);
                if (dialog == null)
                    return;
                answered.Add(string.Join("\n", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                if (answered.Count == count)
                    timer.Stop();
                if (prepare != null)
                    prepare(dialog);
                dialog.DialogResult = result;
            };
            timer.Start();
            return answered;
        }

        public static string TempFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "burbulator-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}
