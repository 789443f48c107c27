// Replacement for System.Security's X509Certificate2UI where the runtime lacks it (Mono throws
// NotImplementedException): the certificate picker becomes a plain Windows Forms dialog.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SOLDAZO
{
    public static class X509Certificate2UI
    {
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            return SelectFromCollection(certificates, title, message, selectionFlag, IntPtr.Zero);
        }

        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag, IntPtr hwndParent)
        {
            try
            {
                return System.Security.Cryptography.X509Certificates.X509Certificate2UI.SelectFromCollection(certificates, title, message, selectionFlag, hwndParent);
            }
            catch (NotImplementedException)
            {
                // On a runtime whose picker throws NotImplementedException, this form is shown
                // instead; it ignores hwndParent and is a top-most, screen-centred window with no
                // owner, whereas the library's picker uses hwndParent as its parent window.
                return ShowDialog(certificates, title, message, selectionFlag);
            }
        }

        private static X509Certificate2Collection ShowDialog(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            X509Certificate2Collection selected = new X509Certificate2Collection();
            using (Form form = new Form())
            {
                form.Text = title;
                form.Width = 640;
                form.Height = 360;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.TopMost = true;
                Label label = new Label { Text = message, Dock = DockStyle.Top, Height = 30 };
                ListView list = new ListView
                {
                    Dock = DockStyle.Fill,
                    View = View.Details,
                    FullRowSelect = true,
                    HideSelection = false,
                    MultiSelect = selectionFlag == X509SelectionFlag.MultiSelection
                };
                list.Columns.Add("Cấp cho", 220);
                list.Columns.Add("Cấp bởi", 220);
                list.Columns.Add("Hết hạn", 120);
                foreach (X509Certificate2 cert in certificates)
                {
                    ListViewItem item = new ListViewItem(new[]
                    {
                        cert.GetNameInfo(X509NameType.SimpleName, false),
                        cert.GetNameInfo(X509NameType.SimpleName, true),
                        cert.NotAfter.ToString("dd/MM/yyyy")
                    }) { Tag = cert };
                    list.Items.Add(item);
                }
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Hủy", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "Đồng ý", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(list);
                form.Controls.Add(label);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    foreach (ListViewItem item in list.SelectedItems)
                    {
                        selected.Add((X509Certificate2)item.Tag);
                    }
                }
            }
            return selected;
        }
    }
}
