/*
 * Runs memory jobs from Main's toolbar and menu items against the simulated programmer. Each test
 * checks the status text, the recorded dialogs and what the chip holds, read back through
 * ReadChip. Most tests wait with WaitForEnd, which also waits for timer1 to take in the result,
 * before they look at the buffer or the chip.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HID_DIAG.Tests
{
    /// <summary>
    /// Read, write, erase, blank check and cancel, run from the toolbar against the programmer
    /// stand-in. Each test uses a chip of its own, as the stand-in keeps its memories between tests.
    /// </summary>
    public class MemoryJobTests
    {
        /// <summary>
        /// Each byte is i * 7 + seed cut to 8 bits, so values wrap: seed 3 gives 3, 10, 17, … and
        /// at i = 40 gives 283, stored as 27. Equal seeds give equal prefixes, so Pattern(128, 3)
        /// is the first 128 bytes of Pattern(160, 3).
        /// </summary>
        static byte[] Pattern(int length, int seed)
        {
            return Enumerable.Range(0, length).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        /// <summary>The chip supply the programmer stand-in was last told to give.</summary>
        static byte Supply()
        {
            // Private state of the simulated programmer is read by reflection through its
            // assembly-qualified name: the private static Shared instance, then its Supply byte.
            // The tests treat 0 as supply off.
            Type programmer = Type.GetType("HidSharp.SimulatedProgrammer, HidSharp");
            object shared = programmer.GetField("Shared", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return (byte)programmer.GetField("Supply", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shared);
        }

        [Fact]
        public void ReadShowsTheChipInTheBuffer()
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click("toolStripMenuItem_FM24CL04");

                byte[] buffer = program.ReadChip();

                // An unwritten chip reads back as 512 bytes of 0xFF, which is 4 kbit in bytes.
                Assert.Equal(Enumerable.Repeat((byte)0xFF, 512), buffer);
                Assert.StartsWith("Przeczytano 4kb", program.Progress._labelStatusText);
            }
        }

        [Theory]
        [InlineData("czyszczenieZapisWeryfikacjaToolStripMenuItem", "toolStripMenuItem_2404", "Weryfikacja OK")]
        [InlineData("czyszczenieZapisToolStripMenuItem", "toolStripMenuItem_2408", "Zapisano pamięć (bez weryfikacji).")]
        [InlineData("zapisWeryfikacjaToolStripMenuItem", "toolStripMenuItem_2416", "Weryfikacja OK")]
        [InlineData("zapisToolStripMenuItem", "toolStripMenuItem_2432", "Zapisano pamięć (bez weryfikacji).")]
        public void WriteSequencePutsTheBufferIntoTheChip(string sequence, string chip, string result)
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click(sequence);
                program.Click(chip);
                // The buffer is sized from Main's private _memSize after the chip is chosen, so
                // neither the padding nor the overflow dialog appears. The seed is the item name's
                // length, 22 for each of these four names.
                byte[] data = Pattern((int)program.Field<long>("_memSize"), chip.Length);
                program.LoadBuffer(data);

                program.Click("toolStripButton_memoryWrite");

                program.WaitForEnd(() => program.Status == result);
                Assert.Empty(program.Dialogs);
                // The supply is polled for up to 3 seconds rather than read once, so a supply
                // switched off just after the status is set still passes.
                Assert.True(RunningProgram.WaitFor(() => Supply() == 0, 3000), "the chip supply stays on");
                Assert.Equal(data, program.ReadChip());
            }
        }

        [Fact]
        public void BufferLongerThanTheChipFailsVerification()
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click("toolStripMenuItem_9346B");
                // The 160 bytes exceed what this chip reads back (128), so verification fails
                // against the longer buffer.
                program.LoadBuffer(Pattern(160, 3));

                program.Click("toolStripButton_memoryWrite");

                program.WaitForEnd(() => program.Status == "Błąd weryfikacji.");
                Assert.Equal("Błąd weryfikacji - bufor wejściowy jest większy od pojemności wybranej pamięci", program.Dialogs[0]);
                // The chip keeps the first 128 bytes of the buffer, which equal Pattern(128, 3).
                Assert.Equal(Pattern(128, 3), program.ReadChip());
            }
        }

        [Fact]
        public void BufferShorterThanTheChipIsPaddedWithFFAndVerifies()
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click("toolStripMenuItem_9356B");
                program.LoadBuffer(Pattern(100, 9));

                program.Click("toolStripButton_memoryWrite");

                program.WaitForEnd(() => program.Status == "Weryfikacja OK");
                Assert.Equal("Bufor wejściowy jest mniejszy niż pojemność pamięci - dopisano 0xFF", program.Dialogs.Single());
                // The 100 buffer bytes plus 156 bytes of 0xFF padding fill the chip's 256 bytes.
                Assert.Equal(Pattern(100, 9).Concat(Enumerable.Repeat((byte)0xFF, 156)), program.ReadChip());
            }
        }

        [Fact]
        public void EraseFillsTheChipAndTheBufferWithFF()
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click("toolStripMenuItem_FM24CL16");
                // The chip is written first, without verification, so the erase has data other
                // than 0xFF to clear. Afterwards both the buffer and a fresh read must be 2048
                // bytes of 0xFF.
                program.Click("zapisToolStripMenuItem");
                program.LoadBuffer(Pattern(2048, 5));
                program.Click("toolStripButton_memoryWrite");
                program.WaitForEnd(() => program.Status == "Zapisano pamięć (bez weryfikacji).");

                program.Click("toolStripButton_memoryErase");

                program.WaitForEnd(() => program.Status == "Wyczyszczono pamięć");
                Assert.Equal(Enumerable.Repeat((byte)0xFF, 2048), program.Buffer());
                Assert.Equal(Enumerable.Repeat((byte)0xFF, 2048), program.ReadChip());
            }
        }

        [Fact]
        public void BlankCheckPassesAnErasedChipAndStopsAtAWrittenOne()
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click("toolStripMenuItem_FM24CL32");
                program.Click("toolStripButton_memoryErase");
                program.WaitForEnd(() => program.Status == "Wyczyszczono pamięć");

                program.Click("toolStripButton_memoryCheckErase");
                // The blank check reports its result in the progress window's title, not in the
                // status text.
                program.WaitForEnd(() => program.Progress._labelTitleText == "Test czystości OK [ 100% ]");

                byte[] data = Enumerable.Repeat((byte)0xFF, 4096).ToArray();
                // One byte that is not 0xFF, at offset 100 of the 4096, is enough to make the
                // second blank check fail.
                data[100] = 0;
                program.Click("zapisToolStripMenuItem");
                program.LoadBuffer(data);
                program.Click("toolStripButton_memoryWrite");
                program.WaitForEnd(() => program.Status == "Zapisano pamięć (bez weryfikacji).");

                program.Click("toolStripButton_memoryCheckErase");
                program.WaitForEnd(() => program.Progress._labelTitleText == "Test czystości - BŁĄD.");
                Assert.Equal("Anulowano dalszy test czystości.", program.Status);
            }
        }

        [Fact]
        public void CancelFromTheProgressWindowStopsARead()
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click("toolStripMenuItem_GENFLASH25032");
                program.Click("toolStripButton_memoryRead");
                // Waiting for the first data report makes sure the read is under way before quit
                // is pressed.
                Assert.True(RunningProgram.WaitFor(() => program.Field<int>("_receivedDataReportsCounter") > 0));

                // button_quit is private to MemoryProcess, so it is reached by reflection and
                // clicked on the UI thread.
                program.Ui(() => ((System.Windows.Forms.Button)typeof(MemoryProcess).GetField("button_quit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(program.Progress)).PerformClick());

                program.WaitForEnd(() => program.Status == "Anulowano odczyt pamięci");
                // A buffer that exists but is shorter than the 4 MiB chip shows that the read
                // stopped early.
                Assert.True(RunningProgram.WaitFor(() => program.Buffer() != null && program.Buffer().Length < 4 * 1024 * 1024));
            }
        }

        [Fact]
        public void CancelThatIsNotAcknowledgedIsAskedForAgainOnRetry()
        {
            using (var program = new RunningProgram())
            {
                // A progress window whose operation never takes up the cancel request.
                MemoryProcess window = program.Ui(() =>
                {
                    var form = new MemoryProcess();
                    form.Owner = program.Form;
                    form.Show(program.Form);
                    return form;
                });
                // Queued answers are used in order: the first failure message gets Retry, which
                // asks for the cancel again, and the second gets Cancel. The result is two
                // identical messages and a window still open.
                program.Answer(DialogResult.Retry);
                program.Answer(DialogResult.Cancel);

                program.Ui(() => ((Button)typeof(MemoryProcess).GetField("button_quit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).PerformClick());

                Assert.Equal(new[] { "Nie udało się przerwać bieżącej operacji.", "Nie udało się przerwać bieżącej operacji." }, program.Dialogs);
                Assert.False(window.IsDisposed);
            }
        }

        [Fact]
        public void MemoryButtonsRefuseWithoutAChipOrABuffer()
        {
            using (var program = new RunningProgram().Connected())
            {
                program.Click("toolStripButton_memoryRead");
                // Dialogs are recorded by the watcher thread, so their count is polled rather than
                // read right after the click.
                Assert.True(RunningProgram.WaitFor(() => program.Dialogs.Length == 1));
                Assert.Equal("Wybierz typ pamięci!", program.Dialogs[0]);
                Assert.Null(program.Progress);

                program.Click("toolStripMenuItem_FM24CL64");
                program.Click("toolStripButton_memoryWrite");
                Assert.True(RunningProgram.WaitFor(() => program.Dialogs.Length == 2));
                Assert.Equal("Nie wczytano pliku do buforu.", program.Dialogs[1]);
            }
        }
    }
}
