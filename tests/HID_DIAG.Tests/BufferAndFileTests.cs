/*
 * Tests that drive a live Main form through RunningProgram: they click menu items by field name,
 * set a file dialog's FileName and call its FileOk handler directly instead of showing it, and
 * queue dialog answers with Answer before the action that asks. They then check the buffer,
 * private fields, status texts and the message texts collected in Dialogs, which keep the order
 * they appeared in. Each test makes its own RunningProgram and temporary files, so no state
 * carries over between tests.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace HID_DIAG.Tests
{
    /// <summary>
    /// Chip and supply choice, opening and saving files, byte swap and CRC32, through the real Main
    /// form.
    /// </summary>
    public class BufferAndFileTests
    {
        [Fact]
        public void ChoosingAChipShowsItAndAllowsOnlyItsSupplies()
        {
            using (var program = new RunningProgram())
            {
                // A second chip is picked after a first so the test can check that the first loses
                // its check mark.
                program.Click("toolStripMenuItem_24256");
                program.Click("toolStripMenuItem_SST25WF040");

                Assert.True(RunningProgram.WaitFor(() => program.Ui(() => ((ToolStripMenuItem)program.Item("toolStripMenuItem_SST25WF040")).Checked)));
                program.Ui(() =>
                {
                    Assert.Equal(program.Item("toolStripMenuItem_SST25WF040").Text, program.Item("toolStripDropDownButton_memoryChoose").Text);
                    Assert.False(((ToolStripMenuItem)program.Item("toolStripMenuItem_24256")).Checked);
                    Assert.True(program.Item("toolStripMenuItem_Vpp1v8").Enabled);
                    Assert.False(program.Item("toolStripMenuItem_Vpp2v5").Enabled);
                    Assert.False(program.Item("toolStripMenuItem_Vpp5v").Enabled);
                });

                var icon = program.Ui(() => program.Item("toolStripDropDownButton_vpp").Image);
                program.Click("toolStripMenuItem_VppOff");
                // The supply icon is compared with its earlier image rather than with a known
                // picture, and WaitFor polls until it changes.
                Assert.True(RunningProgram.WaitFor(() => program.Ui(() => program.Item("toolStripDropDownButton_vpp").Image) != icon));
                // The same _Vpp field gives a member name through ToString here and a number
                // through Convert.ToInt32 below, so switching off shows as VPP_0.
                Assert.Equal("VPP_0", program.Field<object>("_Vpp").ToString());

                // The supply goes to the programmer in tenths of a volt, and a 32-Mbit flash holds 4 MiB.
                program.Click("toolStripMenuItem_24256");
                program.Click("toolStripMenuItem_Vpp5v");
                Assert.Equal(50, System.Convert.ToInt32(program.Field<object>("_Vpp")));
                program.Click("toolStripMenuItem_GENFLASH25032");
                Assert.Equal(4 * 1024 * 1024, program.Field<long>("_memSize"));
            }
        }

        [Theory]
        [InlineData(".bin")]
        [InlineData(".hex")]
        public void OpenedFileFillsTheBufferAndTheCrc(string extension)
        {
            // The CRC-32 of the ASCII text 123456789 is the standard check value 0xCBF43926, so
            // both formats must load exactly these nine bytes.
            byte[] bytes = Encoding.ASCII.GetBytes("123456789");
            using (var program = new RunningProgram())
            {
                string path = program.TempFile(extension);
                if (extension == ".bin")
                    File.WriteAllBytes(path, bytes);
                else
                    File.WriteAllText(path, ":020000040000FA\r\n:090000003132333435363738391A\r\n:00000001FF\r\n");

                program.Ui(() => program.Field<OpenFileDialog>("openFileDialog1").FileName = path);
                // The handler gets a null sender and a fresh CancelEventArgs, as if the dialog had
                // been confirmed.
                program.Call("openFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());

                Assert.Equal(bytes, program.Buffer());
                Assert.Equal("CRC32: 0xCBF43926", program.Ui(() => program.Field<ToolStripStatusLabel>("toolStripStatusLabel2").Text));
                // Opening with FileShare.None throws if the program still has the file open, so
                // this checks that a .hex file is not kept open; a .bin is left out because the
                // program keeps it open for in-place saving.
                if (extension == ".hex")
                    using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        // A .hex file is read into memory and released.
                    }
            }
        }

        [Theory]
        [InlineData(".bin")]
        [InlineData(".hex")]
        public void SavedAsFileOpensAgainWithTheSameBytes(string extension)
        {
            // 70003 bytes is odd and above 65536, so a .hex save must go past the 16-bit record
            // address range, and the period 251 keeps the pattern from lining up with record or
            // segment sizes.
            byte[] bytes = Enumerable.Range(0, 70003).Select(i => (byte)(i % 251)).ToArray();
            using (var program = new RunningProgram())
            {
                program.LoadBuffer(bytes);
                string path = program.TempFile(extension);

                program.Ui(() => program.Field<SaveFileDialog>("saveFileDialog1").FileName = path);
                program.Call("saveFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());
                program.Ui(() => program.Form.OpenFile(path));

                Assert.Equal(bytes, program.Buffer());
                // No message box may appear while saving or reopening.
                Assert.Empty(program.Dialogs);
            }
        }

        [Fact]
        public void EditsOfAnOpenedBinAreSavedInPlaceAndAskedForOnClosing()
        {
            using (var program = new RunningProgram())
            {
                string path = program.TempFile(".bin");
                File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4 });
                program.Ui(() => program.Field<OpenFileDialog>("openFileDialog1").FileName = path);
                program.Call("openFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());

                // The edit goes through the HexBox's byte provider, as a typed change would, so
                // the buffer counts as changed.
                program.Ui(() => program.Field<Be.Windows.Forms.HexBox>("hexBox1").ByteProvider.WriteByte(1, 0xAA));
                program.Click("zapiszToolStripMenuItem");
                // ReadShared is used because the program still holds the .bin with write access.
                Assert.Equal(new byte[] { 1, 0xAA, 3, 4 }, ReadShared(path));

                program.Ui(() => program.Field<Be.Windows.Forms.HexBox>("hexBox1").ByteProvider.WriteByte(3, 0xBB));
                // Cancel at the save question must stop the closing, so the form stays visible and
                // the question is recorded exactly once.
                program.Answer(DialogResult.Cancel);
                program.Ui(() => program.Form.Close());
                Assert.Equal("Zapisać bufor do pliku?", program.Dialogs.Single());
                Assert.True(program.Ui(() => program.Form.Visible));

                // With Yes the form saves in place and closes, and only after disposal is the file
                // read with plain File.ReadAllBytes.
                program.Answer(DialogResult.Yes);
                program.Ui(() => program.Form.Close());
                Assert.True(RunningProgram.WaitFor(() => program.Form.IsDisposed));
                Assert.Equal(new byte[] { 1, 0xAA, 3, 0xBB }, File.ReadAllBytes(path));
            }
        }

        [Fact]
        public void SwapExchangesTheBytesOfEachWord()
        {
            using (var program = new RunningProgram())
            {
                program.LoadBuffer(new byte[] { 1, 2, 3, 4, 5 });

                program.Click("toolStripButton_swapBytes");

                Assert.Equal(new byte[] { 2, 1, 4, 3, 5 }, program.Buffer());
            }
        }

        [Fact]
        public void EditsOfAnOpenedHexAreSavedAsOnClosing()
        {
            using (var program = new RunningProgram())
            {
                string path = program.TempFile(".hex");
                File.WriteAllText(path, ":0400000001020304F2\r\n:00000001FF\r\n");
                program.Ui(() => program.Field<OpenFileDialog>("openFileDialog1").FileName = path);
                program.Call("openFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());
                program.Ui(() => program.Field<Be.Windows.Forms.HexBox>("hexBox1").ByteProvider.WriteByte(1, 0xAA));
                string savedAs = program.TempFile(".hex");
                program.Ui(() => program.Field<SaveFileDialog>("saveFileDialog1").FileName = savedAs);

                program.Answer(DialogResult.Yes);
                program.Answer(DialogResult.None);
                // BeginInvoke queues Close on the UI thread so this thread is not held by the
                // prompts that closing raises and can go on to press Save.
                program.Form.BeginInvoke((System.Action)program.Form.Close);
                program.Press("Save");

                Assert.True(RunningProgram.WaitFor(() => program.Form.IsDisposed));
                Assert.Equal("Zapisać bufor do pliku?", program.Dialogs[0]);
                // Exactly two messages appear: the save question and the one answered with None.
                Assert.Equal(2, program.Dialogs.Length);
                // After byte 1 becomes 0xAA the checksum is 0x100 - ((0x04+0x01+0xAA+0x03+0x04) &
                // 0xFF) = 0x100 - 0xB6 = 0x4A.
                Assert.Contains(":0400000001AA03044A", File.ReadAllLines(savedAs));
            }
        }

        [Fact]
        public void SwapWarnsAboveOneHundredTwentyEightKiBAndRefusesAboveOneMiB()
        {
            using (var program = new RunningProgram())
            {
                // Two bytes over 1 MiB; the first byte is marked so a swap would move it to index
                // 1.
                byte[] bytes = new byte[1024 * 1024 + 2];
                bytes[0] = 7;
                program.LoadBuffer(bytes);
                program.Click("toolStripButton_swapBytes");
                // The refused swap leaves byte 0 in place.
                Assert.Equal(7, program.Buffer()[0]);

                // Two bytes over 128 KiB: the swap warns first and then still runs, so the marked
                // byte moves to index 1.
                program.LoadBuffer(bytes.Take(128 * 1024 + 2).ToArray());
                program.Click("toolStripButton_swapBytes");

                // The refusal from the first buffer comes before the warning from the second.
                Assert.Equal(new[] { "Zbyt duży bufor.", "Uwaga - operacja może chwilę potrwać dla tak dużego bufora." }, program.Dialogs);
                Assert.Equal(7, program.Buffer()[1]);
            }
        }

        [Fact]
        public void BinThatCannotBeWrittenOpensReadOnlyWhenTheUserAgrees()
        {
            using (var program = new RunningProgram())
            {
                string path = program.TempFile(".bin");
                File.WriteAllBytes(path, new byte[] { 9, 8, 7 });
                // Holding the file with write access and FileShare.Read stops the program from
                // opening it for writing, which makes it offer read-only mode.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    program.Answer(DialogResult.No);
                    program.Ui(() => program.Form.OpenFile(path));
                    // Answering No leaves the buffer empty.
                    Assert.Null(program.Buffer());

                    program.Answer(DialogResult.Yes);
                    program.Ui(() => program.Form.OpenFile(path));
                    Assert.Equal(new byte[] { 9, 8, 7 }, program.Buffer());
                }
                // The read-only offer appears on both attempts.
                Assert.Equal(2, program.Dialogs.Count(text => text == "Plik jest tylko do odczytu - czy chcesz otworzyć plik w trybie read-only?"));
            }
        }

        [Fact]
        public void MissingOrMalformedFileAndEmptyBufferAreReported()
        {
            using (var program = new RunningProgram())
            {
                // The path names a file that does not exist in the temp folder.
                program.Ui(() => program.Form.OpenFile(Path.Combine(Path.GetTempPath(), "brak-pliku.bin")));
                string truncated = program.TempFile(".hex");
                // The second data record declares 4 bytes but carries only three and no checksum,
                // so the whole open fails and the buffer stays null.
                File.WriteAllText(truncated, ":0400000001020304F2\r\n:04000400050607\r\n:00000001FF\r\n");
                program.Ui(() => program.Form.OpenFile(truncated));
                Assert.Null(program.Buffer());
                // Saving with the empty buffer left by the failed open gives the third message.
                program.Click("toolStripButton_saveFile");

                Assert.Equal(new[] { "plik nie istnieje", "Otwarcie pliku nie powiodlo sie", "Bufor jest pusty." }, program.Dialogs);
            }
        }

        static byte[] ReadShared(string path)
        {
            // FileShare.ReadWrite lets this open succeed while the program keeps its own write
            // handle; File.ReadAllBytes shares only reading and would fail.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }
    }
}
