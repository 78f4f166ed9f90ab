using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WonderlandFlameFractal.Tests
{
    /// <summary>
    /// What the tests share: a fresh presets database for each test, a wait that keeps the form's
    /// messages flowing, reflection into the forms' private members, and an answer to the next
    /// modal dialog, so that no test waits on one.
    /// </summary>
    static class TestSupport
    {
        public static void UseFreshDatabase()
        {
            PresetsDatabase.DatabaseFile = Path.Combine(Path.GetTempPath(), "presets-" + Guid.NewGuid().ToString("N") + ".db");
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object instance, string name)
        {
            return (T)Field(instance, name).GetValue(instance);
        }

        public static object Call(object instance, string name, params object[] arguments)
        {
            return instance.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(instance, arguments);
        }

        private static FieldInfo Field(object instance, string name)
        {
            return instance.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        }

        /// <summary>
        /// Hands the next modal dialog that opens on this thread to answer, which must close it.
        /// </summary>
        public static void AnswerNextDialog(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        timer.Stop();
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Gives the main game two halving functions, towards (-0.5, -0.5) and (0.5, 0.5), with
        /// equal weights and the two ends of the palette: they draw the diagonal between.
        /// </summary>
        public static void UseTwoFunctions()
        {
            MainForm.gameInstance.CreateAffineFunctionsParameters(2);
            for (int i = 0; i < 2; i++)
            {
                MainForm.gameInstance.functionsCoefs[i].a = 0.5;
                MainForm.gameInstance.functionsCoefs[i].e = 0.5;
                MainForm.gameInstance.functionsCoefs[i].c = i * 0.5 - 0.25;
                MainForm.gameInstance.functionsCoefs[i].f = i * 0.5 - 0.25;
                MainForm.gameInstance.functionsWeights[i] = 0.5;
                MainForm.gameInstance.functionsColors[i] = i;
            }
        }

        /// <summary>
        /// Answers the next message box with the given button and returns a holder that receives
        /// the message's text.
        /// </summary>
        public static string[] AnswerNextMessage(DialogResult answer)
        {
            string[] message = new string[1];
            AnswerNextDialog(dialog =>
            {
                message[0] = Get<string>(dialog, "msgbox_text");
                dialog.DialogResult = answer;
            });
            return message;
        }

        public static MainForm StartMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            WaitFor(() => Get<Button>(form, "btnCompile").Enabled);
            return form;
        }
    }
}
