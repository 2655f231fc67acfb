/*
 * Exercises editing the pin grid by double-click, the context menu and pin locking, then the exit
 * prompt and every save and load path. The assertions rely on the grid's conventions: column 0
 * holds the row state ("Enabled", "Disabled", "EnabledAsGPIO", "Lock"), column 1 the port, and
 * cell colors show enabled (LightGreen), off (White), GPIO (CornflowerBlue) or another function in
 * a locked row (Aqua). The file tests never show a dialog: they set FileName on the form's file
 * dialog and raise its OnFileOk through Raise, so the output depends only on that name's
 * extension.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PinSetup2.Tests
{
    public class EditingTests : Harness
    {
        /// <summary>
        /// Reads the status label each time it is used, so it always reflects the latest edit.
        /// </summary>
        string Remaining { get { return Field<ToolStripStatusLabel>("remainingToolStripStatusLabel").Text; } }

        [Fact]
        public void DoubleClickEnablesAndDisablesAFunction()
        {
            Run(() =>
            {
                Start();
                DataGridViewCell u0rx = Cell("PA0", "U0RX");
                DoubleClick(u0rx);
                Assert.Equal(Color.LightGreen, u0rx.Style.BackColor);
                Assert.Equal("Enabled", grid[0, u0rx.RowIndex].Value);
                Assert.Contains("U0RX enabled by user in port PA0, pin 17", Log);
                // One enabled function takes one pin: the count falls from 43 to 42 and comes back
                // to 43 when the function is disabled.
                Assert.Equal("Pins Remaining: 42", Remaining);

                DoubleClick(u0rx);
                Assert.Equal(Color.White, u0rx.Style.BackColor);
                Assert.Equal("Disabled", grid[0, u0rx.RowIndex].Value);
                Assert.Contains("U0RX disabled by user in port PA0, pin 17", Log);
                Assert.Equal("Pins Remaining: 43", Remaining);
            });
        }

        [Fact]
        public void GpioMenuEnablesAPortAsOutput()
        {
            Run(() =>
            {
                Start();
                // Pressing the port cell in column 1 sets the target of the context menu;
                // toolStripMenuItem4 is the GPIO output entry, as the logged "GPIO Output" text
                // shows.
                Press(grid[1, Row("PB2")]);
                Click("toolStripMenuItem4");
                Assert.Equal(Color.CornflowerBlue, grid[1, Row("PB2")].Style.BackColor);
                Assert.Equal("EnabledAsGPIO", grid[0, Row("PB2")].Value);
                Assert.Contains("GPIO Output enabled by user in port PB2, pin 47", Log);
            });
        }

        [Fact]
        public void LockRefusesEditsUntilUnlocked()
        {
            Run(() =>
            {
                Start();
                DataGridViewCell u0rx = Cell("PA0", "U0RX");
                DoubleClick(u0rx);
                Press(u0rx);
                // Locking writes "Lock" into column 0 and paints the row's other functions, such
                // as CAN1RX, in Aqua.
                Click("lockPinToolStripMenuItem");
                Assert.Equal("Lock", grid[0, u0rx.RowIndex].Value);
                Assert.Equal(Color.Aqua, Cell("PA0", "CAN1RX").Style.BackColor);
                Assert.Contains("Port PA0 locked by user", Log);

                // A double-click on a locked pin changes nothing: the cell stays LightGreen and
                // the log asks for an unlock.
                DoubleClick(u0rx);
                Assert.Equal(Color.LightGreen, u0rx.Style.BackColor);
                Assert.Contains("Port PA0 is locked, unlock to edit", Log);

                // Clicking the same menu item again unlocks the row; column 0 goes back to
                // "Enabled", the Aqua cells turn white, and a double-click disables U0RX again.
                Click("lockPinToolStripMenuItem");
                Assert.Equal("Enabled", grid[0, u0rx.RowIndex].Value);
                Assert.Equal(Color.White, Cell("PA0", "CAN1RX").Style.BackColor);
                DoubleClick(u0rx);
                Assert.Equal(Color.White, u0rx.Style.BackColor);
            });
        }

        [Fact]
        public void ExitAfterAChangeOffersToSave()
        {
            Run(() =>
            {
                Start();
                DoubleClick(Cell("PA0", "U0RX"));
                bool prompted = false;
                // button3 is "Don't save"; the prompt appears only because a function was changed
                // before Exit, and the form must then be closed or hidden.
                WhenShown<SaveDialog>(d => { prompted = true; d.button3.PerformClick(); });
                Click("exitToolStripMenuItem");
                Assert.True(prompted);
                Assert.True(form.IsDisposed || !form.Visible);
            });
        }

        [Fact]
        public void SaveSourceHeaderWritesPortFunctionInit()
        {
            Run(() =>
            {
                Start();
                DoubleClick(Cell("PA0", "U0RX"));
                DoubleClick(Cell("PA1", "U0TX"));
                // C0- on PC7 is a comparator input and C1O on PF1 a comparator output, so the
                // source shows the two differently.
                DoubleClick(Cell("PC7", "C0-"));
                DoubleClick(Cell("PF1", "C1O"));
                string c = Path.Combine(Path.GetTempPath(), "pinsetup2-pins.c");
                form.saveHeaderFileDialog.FileName = c;
                // The .c extension selects C output; the matching header is written next to it and
                // read back through Path.ChangeExtension(c, "h").
                Raise(form.saveHeaderFileDialog, "OnFileOk", new CancelEventArgs());

                string source = File.ReadAllText(c);
                Assert.Contains("PortFunctionInit(void)", source);
                Assert.Contains("SysCtlPeripheralEnable(SYSCTL_PERIPH_UART0);", source);
                Assert.Contains("SysCtlPeripheralEnable(SYSCTL_PERIPH_GPIOA);", source);
                Assert.Contains("GPIOPinConfigure(GPIO_PA0_U0RX);", source);
                Assert.Contains("GPIOPinTypeUART(GPIO_PORTA_BASE, GPIO_PIN_1);", source);
                // A comparator input is not muxed: it gets its pin type only.
                Assert.Contains("GPIOPinConfigure(GPIO_PF1_C1O);", source);
                Assert.DoesNotContain("GPIO_PC7_C0-", source);
                Assert.Contains("GPIOPinTypeComparator(GPIO_PORTC_BASE, GPIO_PIN_7);", source);
                string header = File.ReadAllText(Path.ChangeExtension(c, "h"));
                Assert.Contains("extern void PortFunctionInit(void);", header);
            });
        }

        /// <summary>
        /// Joins every cell's value and back color name, row by row and column by column, so one
        /// string comparison covers the whole grid's state.
        /// </summary>
        string Snapshot()
        {
            string s = "";
            for (int j = 0; j < grid.Rows.Count; j++)
                for (int i = 0; i < grid.Columns.Count; i++)
                    s += grid[i, j].Value + "/" + grid[i, j].Style.BackColor.Name + ";";
            return s;
        }

        [Fact]
        public void PinFileSavedAndLoadedGivesTheSameGrid()
        {
            Run(() =>
            {
                Start();
                DataGridViewCell u0rx = Cell("PA0", "U0RX");
                DoubleClick(u0rx);
                Press(u0rx);
                Click("lockPinToolStripMenuItem");
                DoubleClick(Cell("PB2", "I2C0SCL"));
                Press(grid[1, Row("PD4")]);
                Click("toolStripMenuItem4");
                // The snapshot takes in a locked function, a plain enabled function and a GPIO
                // output, so the round trip has to keep all three states.
                string before = Snapshot();

                string pin = Path.Combine(Path.GetTempPath(), "pinsetup2-setup.pin");
                SaveFileDialog save = Field<SaveFileDialog>("savePinFileDialog");
                save.FileName = pin;
                Raise(save, "OnFileOk", new CancelEventArgs());
                Click("clearAllButton");
                // Checking that clearing changed the grid keeps the final equality from passing
                // just because nothing was ever reset.
                Assert.NotEqual(before, Snapshot());

                OpenFileDialog open = Field<OpenFileDialog>("openPinFileDialog");
                open.FileName = pin;
                // Loading the .pin file through openPinFileDialog must rebuild exactly the same
                // values and colors.
                Raise(open, "OnFileOk", new CancelEventArgs());
                Assert.Equal(before, Snapshot());
            });
        }

        [Fact]
        public void HardwareCsvAndLogAreWritten()
        {
            Run(() =>
            {
                Start();
                DoubleClick(Cell("PA0", "U0RX"));
                // One dialog writes all three formats; only the extension of FileName decides
                // which.
                SaveFileDialog save = Field<SaveFileDialog>("savePinFileDialog");
                string csv = Path.Combine(Path.GetTempPath(), "pinsetup2-hw.csv");
                save.FileName = csv;
                Raise(save, "OnFileOk", new CancelEventArgs());
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal("Pin#, PORT IO, Function, Direction", lines[0]);
                // The .csv starts with a fixed header, and a function pin gives a line with pin,
                // port and function and an empty direction field, as in "17,PA0,U0RX,".
                Assert.Contains("17,PA0,U0RX,", lines);

                string txt = Path.Combine(Path.GetTempPath(), "pinsetup2-log.txt");
                save.FileName = txt;
                Raise(save, "OnFileOk", new CancelEventArgs());
                // A .txt name writes the log text unchanged.
                Assert.Equal(Log, File.ReadAllText(txt));

                // A name without an extension is saved as a .pin file.
                string plain = Path.Combine(Path.GetTempPath(), "pinsetup2-plain");
                save.FileName = plain;
                Raise(save, "OnFileOk", new CancelEventArgs());
                // The file starts with the "#File generated" line.
                Assert.StartsWith("#File generated", File.ReadAllText(plain));
            });
        }
    }
}
