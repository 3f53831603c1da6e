// Stand-in for the certificate dialogs of System.Security.Cryptography.X509Certificates.X509Certificate2UI:
// Mono has the class but its dialogs throw NotImplementedException. Compiled into the parts that call
// them only when not building on Windows, where this source type takes the place of the library's.
using System.Drawing;
using System.Windows.Forms;

namespace System.Security.Cryptography.X509Certificates
{
    internal static class X509Certificate2UI
    {
        /// <summary>
        /// A null collection throws NullReferenceException here, where the library throws
        /// ArgumentNullException. Any flag other than MultiSelection is treated as single selection
        /// here, whereas the library throws ArgumentException for an undefined flag.
        /// </summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates,
            string title, string message, X509SelectionFlag selectionFlag)
        {
            X509Certificate2Collection result = new X509Certificate2Collection();
            using (Form form = NewDialog(title, 560, 320))
            {
                ListView list = new ListView();
                list.View = System.Windows.Forms.View.Details;
                list.FullRowSelect = true;
                list.HideSelection = false;
                list.MultiSelect = selectionFlag == X509SelectionFlag.MultiSelection;
                list.Dock = DockStyle.Fill;
                list.Columns.Add("Кому выдан", 200);
                list.Columns.Add("Кем выдан", 200);
                list.Columns.Add("Действителен по", 120);
                foreach (X509Certificate2 certificate in certificates)
                {
                    ListViewItem item = new ListViewItem(certificate.GetNameInfo(X509NameType.SimpleName, false));
                    item.SubItems.Add(certificate.GetNameInfo(X509NameType.SimpleName, true));
                    item.SubItems.Add(certificate.NotAfter.ToShortDateString());
                    item.Tag = certificate;
                    list.Items.Add(item);
                }
                list.DoubleClick += delegate { form.DialogResult = DialogResult.OK; };
                form.Controls.Add(list);
                Label label = new Label();
                label.Text = message;
                label.Dock = DockStyle.Top;
                label.Height = 40;
                form.Controls.Add(label);
                AddButtons(form, true);
                if (form.ShowDialog() == DialogResult.OK)
                    foreach (ListViewItem item in list.SelectedItems)
                        result.Add((X509Certificate2)item.Tag);
            }
            return result;
        }

        /// <summary>
        /// This shows seven fields as plain text instead of the system certificate dialog. A null
        /// certificate throws NullReferenceException here, where the library throws
        /// ArgumentNullException.
        /// </summary>
        public static void DisplayCertificate(X509Certificate2 certificate)
        {
            using (Form form = NewDialog("Сертификат", 520, 300))
            {
                TextBox text = new TextBox();
                text.Multiline = true;
                text.ReadOnly = true;
                text.ScrollBars = ScrollBars.Both;
                text.Dock = DockStyle.Fill;
                text.Lines = new string[] {
                    "Кому выдан: " + certificate.Subject,
                    "Кем выдан: " + certificate.Issuer,
                    "Серийный номер: " + certificate.SerialNumber,
                    "Действителен с: " + certificate.NotBefore,
                    "Действителен по: " + certificate.NotAfter,
                    "Отпечаток: " + certificate.Thumbprint,
                    "Алгоритм ключа: " + certificate.PublicKey.Oid.FriendlyName };
                form.Controls.Add(text);
                AddButtons(form, false);
                form.ShowDialog();
            }
        }

        private static Form NewDialog(string title, int width, int height)
        {
            Form form = new Form();
            form.Text = title;
            form.ClientSize = new Size(width, height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            return form;
        }

        private static void AddButtons(Form form, bool withCancel)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.RightToLeft;
            panel.Dock = DockStyle.Bottom;
            panel.Height = 36;
            if (withCancel)
            {
                Button cancel = new Button();
                cancel.Text = "Отмена";
                cancel.DialogResult = DialogResult.Cancel;
                panel.Controls.Add(cancel);
                form.CancelButton = cancel;
            }
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            panel.Controls.Add(ok);
            form.AcceptButton = ok;
            form.Controls.Add(panel);
        }
    }
}
