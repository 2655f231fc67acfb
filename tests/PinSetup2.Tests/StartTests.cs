using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PinSetup2.Tests
{
    public class StartTests : Harness
    {
        [Fact]
        public void StartLoadsTheSampleDevice()
        {
            Run(() =>
            {
                Start();
                Assert.Equal(43, grid.Rows.Count);
                Assert.Equal("PA0", grid[1, 0].Value);
                Assert.Equal("U0RX", Cell("PA0", "U0RX").Value);
                Assert.Equal(Color.Black, Cell("PC0", "TCK/SWCLK").Style.BackColor);
                TreeView modules = Field<TreeView>("ModulestreeView");
                Assert.Equal("UART", modules.Nodes[0].Text);
                Assert.Equal("UART0", modules.Nodes[0].Nodes[0].Text);
                Assert.Equal("Number of Pins: 43", Field<ToolStripStatusLabel>("numberToolStripStatusLabel").Text);

                DataGridViewCell u1rx = Cell("PB0", "U1RX");
                Raise(grid, "OnCellMouseEnter", new DataGridViewCellEventArgs(u1rx.ColumnIndex, u1rx.RowIndex));
                string help = Field<TextBox>("HelpBox").Text;
                Assert.Contains("Peripheral Name: UART", help);
                Assert.Contains("Also Available: PC4", help);
            });
        }
    }
}
