/*
 * Exercises the search dialog and the module tree against the pin grid, judging each action by
 * cell colours, node state and the log. Every test runs its body through Run and calls Start
 * first. It then acts through Click, DoubleClick, the Form2 dialog's text box and button, or by
 * ticking nodes found with Module. Cells are located by pin and function name.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PinSetup2.Tests
{
    public class SearchTests : Harness
    {
        [Fact]
        public void FindPaintsMatchesAndClosingClearsThem()
        {
            Run(() =>
            {
                Start();
                Click("findToolStripMenuItem");
                Form2 find = Field<Form2>("form2Dlg");
                // The wildcard pattern is expected to match U0RX and U1RX but leave U0TX white, so
                // * stands in for the digit.
                find.textBox1.Text = "U*RX";
                find.button1.PerformClick();
                Assert.Equal(Color.DarkCyan, Cell("PA0", "U0RX").Style.BackColor);
                Assert.Equal(Color.DarkCyan, Cell("PC4", "U1RX").Style.BackColor);
                Assert.Equal(Color.White, Cell("PA1", "U0TX").Style.BackColor);

                // The lower-case term is expected to match TMS/SWDIO, so matching ignores case and
                // reaches past the slash. The earlier U0RX highlight goes back to white.
                find.textBox1.Text = "swdio";
                find.button1.PerformClick();
                Assert.Equal(Color.White, Cell("PA0", "U0RX").Style.BackColor);
                Assert.Equal(Color.DarkCyan, Cell("PC1", "TMS/SWDIO").Style.BackColor);

                // Closing the dialog is expected to restore the SWDIO cell to a black background
                // with white text rather than leave it highlighted.
                find.Close();
                Assert.Equal(Color.Black, Cell("PC1", "TMS/SWDIO").Style.BackColor);
                Assert.Equal(Color.White, Cell("PC1", "TMS/SWDIO").Style.ForeColor);
            });
        }

        /// <summary>
        /// Looks only at children of top-level nodes, such as UART0 under UART. A missing name
        /// throws ArgumentException carrying that name, so a misspelt module fails the test at
        /// once.
        /// </summary>
        TreeNode Module(string name)
        {
            foreach (TreeNode parent in Field<TreeView>("ModulestreeView").Nodes)
                foreach (TreeNode child in parent.Nodes)
                    if (child.Text == name)
                        return child;
            throw new System.ArgumentException(name);
        }

        [Fact]
        public void TickingAModuleEnablesItsFunctionsAndUntickingDisablesThem()
        {
            Run(() =>
            {
                Start();
                // Ticking UART0 is expected to turn both its pins light green, log the
                // auto-selector line and colour the node blue. Unticking returns the cells to
                // white and the node to black.
                Module("UART0").Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PA0", "U0RX").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PA1", "U0TX").Style.BackColor);
                Assert.Contains("U0RX enabled by auto-selector in port PA0", Log);
                Assert.Equal(Color.Blue, Module("UART0").ForeColor);

                Module("UART0").Checked = false;
                Assert.Equal(Color.White, Cell("PA0", "U0RX").Style.BackColor);
                Assert.Equal(Color.White, Cell("PA1", "U0TX").Style.BackColor);
                Assert.Equal(Color.Black, Module("UART0").ForeColor);
            });
        }

        [Fact]
        public void TickedModuleTakesTheOtherPinsOfAFunction()
        {
            Run(() =>
            {
                Start();
                // PB0 and PB1 are claimed by timer functions first. UART1 is then expected to fall
                // back to PC4 and PC5, while PB0 keeps T2CCP0.
                DoubleClick(Cell("PB0", "T2CCP0"));
                DoubleClick(Cell("PB1", "T2CCP1"));
                Module("UART1").Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PC4", "U1RX").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PC5", "U1TX").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PB0", "T2CCP0").Style.BackColor);
            });
        }

        [Fact]
        public void ModuleNodesFollowTheGridWhateverTheAdcFlags()
        {
            Run(() =>
            {
                Start();
                // After ADC0 is ticked and unticked, double-clicking AIN0 on PE3 is expected to
                // leave ADC0 ticked and blue, so the node follows the grid.
                PickTestDevice();
                Module("ADC0").Checked = true;
                Module("ADC0").Checked = false;
                DoubleClick(Cell("PE3", "AIN0"));
                Assert.True(Module("ADC0").Checked);
                Assert.Equal(Color.Blue, Module("ADC0").ForeColor);

                Module("ADC1").Checked = true;
                DoubleClick(Cell("PA0", "U0RX"));
                // The second double-click is expected to undo the first, leaving UART0 unticked
                // and black even though ADC1 is ticked.
                DoubleClick(Cell("PA0", "U0RX"));
                Assert.False(Module("UART0").Checked);
                Assert.Equal(Color.Black, Module("UART0").ForeColor);
            });
        }

        [Fact]
        public void TickedModuleGoesThroughTheSolver()
        {
            Run(() =>
            {
                Start();
                // U2TX on PD7 and U1RTS on PF0 are taken first. Ticking NMI is expected to put NMI
                // on PF0 and move U1RTS to PC4, while PD7 keeps U2TX.
                DoubleClick(Cell("PD7", "U2TX"));
                DoubleClick(Cell("PF0", "U1RTS"));
                Module("NMI").Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PF0", "NMI").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PC4", "U1RTS").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PD7", "U2TX").Style.BackColor);
                Assert.Equal(Color.White, Cell("PD7", "NMI").Style.BackColor);

                // T3CCP0 on PB2 blocks I2C0SCL. The cell is expected to turn red while PB2 keeps
                // T3CCP0 and SDA still lands on PB3, with the collision message logged exactly
                // once.
                DoubleClick(Cell("PB2", "T3CCP0"));
                Module("I2C0").Checked = true;
                Assert.Equal(Color.Red, Cell("PB2", "I2C0SCL").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PB2", "T3CCP0").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PB3", "I2C0SDA").Style.BackColor);
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(Log, "Collision could not be solved. Colliding function I2C0SCL"));
            });
        }
    }
}
