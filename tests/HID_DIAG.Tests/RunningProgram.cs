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
    /// stand-in. Message boxes and dialogs are answered as they open, on whichever thread they are
    /// shown, and their texts are kept.
    /// </summary>
    sealed class RunningProgram : IDisposable
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The thread of a program that Dispose could not end, and what was open then.
        /// </summary>
        static Thread _unendedThread;
        static string _unendedForms;

        readonly Thread _thread;
        readonly Thread _watcher;
        volatile bool _watching = true;
        readonly string _folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "HID_DIAG.Tests." + Guid.NewGuid().ToString("N"));
        readonly List<string> _dialogs = new List<string>();
        readonly Queue<DialogResult> _answers = new Queue<DialogResult>();
        readonly HashSet<Form> _answered = new HashSet<Form>();
        /// <summary>
        /// A hidden control on the program's thread, to reach that thread after Main is gone.
        /// </summary>
        Control _programControl;

        public Main Form { get; private set; }

        public RunningProgram()
        {
            Assert.True(_unendedThread == null || !_unendedThread.IsAlive, "the program of an earlier test did not end; open: " + _unendedForms);
            Main[] earlier = OpenForms().OfType<Main>().ToArray();
            _thread = new Thread(() => typeof(Main).Assembly.EntryPoint.Invoke(null, null));
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.IsBackground = true;
            _thread.Start();
            _watcher = new Thread(AnswerDialogs) { IsBackground = true };
            _watcher.Start();
            // Mono marks the handle made before it records the thread that owns it, and until then
            // Invoke runs on the calling thread.
            bool opened = WaitFor(() => (Form = OpenForms().OfType<Main>().FirstOrDefault(f => !earlier.Contains(f))) != null && Form.IsHandleCreated && Form.InvokeRequired);
            if (!opened)
                Dispose();
            Assert.True(opened, "Main did not open");
            _programControl = Ui(() =>
            {
                var control = new Control();
                control.CreateControl();
                return control;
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

        /// <summary>
        /// Clicks the button with this text in the modal dialog that shows it, once it opens (a file
        /// dialog saves only through its button; Answer(DialogResult.None) leaves it open for this).
        /// </summary>
        public void Press(string buttonText)
        {
            Button button = null;
            Assert.True(WaitFor(() => (button = OpenForms().Where(f => f.Modal && !f.IsDisposed)
                .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == buttonText)) != null), buttonText);
            button.BeginInvoke((Action)button.PerformClick);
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

        /// <summary>
        /// The open forms of every thread. Mono adds and removes them under a lock on this
        /// collection, so a copy taken under the same lock is whole.
        /// </summary>
        static Form[] OpenForms()
        {
            FormCollection forms = Application.OpenForms;
            lock (forms)
                return forms.Cast<Form>().ToArray();
        }

        /// <summary>
        /// Answers each modal form once, from a thread of its own, so that a message box shown by
        /// a worker thread or inside another's modal loop is seen as well.
        /// </summary>
        void AnswerDialogs()
        {
            while (_watching)
            {
                foreach (Form dialog in OpenForms().Where(f => f.Modal && !f.IsDisposed && !_answered.Contains(f)))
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
                    try
                    {
                        dialog.BeginInvoke((Action)(() => dialog.DialogResult = answer));
                    }
                    catch (InvalidOperationException)
                    {
                        // It closed in the meantime.
                    }
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Ends the program: the progress window and Main are closed while the watcher answers what
        /// is still open. Mono drops a Close that comes while a message box, shown on whichever
        /// thread, keeps Main disabled, so it is sent again until the program's thread ends. When
        /// Main is already disposed and the program's loop still runs (seen under load), that loop
        /// is ended.
        /// </summary>
        public void Dispose()
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (_programControl != null && _thread.IsAlive && DateTime.Now < end)
            {
                _programControl.BeginInvoke((Action)(() =>
                {
                    if (Form.IsDisposed)
                    {
                        Application.ExitThread();
                        return;
                    }
                    if (Progress != null)
                        Progress.Close();
                    Form.Close();
                }));
                _thread.Join(250);
            }
            if (_thread.IsAlive)
            {
                _unendedThread = _thread;
                _unendedForms = string.Join(", ", OpenForms().Where(f => !f.IsDisposed).Select(f => f.GetType().Name + (f.Modal ? " (modal)" : "")));
            }
            else
            {
                // The fonts and drawings of the ended program are finalized now, while no window
                // thread runs: libgdiplus and fontconfig are not safe against the finalizer
                // freeing a font while another thread draws (a double free in GdipDeleteFont
                // aborted a run).
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            _watching = false;
            _watcher.Join();
            if (System.IO.Directory.Exists(_folder))
                System.IO.Directory.Delete(_folder, true);
        }
    }
}
