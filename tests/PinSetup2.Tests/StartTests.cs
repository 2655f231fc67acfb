/*
 * Checks what Start loads from the devices folder under the startup path. This covers the device
 * line and device lists, the 43-row pin grid, the module tree, the pin-count label and the hover
 * help text.
 */
using System.Drawing;
using System.IO;
using System.Linq;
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
                // The lists written at start replace longer ones left from an earlier pinlist.txt.
                string devices = Path.Combine(Application.StartupPath, "devices");
                // Five device lines and three devices are written, but the asserts expect only
                // zc123x, zc129x and the first two devices after Start.
                File.WriteAllText(Path.Combine(devices, "devicelines.txt"), "zc123x\nzc129x\nzc999x\nzc998x\nzc997x\n");
                File.WriteAllText(Path.Combine(devices, "zc123x", "devices.txt"), "ZC123GH6PM\nZC123FE6PM\nZC123XX9PM\n");
                Start();
                Assert.Equal(new object[] { "zc123x", "zc129x" }, Field<ComboBox>("deviceLineComboBox").Items.Cast<object>());
                Assert.Equal(new object[] { "ZC123GH6PM", "ZC123FE6PM" }, Field<ComboBox>("deviceComboBox").Items.Cast<object>());
                Assert.Equal(43, grid.Rows.Count);
                // Column 1 of the first row holds its pin name.
                Assert.Equal("PA0", grid[1, 0].Value);
                Assert.Equal("U0RX", Cell("PA0", "U0RX").Value);
                Assert.Equal(Color.Black, Cell("PC0", "TCK/SWCLK").Style.BackColor);
                TreeView modules = Field<TreeView>("ModulestreeView");
                Assert.Equal("UART", modules.Nodes[0].Text);
                Assert.Equal("UART0", modules.Nodes[0].Nodes[0].Text);
                Assert.Equal("Number of Pins: 43", Field<ToolStripStatusLabel>("numberToolStripStatusLabel").Text);

                DataGridViewCell u1rx = Cell("PB0", "U1RX");
                // Hovering is simulated by raising OnCellMouseEnter with the cell's column and
                // row. The help text should name the peripheral and PC4, the other pin offering
                // U1RX.
                Raise(grid, "OnCellMouseEnter", new DataGridViewCellEventArgs(u1rx.ColumnIndex, u1rx.RowIndex));
                string help = Field<TextBox>("HelpBox").Text;
                Assert.Contains("Peripheral Name: UART", help);
                Assert.Contains("Also Available: PC4", help);
            });
        }
    }
}
