/*
 * Drives the form's device-line and device combo boxes and checks that each choice rebuilds the
 * pin grid, the module tree and the pin-count status label. Texts turns a tree node collection
 * into an array of captions in order, so Assert.Equal can compare a whole module list element by
 * element.
 */
using System.Windows.Forms;
using Xunit;

namespace PinSetup2.Tests
{
    public class DeviceTests : Harness
    {
        [Fact]
        public void SwitchingTheDeviceLoadsItsPinsAndModules()
        {
            Run(() =>
            {
                Start();
                TreeView modules = Field<TreeView>("ModulestreeView");
                // Setting SelectedItem is enough to reload: the test expects 8 rows, with the port
                // name PA0 in column 1 of row 0.
                Field<ComboBox>("deviceComboBox").SelectedItem = "ZC123FE6PM";
                Assert.Equal(8, grid.Rows.Count);
                Assert.Equal("PA0", grid[1, 0].Value);
                // Order matters here, since arrays are compared position by position; ADC is the
                // fourth node, so its children are Nodes[3].
                Assert.Equal(new[] { "UART", "I2C", "TIMER", "ADC" }, Texts(modules.Nodes));
                Assert.Equal(new[] { "ADC0", "ADC1" }, Texts(modules.Nodes[3].Nodes));
                Assert.Equal("Number of Pins: 8", Field<ToolStripStatusLabel>("numberToolStripStatusLabel").Text);

                // Changing only the line also picks a device: the combo box is expected to hold
                // ZC129XNCZAD, and the grid shrinks to 6 rows.
                Field<ComboBox>("deviceLineComboBox").SelectedItem = "zc129x";
                Assert.Equal("ZC129XNCZAD", Field<ComboBox>("deviceComboBox").SelectedItem);
                Assert.Equal(6, grid.Rows.Count);
                Assert.Equal("I2C9SCL", Cell("PA0", "I2C9SCL").Value);

                // A mux line with every field empty hides its row, not a column.
                Field<ComboBox>("deviceLineComboBox").SelectedItem = "zc123x";
                PickTestDevice();
                Assert.True(grid.Columns[2].Visible);
                // Row("") finds the row whose port text is empty.
                Assert.False(grid.Rows[Row("")].Visible);
            });
        }

        /// <summary>
        /// Copies each node's Text in collection order; an empty collection gives an empty array.
        /// </summary>
        static string[] Texts(TreeNodeCollection nodes)
        {
            string[] texts = new string[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
                texts[i] = nodes[i].Text;
            return texts;
        }
    }
}
