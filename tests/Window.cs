using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Writer;

namespace Writer.Tests
{
    /// <summary>
    /// The main window as Main makes it: shown, so that Load runs Test_Com_Load against the
    /// writer stand-in, and reached through its own private members and handlers.
    /// </summary>
    sealed class Window : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public readonly Test_Com Form;
        /// <summary>What the windows that opened during the start said.</summary>
        public readonly List<string> StartMessages;

        public Window()
        {
            Form = new Test_Com();
            StartMessages = Modal.While(() => { Form.Show(); Application.DoEvents(); });
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Test_Com).GetField(name, Private).GetValue(Form);
        }

        public void SetField(string name, object value)
        {
            typeof(Test_Com).GetField(name, Private).SetValue(Form, value);
        }

        public T Control<T>(string name) where T : Control
        {
            return Field<T>(name);
        }

        public string Text(string name)
        {
            return Field<Control>(name).Text;
        }

        public string Status
        {
            get { return Field<ToolStripStatusLabel>("ProgressStatus1").Text; }
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Test_Com).GetMethod(method, Private).Invoke(Form, args);
        }

        /// <summary>
        /// Picks a model in comboBox1 and a package in listBox1, as a user does.
        /// </summary>
        public void Choose(string model, int package)
        {
            Control<ComboBox>("comboBox1").SelectedItem = model;
            Control<ListBox>("listBox1").SelectedIndex = package;
        }

        /// <summary>
        /// Clicks a button; any window that opens meanwhile (a MessageBox) is closed, and what it
        /// said is returned.
        /// </summary>
        public List<string> Click(string button)
        {
            return Modal.While(() => Control<Button>(button).PerformClick());
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Modal.While(() => { Form.Close(); Form.Dispose(); Application.DoEvents(); });
            }
        }
    }

    static class Modal
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Runs action on this thread; each window other than a main window that opens meanwhile is
        /// handed to answer, which is asked again on later ticks until the window is gone. Without
        /// an answer the window is closed. Returns what each window said: a MessageBox's text, else the window's title.
        /// </summary>
        public static List<string> While(Action action, Action<Form> answer = null)
        {
            List<Form> before = new List<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            List<Form> seen = new List<Form>();
            List<string> said = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    if (before.Contains(f) || f is Test_Com || !f.Visible) continue;
                    if (!seen.Contains(f))
                    {
                        seen.Add(f);
                        FieldInfo text = f.GetType().GetField("msgbox_text", Private);
                        said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    }
                    if (answer != null) answer(f); else f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return said;
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }
    }
}
