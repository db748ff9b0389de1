/*
 * Starts the program and waits until it connects to the simulated programmer. It then checks the
 * window title, the status text, that write and erase are enabled, and that starting showed no
 * dialog.
 */
using Xunit;

namespace HID_DIAG.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFindsTheProgrammerAndAcceptsItsFirmware()
        {
            using (var program = new RunningProgram())
            {
                program.Connected();

                Assert.Equal("NorlaRia (v1.2.1)", program.Ui(() => program.Form.Text));
                Assert.Equal("Programator podłączony (v1.2.1)", program.Status);
                Assert.True(program.Ui(() => program.Item("toolStripButton_memoryWrite").Enabled && program.Item("toolStripButton_memoryErase").Enabled));
                Assert.Empty(program.Dialogs);
            }
        }
    }
}
