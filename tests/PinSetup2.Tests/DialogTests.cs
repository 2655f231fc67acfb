/*
 * Checks the windows the main form opens: the welcome screen's device on first load, both answers
 * to the collision prompt, the No answer to the JTAG warning, and the Help menu's About and
 * How-to-use windows. Each dialog test registers its WhenShown handler before the step that opens
 * the dialog, and the handler presses the button under test. The results are then read from the
 * grid's colors, column 0's state text and the log.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PinSetup2.Tests
{
    public class DialogTests : Harness
    {
        [Fact]
        public void WelcomeScreenChoiceIsLoaded()
        {
            Run(() =>
            {
                // The welcome screen's device is applied on the program's first device load only.
                typeof(Form1).GetField("changedDevice", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
                WhenShown<welcomeScreen>(w =>
                {
                    ((ComboBox)w.Controls["seriesComboBox"]).SelectedItem = "zc129x";
                    // The welcome screen's AcceptButton is startButton, so this click runs its
                    // OnStart handler with line zc129x chosen.
                    w.AcceptButton.PerformClick();
                });
                // Building the form brings up the welcome screen; afterwards the form must show
                // the chosen line, the device ZC129XNCZAD and that device's 6 rows.
                form = new Form1();
                Assert.Equal("zc129x", Field<ComboBox>("deviceLineComboBox").SelectedItem);
                Assert.Equal("ZC129XNCZAD", Field<ComboBox>("deviceComboBox").SelectedItem);
                Assert.Equal(6, Field<DataGridView>("pinDisplayDataGridView").Rows.Count);
            });
        }

        [Fact]
        public void CollisionPromptYesMovesTheEnabledFunction()
        {
            Run(() =>
            {
                Start();
                DoubleClick(Cell("PB0", "U1RX"));
                WhenShown<CollisionDialog>(d => d.button1.PerformClick());
                // PB0 already carries U1RX, so enabling T2CCP0 in the same row collides; button1
                // answers Yes, T2CCP0 keeps PB0 and U1RX moves to PC4.
                DoubleClick(Cell("PB0", "T2CCP0"));
                Assert.Equal(Color.LightGreen, Cell("PB0", "T2CCP0").Style.BackColor);
                Assert.Equal(Color.White, Cell("PB0", "U1RX").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PC4", "U1RX").Style.BackColor);
                Assert.Contains("User said YES to collision solver", Log);
            });
        }

        [Fact]
        public void CollisionPromptNoKeepsTheEnabledFunction()
        {
            Run(() =>
            {
                Start();
                DoubleClick(Cell("PB0", "U1RX"));
                // button3 answers No: the new T2CCP0 cell is turned back to white and U1RX stays
                // enabled on PB0.
                WhenShown<CollisionDialog>(d => d.button3.PerformClick());
                DoubleClick(Cell("PB0", "T2CCP0"));
                Assert.Equal(Color.White, Cell("PB0", "T2CCP0").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PB0", "U1RX").Style.BackColor);
                Assert.Contains("User said NO to collision solver, colliding cell was disabled", Log);
            });
        }

        [Fact]
        public void JtagWarningNoLeavesThePinToJtagAndEndsTheDialog()
        {
            Run(() =>
            {
                Start();
                string warning = null;
                // The warning text is captured before No is pressed, because the assertions run
                // after the dialog has closed.
                WhenShown<JTAG_warning>(d => { warning = d.textBox1.Text; d.JTAGNoButton.PerformClick(); });
                DoubleClick(Cell("PC0", "T4CCP0"));
                Assert.StartsWith("WARNING: T4CCP0 is shared with TCK/SWCLK", warning);
                Assert.Equal("Disabled", grid[0, Row("PC0")].Value);
                Assert.Equal(Color.White, Cell("PC0", "T4CCP0").Style.BackColor);
                // With No, PC0 is left "Disabled" and T4CCP0 stays white; form.Enabled shows the
                // main window is usable again once the dialog ends.
                Assert.True(form.Enabled);
            });
        }

        [Fact]
        public void HelpMenuShowsAboutAndHowToUse()
        {
            Run(() =>
            {
                Start();
                Click("aboutToolStripMenuItem");
                AboutBox1 about = Field<AboutBox1>("aboutBoxDlg");
                Assert.True(about.Visible);
                // The About box is held in the form's aboutBoxDlg field; its version label must
                // contain Form1.VersionNumber, and pressing OK sets that field back to null.
                Assert.Contains("Version " + Form1.VersionNumber, about.Controls["labelVersion"].Text);
                about.okButton.PerformClick();
                Assert.Null(Field<AboutBox1>("aboutBoxDlg"));

                Click("howToUseToolStripMenuItem");
                // The How-to-use window is held in HowToUseDlg; the check only needs its usage
                // label to mention Collisions.
                Assert.Contains("Collisions", Field<HowToUse>("HowToUseDlg").Controls["usageLabel"].Text);
            });
        }
    }
}
