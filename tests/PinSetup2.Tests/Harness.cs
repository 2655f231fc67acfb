using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PinSetup2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PinSetup2.Tests
{
    /// <summary>
    /// Runs every test body on one STA thread, starts Form1 as Program does, answers its modal
    /// dialogs and reaches its private members.
    /// </summary>
    public abstract class Harness
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Harness()
        {
            Thread ui = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        protected Form1 form;
        protected DataGridView grid;

        /// <summary>Runs the body on the UI thread, then disposes every form it left open.</summary>
        protected void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e is TargetInvocationException ? e.InnerException : e); }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                    done.Set();
                }
            });
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the test hung");
            if (error != null)
                error.Throw();
        }

        /// <summary>Starts Form1 as Program does, choosing the welcome screen's first device.</summary>
        protected void Start()
        {
            WhenShown<welcomeScreen>(w => w.AcceptButton.PerformClick());
            form = new Form1();
            form.Show();
            Application.DoEvents();
            grid = Field<DataGridView>("pinDisplayDataGridView");
        }

        /// <summary>
        /// Writes device ZC123TEST of line zc123x (a blank mux line, UART0, one analog input, and
        /// peripherals without fixed pins), adds it to the device box and picks it there.
        /// </summary>
        protected void PickTestDevice()
        {
            string dir = Path.Combine(Application.StartupPath, "devices", "zc123x", "zc123test");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "mux.csv"), "PA0,17,,U0RX\nPA1,18,,U0TX\n,,,\nPE3,6,AIN0,\n");
            File.WriteAllText(Path.Combine(dir, "functions.csv"), "PA0,17,U0RX,UART,0\nPA1,18,U0TX,UART,0\nPE3,6,AIN0,ADC,0\nPE3,6,AIN0,ADC,1\n");
            File.WriteAllText(Path.Combine(dir, "peripherals.txt"), "variable\nRX,1\nU0RX\nTX,1\nU0TX\ncombination\nAIN,1\nAIN0 on,1,1\nAIN0\n");
            ComboBox devices = Field<ComboBox>("deviceComboBox");
            devices.Items.Add("ZC123TEST");
            devices.SelectedItem = "ZC123TEST";
        }

        /// <summary>Acts on the next visible form of type T, from inside its modal loop.</summary>
        protected static void WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible)
                    {
                        t.Stop();
                        t.Dispose();
                        act((T)f);
                        return;
                    }
                }
            };
            t.Start();
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
        }

        protected void Call(string name, params object[] args)
        {
            foreach (MethodInfo m in typeof(Form1).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    m.Invoke(form, args);
                    return;
                }
            throw new MissingMethodException(name);
        }

        protected static void Raise(object control, string onEvent, EventArgs e)
        {
            Type t = control.GetType();
            while (t.GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new[] { e.GetType() }, null) == null)
                t = t.BaseType;
            t.GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        protected string Log { get { return Field<RichTextBox>("LogBox").Text; } }

        protected int Row(string port)
        {
            for (int j = 0; j < grid.Rows.Count; j++)
                if (grid[1, j].Value.ToString() == port)
                    return j;
            throw new ArgumentException(port);
        }

        protected DataGridViewCell Cell(string port, string function)
        {
            int j = Row(port);
            for (int i = 3; i < grid.Columns.Count; i++)
                if (grid[i, j].Value.ToString() == function)
                    return grid[i, j];
            throw new ArgumentException(port + " " + function);
        }

        /// <summary>A double click on the cell: a press, then the grid's CellDoubleClick event.</summary>
        protected void DoubleClick(DataGridViewCell cell)
        {
            Press(cell);
            Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
        }

        /// <summary>
        /// A left mouse press on the cell: it becomes the current cell, and the grid's
        /// CellMouseDown event runs (the left button opens no menu).
        /// </summary>
        protected void Press(DataGridViewCell cell)
        {
            grid.CurrentCell = cell;
            Raise(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(cell.ColumnIndex, cell.RowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        /// <summary>A click on a menu item, tool strip button or button.</summary>
        protected void Click(string item)
        {
            object o = Field<object>(item);
            if (o is ToolStripItem)
                ((ToolStripItem)o).PerformClick();
            else
                ((Button)o).PerformClick();
        }
    }
}
