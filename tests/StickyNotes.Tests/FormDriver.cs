using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Tests change the working directory, which is global to the process.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace StickyNotes.Tests
{
    /// <summary>
    /// Runs a test in a fresh working folder (the program keeps mindbook.db, config.xml and
    /// layout.xml in its working directory), in the Japanese culture the program was made for.
    /// </summary>
    public class WorkingFolder : IDisposable
    {
        readonly string previous = Environment.CurrentDirectory;
        readonly CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture;
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nippo_" + Guid.NewGuid().ToString("N"));

        public WorkingFolder()
        {
            Directory.CreateDirectory(Path);
            Environment.CurrentDirectory = Path;
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ja-JP");
            // The pointer waits in a corner that no window reaches: Mono's X11 driver shares one
            // hover timer between UI threads, and windows opening under the pointer on the help
            // thread and on the test's thread at once can break it.
            Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Thread.CurrentThread.CurrentCulture = previousCulture;
            CultureInfo.DefaultThreadCurrentCulture = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(Path, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// Reaches a form's private members the way its own event wiring does.
    /// </summary>
    public static class FormDriver
    {
        /// <summary>
        /// While the result is not disposed, answers each modal window whose type is named
        /// typeName (a MessageBox is "MessageBoxForm" under Mono) each time it appears, through answer.
        /// </summary>
        public static IDisposable Answer(string typeName, Action<Form> answer)
        {
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == typeName && form.Visible && seen.Add(form))
                    {
                        form.VisibleChanged += (hidden, args) => seen.Remove(form);
                        answer(form);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Runs action, answering the message box it shows with answer; returns the message.
        /// </summary>
        public static string Answered(Action action, DialogResult answer = DialogResult.OK)
        {
            string message = null;
            using (Answer("MessageBoxForm", box => { message = Get<string>(box, "msgbox_text"); box.DialogResult = answer; }))
            {
                action();
            }
            return message;
        }

        /// <summary>
        /// Types name into each AddWorkDialog that appears and presses its OK.
        /// </summary>
        public static IDisposable Name(string name)
        {
            return Answer("AddWorkDialog", dialog =>
            {
                Get<ComboBox>(dialog, "work_title").Text = name;
                Click(dialog, "ok_btn_Click");
            });
        }

        /// <summary>
        /// Runs an event handler of target as its control would.
        /// </summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null) return (T)field.GetValue(instance);
                PropertyInfo property = type.GetProperty(name, All);
                if (property != null) return (T)property.GetValue(instance);
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            for (; type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(All))
                {
                    if (method.Name == name && method.GetParameters().Length == args.Length)
                    {
                        try { return method.Invoke(instance, args); }
                        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                    }
                }
            }
            throw new MissingMethodException(name);
        }
    }
}
