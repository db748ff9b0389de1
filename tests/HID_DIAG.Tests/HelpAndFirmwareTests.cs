/*
 * Drives the Help menu items, the hidden diagnostic menu and the DFU hex conversion through a
 * program started by RunningProgram, and checks the dialog texts that its watcher records and
 * answers with OK. Each dialog test reads Dialogs after a menu click, then checks that Main is
 * enabled again, which shows that the modal dialog was closed. The DFU update test creates the two
 * library files in the test's base folder and deletes them in a finally block, so later tests
 * still find them missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HID_DIAG.Tests
{
    /// <summary>
    /// Pomoc (about box, firmware version), the diagnostic menu and the DFU helpers.
    /// </summary>
    public class HelpAndFirmwareTests
    {
        [Fact]
        public void AboutBoxShowsProductAndVersionAndClosesWithOk()
        {
            using (var program = new RunningProgram())
            {
                program.Click("informacjeToolStripMenuItem");

                // The watcher records a dialog that is not a message box as its type name, a
                // colon, and its control texts joined by " | ". The empty text of the first
                // control gives the double space.
                Assert.Equal("AboutBox:  | NorlaRia | Wersja 1.2.1 | OK", program.Dialogs.Single());
                Assert.True(program.Ui(() => program.Form.Enabled));
            }
        }

        [Fact]
        public void UpdateMenuSaysTheVersionsMatch()
        {
            using (var program = new RunningProgram().Connected())
            {
                Assert.True(program.Ui(() => program.Item("aktualizacjeToolStripMenuItem").Enabled));

                program.Click("aktualizacjeToolStripMenuItem");

                // StartsWith is used because the message goes on after the programmer version
                // line.
                Assert.StartsWith("Twoja wersja urządzenia jest zgodna z posiadaną wersją oprogramowania:\n   wersja programatora: \t1.2.1", program.Dialogs.Single());
            }
        }

        [Fact]
        public void DiagnosticMenuShortcutShowsItAndUpdateNeedsTheDfuLibraries()
        {
            using (var program = new RunningProgram().Connected())
            {
                const int WM_KEYDOWN = 0x0100;
                // ProcessCmdKey is protected, so it is called through reflection on the UI thread.
                // It gets a WM_KEYDOWN message for Ctrl+Shift+Alt+D, the shortcut that makes the
                // diagnostic menu available.
                program.Ui(() => typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(program.Form,
                    new object[] { Message.Create(program.Form.Handle, WM_KEYDOWN, IntPtr.Zero, IntPtr.Zero), Keys.Control | Keys.Shift | Keys.Alt | Keys.D }));
                Assert.True(program.Ui(() => program.Item("diagnostyczneToolStripMenuItem").Available));

                program.Click("updateFullAutoToolStripMenuItem");

                Assert.Equal("Brak bibliotek DFU potrzebnych do aktualizacji: STDFU.dll, STTubeDevice30.dll", program.Dialogs.Single());
                Assert.True(program.Ui(() => program.Form.Enabled));

                string[] libraries = { "STDFU.dll", "STTubeDevice30.dll" };
                try
                {
                    foreach (string library in libraries)
                        File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, library), new byte[0]);

                    program.Click("updateFullAutoToolStripMenuItem");

                    // This is Dialogs[1] because the first entry is the missing-library message
                    // from the earlier click.
                    Assert.Equal("FirmwareUpgrade: Programator czeka w trybie bootloadera na firmware v1.2.1. | OK", program.Dialogs[1]);
                    Assert.True(program.Ui(() => program.Form.Enabled));
                }
                finally
                {
                    foreach (string library in libraries)
                        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, library));
                }
            }
        }

        [Fact]
        public void DiagnosticTestItemOpensTheProgressWindow()
        {
            using (var program = new RunningProgram())
            {
                program.Click("testToolStripMenuItem");

                Assert.True(program.Ui(() => program.Progress != null && program.Progress.Visible));
            }
        }

        [Fact]
        public void HexToTxtWritesTheBytesSixteenALine()
        {
            string folder = Path.Combine(Path.GetTempPath(), "HID_DIAG.Tests.dfu");
            Directory.CreateDirectory(folder);
            string hex = Path.Combine(folder, "firmware.hex");
            string txt = Path.Combine(folder, "firmware.txt");
            // Intel HEX input: an extended linear address record, a 16-byte data record at offset
            // 0, a 2-byte data record at offset 0x10 and the end-of-file record. The 18 data bytes
            // come out as one full line of 16 and a line of two.
            File.WriteAllText(hex, ":020000040800F2\r\n:10000000000102030405060708090A0B0C0D0E0F78\r\n:02001000AABB89\r\n:00000001FF\r\n");

            DfuHexToTxt(hex, txt);

            Assert.Equal(new[] { "00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F", "AA BB" }, File.ReadAllLines(txt));
            Directory.Delete(folder, true);
        }

        static void DfuHexToTxt(string inName, string outName)
        {
            // DFU is looked up by name in the program's assembly, and its static DFUHexToTxt is
            // invoked with a null target.
            typeof(Main).Assembly.GetType("HID_DIAG.DFU").GetMethod("DFUHexToTxt").Invoke(null, new object[] { inName, outName });
        }
    }
}
