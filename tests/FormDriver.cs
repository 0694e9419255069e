using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PRINOLIA.Tests
{
    /// <summary>
    /// Runs a MainForm on a UI thread of its own and drives it as a user would.
    /// </summary>
    public class FormDriver : IDisposable
    {
        public MainForm form;
        private readonly Thread ui;

        public FormDriver()
        {
            // Mono refuses a control's handle to other threads only when this is set.
            Control.CheckForIllegalCrossThreadCalls = true;
            ManualResetEvent shown = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                form = new MainForm();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(20000), "the form did not open");
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public T On<T>(Func<T> read)
        {
            return (T)form.Invoke(read);
        }

        public void Do(Action action)
        {
            form.Invoke(action);
        }

        /// <summary>
        /// Calls a private method of the form on this (non-UI) thread, as CmdProcess's reader thread does.
        /// </summary>
        public void Call(string method, params object[] args)
        {
            typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        public string Status()
        {
            return On(() => Get<ToolStripStatusLabel>("tspInfo").Text);
        }

        /// <summary>
        /// Clicks a button and waits for the status text that it should bring.
        /// </summary>
        public void Press(string button, string expectedStatus)
        {
            Do(() => Get<Button>(button).PerformClick());
            for (int i = 0; i < 100 && Status() != expectedStatus; i++)
            {
                Thread.Sleep(50);
            }
            Assert.Equal(expectedStatus, Status());
        }

        /// <summary>
        /// Clicks a button that should bring a modal "Error" message box, and closes the box.
        /// </summary>
        public void PressForError(string button)
        {
            bool closed = false;
            Thread closer = new Thread(() =>
            {
                for (int i = 0; i < 100 && !closed; i++)
                {
                    Thread.Sleep(50);
                    Form box = On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error"));
                    if (box != null)
                    {
                        box.Invoke(new Action(box.Close));
                        closed = true;
                    }
                }
            });
            closer.Start();
            Do(() => Get<Button>(button).PerformClick());
            closer.Join();
            Assert.True(closed, "no error message box");
        }

        public bool[] CommandsEnabled()
        {
            return On(() => new[] { "btnRead", "btnWrite", "btnReadVersion", "btnReset" }.Select(b => Get<Button>(b).Enabled).ToArray());
        }

        private static readonly string[] BOXES = { "cbxM1Band", "cbxM1Length", "cbxM1Parity", "cbxM1Stop",
            "cbxM2Band", "cbxM2Length", "cbxM2Parity", "cbxM2Stop", "cbxS1Band", "cbxS1Length", "cbxS1Parity", "cbxS1Stop" };

        /// <summary>
        /// The 12 port boxes' SelectedIndex, then the M1 and M2 timeouts.
        /// </summary>
        public int[] Settings()
        {
            return On(() => BOXES.Select(b => Get<ComboBox>(b).SelectedIndex)
                .Concat(new[] { int.Parse(Get<TextBox>("tbxM1Timeout").Text), int.Parse(Get<TextBox>("tbxM2Timeout").Text) }).ToArray());
        }

        public void SetSettings(int[] values)
        {
            Do(() =>
            {
                for (int i = 0; i < BOXES.Length; i++)
                {
                    Get<ComboBox>(BOXES[i]).SelectedIndex = values[i];
                }
                Get<TextBox>("tbxM1Timeout").Text = values[12].ToString();
                Get<TextBox>("tbxM2Timeout").Text = values[13].ToString();
            });
        }

        public void Connect(string expectedStatus)
        {
            Do(() => Get<ComboBox>("cbxComName").Text = HubFixture.PORT);
            Press("btnConnect", expectedStatus);
        }

        public void Dispose()
        {
            Do(() =>
            {
                if (Get<Button>("btnConnect").Text == "Disconnect")
                {
                    Get<Button>("btnConnect").PerformClick();
                }
                form.Close();
            });
            ui.Join();
        }
    }
}
