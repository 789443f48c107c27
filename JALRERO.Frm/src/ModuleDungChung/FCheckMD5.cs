/*
 * Compares the files in the application's startup folder with a reference list downloaded over the
 * web, and can also export such a list from the local folder. Export and check pick files with
 * IsCheckedFile and record each file's name, formatted last-write time and MD5 digest as an Item.
 * Both serialize a List<Item> as XML, so an exported file has the shape the check expects.
 * CheckFiles downloads the reference, builds the local items and gives each reference entry a
 * numeric code. It then filters the entries by the selected radio button and binds them to the
 * grid. Errors in export or check are logged and shown in a message box instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace JALRERO.Frm.ModuleDungChung
{
    public class FCheckMD5 : Form
    {
        /// <summary>
        /// Status codes stored in ItemView.Code and matched by the filter predicates. codeUnchanged
        /// takes the default 0, so the four values 0 to 3 are distinct.
        /// </summary>
        private int codeUnchanged;
        private int codeMissing = 1;
        private int codeDateChanged = 2;
        private int codeMd5Changed = 3;
        /// <summary>
        /// Holds the reference list from the most recent check. Each CheckFiles call replaces it.
        /// </summary>
        private List<Item> serverItems;
        private System.ComponentModel.IContainer components;
        private Button btnExport;
        private Button btnCheck;
        private DataGridView grdFiles;
        private RadioButton rdoAll;
        private RadioButton rdoDateChanged;
        private RadioButton rdoMd5Changed;
        private RadioButton rdoMissing;

        public FCheckMD5()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A cancelled save dialog returns without writing anything, yet the success
                // message below is still shown.
                ExportFileList();
                ZMessageNotify.OkInformation(RuntimeSupport.HiddenStrings.Get(279472), RuntimeSupport.HiddenStrings.Get(279504));
            }
            catch (System.Exception ex)
            {
                LogFile.LogExceptionToFile(ex, System.LogFileType.Error, "");
                ZMessageNotify.OkError(RuntimeSupport.HiddenStrings.Get(279514), RuntimeSupport.HiddenStrings.Get(279504));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportFileList()
        {
            using (SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog())
            {
                if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                // Only the top level of the startup folder is scanned. Subfolders are not
                // searched.
                List<string> list2 = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath), IsCheckedFile));
                List<Item> arrItem = new List<Item>();
                foreach (string item in list2)
                {
                    // The date text, not a DateTime, is stored, so later comparisons are exact
                    // string matches.
                    string date = getDateModified(item);
                    string fileName = System.IO.Path.GetFileName(item);
                    string mD = string.Empty;
                    using (MD5 mD2 = System.Security.Cryptography.MD5.Create())
                    {
                        using (FileStream stream = System.IO.File.OpenRead(item))
                        {
                            mD = getMD5Hash(mD2.ComputeHash(stream), useLowerCase: true);
                        }
                    }
                    Item item2 = new Item();
                    item2.DateModified = date;
                    item2.FileName = fileName;
                    item2.MD5 = mD;
                    Item ite = item2;
                    arrItem.Add(ite);
                }
                // A fixed suffix is appended to the chosen path, so the file written is not
                // exactly the name picked in the dialog.
                using (StreamWriter obj2 = new StreamWriter(saveFileDialog.FileName + RuntimeSupport.HiddenStrings.Get(93018)))
                {
                    new System.Xml.Serialization.XmlSerializer(typeof(List<Item>)).Serialize(obj2, arrItem);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsCheckedFile(string path)
        {
            string extension = System.IO.Path.GetExtension(path);
            return extension == RuntimeSupport.HiddenStrings.Get(294036) || extension == RuntimeSupport.HiddenStrings.Get(294048);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getMD5Hash(byte[] buffer, bool useLowerCase)
        {
            // Capacity reserves two characters per byte. A 16-byte MD5 digest gives a 32-character
            // string.
            StringBuilder stringBuilder = new StringBuilder(buffer.Length * 2);
            for (int i = 0; i < buffer.Length; i++)
            {
                stringBuilder.Append(buffer[i].ToString(useLowerCase ? RuntimeSupport.HiddenStrings.Get(197446) : RuntimeSupport.HiddenStrings.Get(279542)));
            }
            return stringBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getDateModified(string path)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
            // Uses the local LastWriteTime. ToShortTimeString follows the current culture, so the
            // exporting and checking machines must format times the same way for dates to match.
            return string.Format(RuntimeSupport.HiddenStrings.Get(279550), fileInfo.LastWriteTime.Day, fileInfo.LastWriteTime.Month, fileInfo.LastWriteTime.Year, fileInfo.LastWriteTime.ToShortTimeString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Deserialize<T>(string input) where T : class
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(input))
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (T)serializer.Deserialize(xmlReader);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCheck_Click(object sender, System.EventArgs e)
        {
            CheckFiles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckFiles()
        {
            try
            {
                string s = string.Empty;
                using (WebClient client = new System.Net.WebClient())
                {
                    // A network or HTTP failure throws here and ends in the catch block, leaving
                    // the grid unchanged.
                    s = client.DownloadString(RuntimeSupport.HiddenStrings.Get(279584));
                }
                // Malformed XML throws from the deserializer and is handled by the same catch
                // block.
                serverItems = Deserialize<List<Item>>(s);
                List<Item> items = new List<Item>();
                // Builds the same name/date/MD5 records as ExportFileList, so local and reference
                // entries are directly comparable.
                foreach (string file in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath), IsCheckedFile)))
                {
                    string date = getDateModified(file);
                    string fileName = System.IO.Path.GetFileName(file);
                    string text = string.Empty;
                    using (MD5 mD2 = System.Security.Cryptography.MD5.Create())
                    {
                        using (FileStream stream = System.IO.File.OpenRead(file))
                        {
                            text = getMD5Hash(mD2.ComputeHash(stream), useLowerCase: true);
                        }
                    }
                    Item item3 = new Item();
                    item3.DateModified = date;
                    item3.FileName = fileName;
                    item3.MD5 = text;
                    Item item = item3;
                    items.Add(item);
                }
                List<ItemView> list = new List<ItemView>();
                // Only reference entries produce rows. A local file missing from the reference
                // list never appears in the grid.
                using (List<Item>.Enumerator enumerator2 = serverItems.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        Item server = enumerator2.Current;
                        ItemView itemView = new ItemView();
                        itemView.FileName = server.FileName;
                        if (items.Exists(t => t.FileName == server.FileName))
                        {
                            // SingleOrDefault throws if two local items share a name. That
                            // exception is caught below and reported as a failed check.
                            Item local = System.Linq.Enumerable.SingleOrDefault(items, t => t.FileName == server.FileName);
                            // The date is tested before the MD5, so a file whose date and content
                            // both differ is reported only as date-changed. Example: the server
                            // has time 10:00 and MD5 A, the local file has 11:00 and MD5 B, and
                            // the row gets codeDateChanged.
                            if (server.DateModified != local.DateModified)
                            {
                                itemView.Status = RuntimeSupport.HiddenStrings.Get(279674);
                                itemView.Code = codeDateChanged;
                            }
                            else if (server.MD5 != local.MD5)
                            {
                                itemView.Status = RuntimeSupport.HiddenStrings.Get(279740);
                                itemView.Code = codeMd5Changed;
                            }
                            else
                            {
                                itemView.Status = RuntimeSupport.HiddenStrings.Get(279782);
                                itemView.Code = codeUnchanged;
                            }
                        }
                        else
                        {
                            itemView.Status = RuntimeSupport.HiddenStrings.Get(279790);
                            itemView.Code = codeMissing;
                        }
                        list.Add(itemView);
                    }
                }
                // With rdoAll checked, none of these branches run and every row is shown.
                if (rdoDateChanged.Checked)
                {
                    list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(list, IsDateChanged));
                }
                else if (rdoMd5Changed.Checked)
                {
                    list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(list, IsMd5Changed));
                }
                else if (rdoMissing.Checked)
                {
                    list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(list, IsMissing));
                }
                // Clearing the source first makes the grid rebind to the new list, so columns and
                // rows are rebuilt from it.
                grdFiles.DataSource = null;
                grdFiles.DataSource = list;
            }
            catch (System.Exception ex)
            {
                LogFile.LogExceptionToFile(ex, System.LogFileType.Error, "");
                ZMessageNotify.OkError(RuntimeSupport.HiddenStrings.Get(279828), RuntimeSupport.HiddenStrings.Get(279504));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rdoAll_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckFiles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rdoDateChanged_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckFiles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rdoFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckFiles();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.grdFiles = new System.Windows.Forms.DataGridView();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoDateChanged = new System.Windows.Forms.RadioButton();
            this.rdoMd5Changed = new System.Windows.Forms.RadioButton();
            this.rdoMissing = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)this.grdFiles).BeginInit();
            this.SuspendLayout();
            this.btnExport.BackColor = System.Drawing.Color.Green;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(10, 13);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = RuntimeSupport.HiddenStrings.Get(279920);
            this.btnExport.Size = new System.Drawing.Size(184, 32);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = RuntimeSupport.HiddenStrings.Get(279960);
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(btnExport_Click);
            this.btnCheck.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnCheck.ForeColor = System.Drawing.Color.Yellow;
            this.btnCheck.Location = new System.Drawing.Point(202, 13);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheck.Name = RuntimeSupport.HiddenStrings.Get(280000);
            this.btnCheck.Size = new System.Drawing.Size(184, 32);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = RuntimeSupport.HiddenStrings.Get(280018);
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(btnCheck_Click);
            this.grdFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFiles.Location = new System.Drawing.Point(12, 52);
            this.grdFiles.Name = RuntimeSupport.HiddenStrings.Get(222584);
            this.grdFiles.Size = new System.Drawing.Size(838, 392);
            this.grdFiles.TabIndex = 2;
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(407, 19);
            this.rdoAll.Name = RuntimeSupport.HiddenStrings.Get(280070);
            this.rdoAll.Size = new System.Drawing.Size(41, 21);
            this.rdoAll.TabIndex = 3;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = RuntimeSupport.HiddenStrings.Get(198926);
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(rdoAll_CheckedChanged);
            this.rdoDateChanged.AutoSize = true;
            this.rdoDateChanged.Location = new System.Drawing.Point(470, 19);
            this.rdoDateChanged.Name = RuntimeSupport.HiddenStrings.Get(280092);
            this.rdoDateChanged.Size = new System.Drawing.Size(107, 21);
            this.rdoDateChanged.TabIndex = 3;
            this.rdoDateChanged.Text = RuntimeSupport.HiddenStrings.Get(280128);
            this.rdoDateChanged.UseVisualStyleBackColor = true;
            this.rdoDateChanged.CheckedChanged += new System.EventHandler(rdoDateChanged_CheckedChanged);
            this.rdoMd5Changed.AutoSize = true;
            this.rdoMd5Changed.Location = new System.Drawing.Point(583, 19);
            this.rdoMd5Changed.Name = RuntimeSupport.HiddenStrings.Get(280154);
            this.rdoMd5Changed.Size = new System.Drawing.Size(72, 21);
            this.rdoMd5Changed.TabIndex = 3;
            this.rdoMd5Changed.Text = RuntimeSupport.HiddenStrings.Get(280194);
            this.rdoMd5Changed.UseVisualStyleBackColor = true;
            this.rdoMd5Changed.CheckedChanged += new System.EventHandler(rdoFilter_CheckedChanged);
            this.rdoMissing.AutoSize = true;
            this.rdoMissing.Location = new System.Drawing.Point(661, 19);
            this.rdoMissing.Name = RuntimeSupport.HiddenStrings.Get(280214);
            this.rdoMissing.Size = new System.Drawing.Size(84, 21);
            this.rdoMissing.TabIndex = 3;
            this.rdoMissing.Text = RuntimeSupport.HiddenStrings.Get(280246);
            this.rdoMissing.UseVisualStyleBackColor = true;
            this.rdoMissing.CheckedChanged += new System.EventHandler(rdoFilter_CheckedChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 17f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 456);
            this.Controls.Add(this.rdoMissing);
            this.Controls.Add(this.rdoMd5Changed);
            this.Controls.Add(this.rdoDateChanged);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.grdFiles);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnExport);
            this.Font = new System.Drawing.Font(RuntimeSupport.HiddenStrings.Get(8772), 10.25f);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = RuntimeSupport.HiddenStrings.Get(280270);
            this.Text = RuntimeSupport.HiddenStrings.Get(280270);
            ((System.ComponentModel.ISupportInitialize)this.grdFiles).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsDateChanged(ItemView view)
        {
            return view.Code == codeDateChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsMd5Changed(ItemView view)
        {
            return view.Code == codeMd5Changed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsMissing(ItemView view)
        {
            return view.Code == codeMissing;
        }
    }
}
