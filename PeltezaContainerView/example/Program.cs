/*
 * Hosts a containerViewUserControl in an 800×560 window and passes it the first command-line
 * argument, if any; further arguments are ignored.
 */
using System;
using System.Windows.Forms;
using Pelteza.Container.View;

namespace Pelteza.Container.View.Example
{
    // Пример: открывает файл контейнера из командной строки в окне с containerViewUserControl
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Просмотр контейнера";
            form.ClientSize = new System.Drawing.Size(800, 560);
            containerViewUserControl view = new containerViewUserControl();
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            // Called from Shown, so the window is already visible when View starts.
            form.Shown += delegate { if (args.Length > 0) view.View(args[0]); };
            Application.Run(form);
        }
    }
}
