/*
 * Builds one pin-selection entry on a form from a block of text lines and keeps the form's checked
 * pin list in step with it. The constructor reads its block from the stream and creates a
 * checkbox, plus a combo box or child checkboxes, in the group box at the next free row for its
 * core. Through `lines` it returns the header of the following block to the caller. The handlers
 * then send pin names to `Form1.form1Reference.SetCheckedItems`, with 1 for checked and 0 for
 * unchecked, tagged with `core`. Static entries have fixed pins, variable entries add the one
 * option chosen in a combo box, and combo entries add any set of ticked child checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PinSetup2 {
    class Peripheral {

        /// <summary>
        /// Chosen by the header keyword: "static", "variable", or either "combination" or "combo".
        /// </summary>
        public enum PeripheralType {
            STATIC,
            VARIABLE,
            COMBO
        }

        /// <summary>
        /// One named option and its pins. Being a struct, a copy taken from `options[i]` must be
        /// written back for a change to `selected` to persist.
        /// </summary>
        public struct PartialPeripheral {
            public string name;
            public List<string> pins;
            public Boolean selected;

            public string [] GetPins(){
                return pins.ToArray();
            }
        }

        /// <summary>
        /// Options of a variable or combo entry. For a variable entry it stays null until the first
        /// option line is read.
        /// </summary>
        public List<PartialPeripheral> options;
        /// <summary>
        /// A variable entry holds its single ComboBox here, and a combo entry holds one CheckBox
        /// per option, in the same order as `options`.
        /// </summary>
        public List<Control> subControls;
        public PeripheralType type;
        /// <summary>
        /// Base pins, sent together with the option pins whenever the main checkbox changes.
        /// </summary>
        List<string> pins;
        string name;
        bool selected;
        public EventHandler mainHandler;
        public EventHandler extraHandler;
        public EventHandler subHandler;
        /// <summary>
        /// The main checkbox. The check and enable helpers below cast it to CheckBox.
        /// </summary>
        public Control thisControl;
        /// <summary>
        /// Passed unchanged to `SetCheckedItems`. It can be -1, while layout then uses row list 0.
        /// </summary>
        public int core;

        //first control on each list
        public static Point[] location = new Point[2];

        #region Handles
        /// <summary>
        /// Sends all base pins with the checkbox state, e.g. pins ["uart0"] checked gives
        /// `SetCheckedItems(["uart0"], 1, core)`.
        /// </summary>
        public void HandleStatic(object sender, EventArgs e) {
            selected = ((CheckBox)sender).Checked;
            Form1.form1Reference.SetCheckedItems(pins.ToArray(), selected ? 1 : 0, core);
        }

        /// <summary>
        /// Records the state only and reaches the form through no call.
        /// </summary>
        public void EnableStatic(object sender, EventArgs e) {
            selected = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Marks the option shown in the combo box as selected and all others as not, then sends
        /// base pins plus that option's pins.
        /// </summary>
        public void HandleVariable(object sender, EventArgs e) {
            selected = ((CheckBox)sender).Checked;
            List<string> temp = new List<string>();
            temp.AddRange(pins);
            if (options != null)
                for (int i = 0; i < options.Count; i++) {
                    PartialPeripheral pp = options[i];
                    if (pp.name == (string) ((ComboBox) subControls[0]).SelectedItem) {
                        temp.AddRange(pp.pins);
                        pp.selected = true;
                    }
                    else
                        pp.selected = false;
                    // Writes the modified struct copy back into the list.
                    options[i] = pp;
                }
            Form1.form1Reference.SetCheckedItems(temp.ToArray(), selected ? 1 : 0, core);
            // The switch handler stays attached only while checked, so changing the combo box
            // while unchecked sends nothing to the form.
            if (selected)
                ((ComboBox) subControls[0]).SelectedIndexChanged += subHandler;
            else
                ((ComboBox) subControls[0]).SelectedIndexChanged -= subHandler;

        }

        /// <summary>
        /// Same subscription toggling as `HandleVariable`, but without sending pins.
        /// </summary>
        public void EnableVariable(object sender, EventArgs e) {
            selected = ((CheckBox)sender).Checked;
            if (selected)
                ((ComboBox) subControls[0]).SelectedIndexChanged += subHandler;
            else
                ((ComboBox) subControls[0]).SelectedIndexChanged -= subHandler;
        }

        /// <summary>
        /// Runs when the combo box changes while checked. It first sends 0 for the previously
        /// selected option's pins and then 1 for the newly shown option's, leaving base pins set.
        /// </summary>
        public void HandleVariableSwitch(object sender, EventArgs e) {
            List<string> temp = new List<string>();
            // `temp` accumulates across this loop, so if several options were marked selected,
            // each call repeats the earlier ones' pins.
            for (int i = 0; i < options.Count; i++) {
                PartialPeripheral pp = options[i];
                if (pp.selected) {
                    temp.AddRange(pp.pins);
                    Form1.form1Reference.SetCheckedItems(temp.ToArray(), 0, core);
                    pp.selected = false;
                }
                options[i] = pp;
            }
            temp.Clear();
            // The match is by name, so the option is found by the text of the combo box's current
            // item.
            for (int i = 0; i < options.Count; i++) {
                PartialPeripheral pp = options[i];
                if (pp.name == (string)((ComboBox)subControls[0]).SelectedItem) {
                    temp.AddRange(pp.pins);
                    Form1.form1Reference.SetCheckedItems(temp.ToArray(), 1, core);
                    pp.selected = true;
                }
                options[i] = pp;
            }
        }

        /// <summary>
        /// Flips each child's Enabled rather than setting it from the checkbox, relying on checked
        /// and unchecked events alternating. It then sends base pins plus the pins of every child
        /// already ticked.
        /// </summary>
        public void HandleCombo(object sender, EventArgs e) {
            List<string> temp = new List<string>();
            temp.AddRange(pins);
            foreach (Control c in subControls) {
                c.Enabled = !c.Enabled;
                // Every sub-control of a combo entry is cast to CheckBox here.
                if (((CheckBox)c).Checked) {
                    for (int j = 0; j < options.Count; j++)
                        if (c.Text == options[j].name)
                            temp.AddRange(options[j].pins);
                }
            }
            Form1.form1Reference.SetCheckedItems(temp.ToArray(), ((CheckBox)sender).Checked ? 1 : 0, core);
        }

        /// <summary>
        /// Flips the children's Enabled the same way as `HandleCombo` but sends nothing.
        /// </summary>
        public void EnableCombo(object sender, EventArgs e) {
            foreach (Control c in subControls) {
                c.Enabled = !c.Enabled;
            }
        }

        /// <summary>
        /// Sends only the pins of the option named by the sender's text, not the base pins.
        /// </summary>
        public void HandleComboOption(object sender, EventArgs e) {
            List<string> temp = new List<string>();
            for (int i = 0; i < options.Count; i++) {
                if (((CheckBox)sender).Text == options[i].name)
                    temp.AddRange(options[i].pins);
            }
            Form1.form1Reference.SetCheckedItems(temp.ToArray(), ((CheckBox)sender).Checked ? 1 : 0, core);
        }
        #endregion

        /// <summary>
        /// `lines` must hold the split header line already read by the caller. On return it holds
        /// the next header split, or null in `lines[0]` at end of stream or for an unknown keyword.
        /// </summary>
        public Peripheral(StreamReader sr, GroupBox gb, ref string[] lines, int coreindex = 0) {
            core = coreindex;
            // Only 0 or 1 index the two-entry `location` array. -1 falls back to row list 0, and
            // any other value throws.
            if (coreindex == -1) coreindex = 0;
            string line = null;
            switch (lines[0]) {
                case "static":
                    type = PeripheralType.STATIC;
                    // The static name line is used as checkbox text.
                    name = sr.ReadLine();
                    pins = null;
                    options =   null;
                    mainHandler = new EventHandler(HandleStatic);
                    extraHandler = new EventHandler(EnableStatic);
                    {
                        CheckBox cb = new CheckBox();
                        cb.Checked = false;
                        cb.CheckedChanged += mainHandler;
                        cb.Text = name;
                        cb.Size = new Size(150, 20);
                        cb.Location = location[coreindex];
                        gb.Controls.Add(cb);
                        thisControl = cb;
                        location[coreindex].Y += cb.Height;
                    }
                    // Every following line up to the next keyword adds its first comma field,
                    // lowercased, as a pin.
                    while ((line = sr.ReadLine()) != null) {
                        lines = line.Split(',');
                        if (lines[0] == "static" || lines[0] == "variable" || lines[0] == "combination" || lines[0] == "combo") break;
                        if (pins == null)
                            pins = new List<string>();
                        pins.Add(lines[0].ToLower());
                    }
                    // With no pin lines, the lowercased name is the sole pin, e.g. name "ADC"
                    // gives pins ["adc"].
                    if (pins == null) {
                        pins = new List<string>();
                        pins.Add(name.ToLower());
                    }
                    break;
                case "variable":
                    type = PeripheralType.VARIABLE;
                    name = null;
                    pins = new List<string>();
                    options = null;
                    mainHandler = new EventHandler(HandleVariable);
                    extraHandler = new EventHandler(EnableVariable);
                    subHandler = new EventHandler(HandleVariableSwitch);
                    {
                        CheckBox cb = new CheckBox();
                        cb.Checked = false;
                        subControls = new List<Control>();
                        ComboBox comboBox = new ComboBox();
                        cb.CheckedChanged += mainHandler;
                        thisControl = cb;
                        // Reads option and pin lines until the next keyword line or end of stream.
                        while ((line = sr.ReadLine()) != null) {
                            lines = line.Split(',');
                            if (lines[0] == "static" || lines[0] == "variable" || lines[0] == "combination" || lines[0] == "combo") break;
                            // A two-field line "name,count" starts an option followed by count pin
                            // lines. For example, "SPI,2" then "PA5" and "PA6" gives option SPI
                            // with pins pa5 and pa6. Any other line adds a base pin.
                            if (lines.Length == 2) {
                                PartialPeripheral pp;
                                pp.pins = new List<string>();
                                pp.name = lines[0];
                                pp.selected = false;
                                comboBox.Items.Add(pp.name);
                                // `lines[1]` is unchanged inside the loop because only `lines[0]`
                                // is overwritten.
                                for (int k = 0; k < int.Parse(lines[1]); k++) {
                                    lines[0] = sr.ReadLine();
                                    pp.pins.Add(lines[0].ToLower());
                                }
                                // The first option read starts out selected, matching the combo
                                // box's initial item.
                                if (options == null) {
                                    options = new List<PartialPeripheral>();
                                    pp.selected = true;
                                }
                                options.Add(pp);
                            }
                            else {
                                if (pins == null)
                                    pins = new List<string>();
                                pins.Add(lines[0].ToLower());
                            }
                        }
                        cb.Size = new Size(20, 20);
                        comboBox.Size = new Size(130, 20);
                        cb.Location = location[coreindex];
                        comboBox.Location = new Point(location[coreindex].X + 20, location[coreindex].Y);
                        // Needs at least one option, otherwise `Items[0]` throws. It is set before
                        // `subHandler` is attached, so no switch event fires here.
                        comboBox.SelectedItem = comboBox.Items[0];
                        gb.Controls.Add(cb);
                        gb.Controls.Add(comboBox);
                        subControls.Add(comboBox);
                        location[coreindex].Y += cb.Height;
                    }
                    break;
                case "combination":
                case "combo":
                    type = PeripheralType.COMBO;
                    int amt;
                    PartialPeripheral partp;
                    // The combo header line after the keyword is "name,count of options".
                    lines = sr.ReadLine().Split(',');
                    name = lines[0];
                    pins = new List<string>();
                    options = new List<PartialPeripheral>();
                    subControls = new List<Control>();
                    amt = int.Parse(lines[1]);
                    subHandler = new EventHandler(HandleComboOption);
                    mainHandler = new EventHandler(HandleCombo);
                    extraHandler = new EventHandler(EnableCombo);
                    {
                        CheckBox cb2 = new CheckBox();
                        cb2.Checked = false;
                        cb2.Text = name;
                        cb2.CheckedChanged += mainHandler;
                        cb2.Size = new Size(150, 20);
                        cb2.Location = location[coreindex];
                        thisControl = cb2;
                        gb.Controls.Add(cb2);
                        location[coreindex].Y += cb2.Height;
                        for (int i = 0; i < amt; i++) {
                            // Each option header is "name,default,count". A default of "1"
                            // pre-ticks the child, and count pin lines follow, stored as read.
                            partp = new PartialPeripheral();
                            lines = sr.ReadLine().Split(',');
                            partp.name = lines[0];
                            CheckBox cb = new CheckBox();
                            cb.Text = partp.name;
                            // `Checked` is set before the handler is attached, so building sends
                            // nothing to the form.
                            cb.Checked = lines[1] == "1";
                            cb.Enabled = false;
                            cb.CheckedChanged += subHandler;
                            int lines_to_read = int.Parse(lines[2]);
                            partp.pins = new List<string>();
                            for (int k = 0; k < lines_to_read; k++) {
                                partp.pins.Add(sr.ReadLine());
                            }
                            cb.Size = new Size(130, 20);
                            cb.Location = new Point(location[coreindex].X + 20, location[coreindex].Y);
                            options.Add(partp);
                            gb.Controls.Add(cb);
                            subControls.Add(cb);
                            location[coreindex].Y += cb.Height;
                        }
                    }
                    // Trailing lines up to the next keyword become base pins.
                    while ((line = sr.ReadLine()) != null) {
                        lines = line.Split(',');
                        if (lines[0] == "static" || lines[0] == "variable" || lines[0] == "combination" || lines[0] == "combo") break;
                        if (pins == null)
                            pins = new List<string>();
                        pins.Add(lines[0].ToLower());
                    }

            break;
                default:
                    break;
            }
            // Default keywords leave `line` null, which stops the caller's loop just as end of
            // stream does.
            if (line == null) lines[0] = null;            
        }

        /// <summary>
        /// Returns base pins, plus option pins for a variable entry with options. Given x below 0
        /// or above Count, it adds the option shown in the combo box, and given x within
        /// 0..Count-1, it adds that option. For example, with 3 options, x=1 adds option 1, x=5
        /// adds the shown option, and x=3 adds no option pins.
        /// </summary>
        public string[] GetPins(int x = -1) {
            List<string> temp = new List<string>();
            temp.AddRange(pins);
            if (type == PeripheralType.VARIABLE) {
                if (options != null && (x < 0 || x > options.Count)) {
                    for (int i = 0; i < options.Count; i++) {
                        if (options[i].name == (string)((ComboBox)subControls[0]).SelectedItem) {
                            temp.AddRange(options[i].pins);
                        }
                    }
                }
                else if (options != null && x < options.Count)
                    temp.AddRange(options[x].pins);
            }
            return temp.ToArray();
        }

        /// <summary>
        /// Only combo entries return a control here: the first child whose text equals the option
        /// name.
        /// </summary>
        internal Control GetSubControl(PartialPeripheral pp) {
            if (type != PeripheralType.COMBO)
                return null;
            foreach (Control c in subControls) {
                if (((CheckBox)c).Text == pp.name)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Setting `Checked` raises `CheckedChanged` when the value changes, so `mainHandler` runs
        /// and updates the form.
        /// </summary>
        public void UncheckPeripheral() {
            ((CheckBox)thisControl).Checked = false;
        }

        public void CheckPeripheral() {
            ((CheckBox)thisControl).Checked = true;
        }

        /// <summary>
        /// Expects a combo entry, since a variable entry's ComboBox fails the CheckBox cast.
        /// Unticking raises `HandleComboOption`, which sends the option's pins with 0.
        /// </summary>
        internal void UncheckPartialPeripheral(PartialPeripheral pp) {
            foreach (Control c in subControls) {
                if (((CheckBox)c).Text == pp.name)
                    ((CheckBox)c).Checked = false;
            }
        }

        internal void CheckPartialPeripheral(PartialPeripheral pp) {
            foreach (Control c in subControls) {
                if (((CheckBox)c).Text == pp.name)
                    ((CheckBox)c).Checked = true;
            }
        }

        /// <summary>
        /// A variable entry's combo box is disabled too. Combo children keep their state, which
        /// `HandleCombo` and `EnableCombo` control.
        /// </summary>
        internal void DisablePeripheral() {
            ((CheckBox)thisControl).Enabled = false;
            if (type == PeripheralType.VARIABLE) {
                subControls[0].Enabled = false;
            }
        }

        internal void EnablePeripheral() {
            ((CheckBox)thisControl).Enabled = true;
            if (type == PeripheralType.VARIABLE) {
                subControls[0].Enabled = true;
            }
        }
    }
}
