/*
 * Shows a GroupBoxEx of the command-line arguments, or three fruit names when none are given, and
 * prints the chosen item after the form closes.
 */
using System;
using System.Windows.Forms;

namespace melnolin.Control
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            GroupBoxEx box = new GroupBoxEx();
            box.Dock = DockStyle.Fill;
            form.Controls.Add(box);
            box.Items = args.Length > 0 ? args : new string[] { "Apple", "Banana", "Cherry" };
            Application.Run(form);
            // Blank arguments are dropped, so Items can be empty.
            if (box.Items.Length > 0)
                Console.WriteLine(box.SelectedIndex + ": " + box.Items[box.SelectedIndex]);
        }
    }
}
