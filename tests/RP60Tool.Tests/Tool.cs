using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using RP60Device;
using RP60PCTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RP60Tool.Tests
{
    // The main form, shown, with every message box it opens answered (OK, or Yes where it asks) and recorded.
    sealed class Tool : IDisposable
    {
        public const string User = "admin", Password = "12345";
        public readonly RP60PCTool.RP60Tool Form = new RP60PCTool.RP60Tool();
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Modal message boxes block PerformClick, but timer ticks still run inside their message
        /// loop, so every 50 ms open boxes get answered.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };

        public Tool()
        {
            // a control touched off its UI thread throws, as it does on .NET under a debugger
            Control.CheckForIllegalCrossThreadCalls = true;
            timer.Tick += Answer;
            timer.Start();
            Form.Show();
            Application.DoEvents();
        }

        // a running RP60 stand-in on 127.0.0.2, as the tests talk to it
        public static Device StartDevice()
        {
            Device device = new Device(IPAddress.Parse("127.0.0.2"), User, Password);
            device.Start();
            return device;
        }

        // types the RP60's address, ID and password into the boxes at the top
        public void Login(string address = "127.0.0.2", string user = User, string password = Password)
        {
            // The address needs at least four dot-separated parts, or ip[i] goes out of range.
            string[] ip = address.Split('.');
            for (int i = 0; i < 4; i++)
            {
                Get<TextBox>("RP_IP" + (i + 1)).Text = ip[i];
            }
            Get<TextBox>("textBox_ID").Text = user;
            Get<TextBox>("textBox_PW").Text = password;
        }

        public Control Setting
        {
            get { return Get<Control>("setting"); }
        }

        public T Get<T>(string name)
        {
            return Get<T>(Form, name);
        }

        public static T Get<T>(object owner, string name)
        {
            // The field name must match exactly; GetField gives null for an unknown name, and
            // GetValue on it throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // clicks a button of the form, or of the Setting control, on its own tab
        public void Click(string button, object owner = null)
        {
            Button b = Get<Button>(owner ?? Form, button);
            Control page = b;
            // The button must sit on some tab page; otherwise the walk reaches null and throws.
            while (!(page is TabPage))
            {
                page = page.Parent;
            }
            // PerformClick does nothing for a button that cannot be selected, so its tab is shown
            // first.
            Get<TabControl>("tabControl1").SelectedTab = (TabPage)page;
            // Cleared here so the assertions see only the boxes opened by this click.
            Messages.Clear();
            b.PerformClick();
        }

        // picks an item of a combo box cell as a user does, through the grid's editing control
        public static void Pick(DataGridView grid, int column, int row, int index)
        {
            grid.CurrentCell = grid[column, row];
            // BeginEdit(true) creates the combo box editing control; EndEdit commits the picked
            // index to the cell.
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedIndex = index;
            grid.EndEdit();
        }

        void Answer(object sender, EventArgs e)
        {
            // Copied with ToList because closing a box changes OpenForms while it is enumerated.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add(Get<string>(box, "msgbox_text"));
                MessageBoxButtons buttons = Get<MessageBoxButtons>(box, "msgbox_buttons");
                box.DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                box.Close();
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            Form.Dispose();
        }
    }
}
