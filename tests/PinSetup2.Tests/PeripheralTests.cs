/*
 * Drives the peripheral check boxes and the option combo box in groupBox1 and checks both
 * directions of their link with the grid: ticking a box enables its functions and unticking clears
 * them, while grid edits tick or untick the boxes. Some peripherals have a box with an empty
 * caption and are found with Box(""). Combination peripherals enable their option boxes only while
 * the main box is ticked, and only the ticked options get pins.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PinSetup2.Tests
{
    public class PeripheralTests : Harness
    {
        /// <summary>
        /// Returns the first control in groupBox1 whose text matches and casts it to CheckBox; an
        /// unknown caption throws ArgumentException with that caption, so a typo fails the test at
        /// once.
        /// </summary>
        CheckBox Box(string text)
        {
            foreach (Control c in Field<GroupBox>("groupBox1").Controls)
                if (c.Text == text)
                    return (CheckBox)c;
            throw new System.ArgumentException(text);
        }

        [Fact]
        public void TickingAStaticPeripheralSetsItsPinsAndUntickingClearsThem()
        {
            Run(() =>
            {
                Start();
                Box("UART0").Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PA0", "U0RX").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PA1", "U0TX").Style.BackColor);
                // After ticking, both UART0 pins, U0RX on PA0 and U0TX on PA1, are green and the
                // box stays ticked.
                Assert.True(Box("UART0").Checked);

                Box("UART0").Checked = false;
                Assert.Equal(Color.White, Cell("PA0", "U0RX").Style.BackColor);
                Assert.Equal(Color.White, Cell("PA1", "U0TX").Style.BackColor);
            });
        }

        [Fact]
        public void BoxesFollowTheGrid()
        {
            Run(() =>
            {
                Start();
                DoubleClick(Cell("PB2", "I2C0SCL"));
                // The I2C0 box is ticked only once both SCL and SDA are enabled; disabling SCL
                // unticks it but leaves SDA enabled on PB3.
                Assert.False(Box("I2C0").Checked);
                DoubleClick(Cell("PB3", "I2C0SDA"));
                Assert.True(Box("I2C0").Checked);

                DoubleClick(Cell("PB2", "I2C0SCL"));
                Assert.False(Box("I2C0").Checked);
                Assert.Equal(Color.LightGreen, Cell("PB3", "I2C0SDA").Style.BackColor);
            });
        }

        [Fact]
        public void VariablePeripheralMovesItsPinsWithTheChosenOption()
        {
            Run(() =>
            {
                Start();
                CheckBox pwm = null;
                ComboBox options = null;
                // options ends up as the last ComboBox in the group, and pwm as the first control
                // with empty text, because the pwm == null check stops later ones from replacing
                // it.
                foreach (Control c in Field<GroupBox>("groupBox1").Controls)
                {
                    if (c is ComboBox)
                        options = (ComboBox)c;
                    else if (c.Text == "" && pwm == null)
                        pwm = (CheckBox)c;
                }
                pwm.Checked = true;
                // With the first option, ticking puts M0PWM0 on PB6 and M0FAULT0 on PD2.
                Assert.Equal(Color.LightGreen, Cell("PB6", "M0PWM0").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PD2", "M0FAULT0").Style.BackColor);

                // Option 1 moves the pins: PB6 is cleared, M0PWM2 and M0PWM3 appear on PB4 and
                // PB5, and the box stays ticked.
                options.SelectedIndex = 1;
                Assert.Equal(Color.White, Cell("PB6", "M0PWM0").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PB4", "M0PWM2").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PB5", "M0PWM3").Style.BackColor);
                Assert.True(pwm.Checked);
            });
        }

        [Fact]
        public void TickingAPeripheralKeepsAFunctionWhereItIsEnabled()
        {
            Run(() =>
            {
                Start();
                DoubleClick(Cell("PF2", "M0FAULT0"));
                // M0FAULT0 is already enabled on PF2, so ticking the box must keep it there
                // instead of also enabling it on PD2, and must not log "Peripheral is already
                // enabled".
                Box("").Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PF2", "M0FAULT0").Style.BackColor);
                Assert.Equal(Color.White, Cell("PD2", "M0FAULT0").Style.BackColor);
                Assert.DoesNotContain("Peripheral is already enabled", Log);
            });
        }

        [Fact]
        public void PeripheralsWithoutFixedPinsSetTheirOptions()
        {
            Run(() =>
            {
                Start();
                // On the test device the empty-caption peripheral puts U0RX on PA0 and the AIN box
                // puts AIN0 on PE3; both boxes stay ticked together.
                PickTestDevice();
                CheckBox variable = Box("");
                variable.Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PA0", "U0RX").Style.BackColor);
                Box("AIN").Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PE3", "AIN0").Style.BackColor);
                Assert.True(Box("AIN").Checked);
                Assert.True(variable.Checked);

                // Unticking each box clears only its own pin.
                variable.Checked = false;
                Box("AIN").Checked = false;
                Assert.Equal(Color.White, Cell("PA0", "U0RX").Style.BackColor);
                Assert.Equal(Color.White, Cell("PE3", "AIN0").Style.BackColor);
            });
        }

        [Fact]
        public void CombinationEnablesItsTickedOptions()
        {
            Run(() =>
            {
                Start();
                // SSI0 receive stays disabled until SSI0 is ticked; transmit is unticked first, so
                // only CLK and RX get pins and SSI0TX stays white.
                Assert.False(Box("SSI0 receive").Enabled);
                Box("SSI0 transmit").Checked = false;
                Box("SSI0").Checked = true;
                Assert.True(Box("SSI0 receive").Enabled);
                Assert.Equal(Color.LightGreen, Cell("PA2", "SSI0CLK").Style.BackColor);
                Assert.Equal(Color.LightGreen, Cell("PA4", "SSI0RX").Style.BackColor);
                Assert.Equal(Color.White, Cell("PA5", "SSI0TX").Style.BackColor);

                // Ticking transmit afterwards adds SSI0TX on PA5; disabling SSI0RX from the grid
                // unticks the receive box.
                Box("SSI0 transmit").Checked = true;
                Assert.Equal(Color.LightGreen, Cell("PA5", "SSI0TX").Style.BackColor);
                DoubleClick(Cell("PA4", "SSI0RX"));
                Assert.False(Box("SSI0 receive").Checked);
            });
        }
    }
}
