using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HID_DIAG;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HID_DIAG.Tests
{
    /// <summary>
    /// HID_DIAG started as its user starts it (Program.Main on an STA thread) against the programmer
    /// stand-in. Message boxes and dialogs are answered as they open, and their texts are kept.
    /// </summary>
    sealed class RunningProgram : IDisposable
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        readonly Thread _thread;
        readonly string _folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "HID_DIAG.Tests." + Guid.NewGuid().ToString("N"));
        readonly List<string> _dialogs = new List<string>();
        readonly Queue<DialogResult> _answers = new Queue<DialogResult>();
        readonly HashSet<Form> _answered = new HashSet<Form>();
        System.Windows.Forms.Timer _dialogTimer;

        public Main Form { get; private set; }

        public RunningProgram()
        {
            _thread = new Thread(() => typeof(Main).Assembly.EntryPoint.Invoke(null, null));
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.IsBackground = true;
            _thread.Start();
            Assert.True(WaitFor(() => (Form = OpenForms().OfType<Main>().FirstOrDefault()) != null && Form.IsHandleCreated), "Main did not open");
            Ui(() =>
            {
                _dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
                _dialogTimer.Tick += AnswerDialogs;
                _dialogTimer.Start();
            });
        }

        /// <summary>
        /// Waits until the start has connected to the programmer and accepted its firmware.
        /// </summary>
        public RunningProgram Connected()
        {
            Assert.True(WaitFor(() => Ui(() => Item("toolStripButton_memoryRead").Enabled)), "programmer not connected: " + Status);
            return this;
        }

        public string Status { get { return Field<string>("_statusText"); } }

        /// <summary>The texts of the message boxes and dialogs shown so far.</summary>
        public string[] Dialogs { get { lock (_dialogs) return _dialogs.ToArray(); } }

        /// <summary>The answer to the next message box or dialog (OK when none is queued).</summary>
        public void Answer(DialogResult answer)
        {
            lock (_dialogs) _answers.Enqueue(answer);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Main).GetField(name, Members).GetValue(Form);
        }

        public ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(name);
        }

        public MemoryProcess Progress { get { return Field<MemoryProcess>("_memoryProcessForm"); } }

        public byte[] Buffer()
        {
            return Ui(() =>
            {
                var provider = Field<Be.Windows.Forms.HexBox>("hexBox1").ByteProvider;
                if (provider == null)
                    return null;
                byte[] bytes = new byte[provider.Length];
                for (long i = 0; i < bytes.Length; i++)
                    bytes[i] = provider.ReadByte(i);
                return bytes;
            });
        }

        /// <summary>
        /// Puts bytes into the buffer as the user does: a .bin file opened from disk.
        /// </summary>
        public string LoadBuffer(byte[] bytes, string extension = ".bin")
        {
            string path = TempFile(extension);
            System.IO.File.WriteAllBytes(path, bytes);
            Ui(() => Form.OpenFile(path));
            return path;
        }

        public string TempFile(string extension)
        {
            System.IO.Directory.CreateDirectory(_folder);
            return System.IO.Path.Combine(_folder, Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Reads the chosen chip into the buffer with the toolbar button and returns the buffer.
        /// </summary>
        public byte[] ReadChip()
        {
            object before = Ui(() => Field<Be.Windows.Forms.HexBox>("hexBox1").ByteProvider);
            Click("toolStripButton_memoryRead");
            WaitForEnd(() => Progress._labelTitleText == "Odczytano [ 100% ]" && Ui(() => Field<Be.Windows.Forms.HexBox>("hexBox1").ByteProvider) != before);
            return Buffer();
        }

        public void Click(string itemName)
        {
            Ui(() => Item(itemName).PerformClick());
        }

        public object Call(string method, params object[] args)
        {
            return Ui(() => typeof(Main).GetMethod(method, Members).Invoke(Form, args));
        }

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)Form.Invoke(function);
        }

        /// <summary>
        /// Waits for a job's end as its user sees it, and for timer1 to have taken in its result.
        /// </summary>
        public void WaitForEnd(Func<bool> condition)
        {
            Assert.True(WaitFor(() => condition() && !Field<bool>("_flagDataReadyToDisplay") && !Field<bool>("_flagClearByteProvider")),
                Status + " / " + (Progress == null ? "" : Progress._labelTitleText));
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                try
                {
                    if (condition())
                        return true;
                }
                catch (InvalidOperationException)
                {
                }
                Thread.Sleep(50);
            }
            return condition();
        }

        static Form[] OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form dialog in OpenForms().Where(f => f.Modal && !_answered.Contains(f)))
            {
                FieldInfo messageText = dialog.GetType().GetField("msgbox_text", Members);
                string text = messageText != null
                    ? (string)messageText.GetValue(dialog)
                    : dialog.GetType().Name + ": " + string.Join(" | ", dialog.Controls.Cast<Control>().Select(c => c.Text));
                DialogResult answer;
                lock (_dialogs)
                {
                    _dialogs.Add(text);
                    answer = _answers.Count > 0 ? _answers.Dequeue() : DialogResult.OK;
                }
                _answered.Add(dialog);
                dialog.BeginInvoke((Action)(() => dialog.DialogResult = answer));
            }
        }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
                Form.BeginInvoke((Action)(() => Form.Close()));
            _thread.Join(10000);
            if (System.IO.Directory.Exists(_folder))
                System.IO.Directory.Delete(_folder, true);
        }
    }
}
