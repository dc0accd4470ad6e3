/*
 * Browse unpacks the chosen zip into a new folder under the temp path and lists every .xsd file in
 * it, relative to that folder. OK joins the chosen entry back onto _folder and loads it as a DTS
 * while a progress animation shows. The three result properties are set only after a load
 * succeeds, so after Cancel or a failed load they keep their earlier values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CaltaFen.CommonControl;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.TaxonomyService;
using com.miletra.util;
using Label = System.Windows.Forms.Label;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// Opens a taxonomy package: the zip is unpacked into a new temporary folder, the entry
    /// schema is chosen among its .xsd files, and the taxonomy is loaded from it.
    /// </summary>
    public class OpenXBRLForm : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtZip;
        private Button btnBrowse;
        private ComboBox cmbXsd;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// The folder of the last unpacked package; it stays null until Browse has run.
        /// </summary>
        private string _folder;

        public OpenXBRLForm()
        {
            InitializeComponent();
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        /// <summary>
        /// The taxonomy package (zip) chosen.
        /// </summary>
        public string XsdZipFile { get; private set; }

        /// <summary>
        /// The entry schema, in the unpacked folder.
        /// </summary>
        public string XsdFileName { get; private set; }

        public DTS CurDts { get; private set; }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "分类标准压缩包(*.zip)|*.zip|所有文件(*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // Any error while unpacking or listing shows a warning and keeps the dialog
                    // open.
                    OpenZip(dlg.FileName);
                }
                catch (Exception ex)
                {
                    CommonMsgDlg.WarnDlg(this, "解压分类标准出错：" + ex.Message);
                }
            }
        }

        private void OpenZip(string zipFile)
        {
            _folder = Path.Combine(Path.GetTempPath(), OrderGenerator.NewStringOrder());
            XbrlTemplateGenertater.LoadFromZip(zipFile, _folder);
            txtZip.Text = zipFile;
            cmbXsd.Items.Clear();
            foreach (string xsd in Directory.GetFiles(_folder, "*.xsd", SearchOption.AllDirectories))
            {
                cmbXsd.Items.Add(xsd.Substring(_folder.Length).TrimStart(Path.DirectorySeparatorChar, '/'));
            }
            // A package with no .xsd files leaves the list empty, and OK then asks for a choice.
            if (cmbXsd.Items.Count > 0)
            {
                cmbXsd.SelectedIndex = 0;
            }
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // This is null when no package has been opened or the package held no schema.
            if (cmbXsd.SelectedItem == null)
            {
                CommonMsgDlg.MsgDlg(this, "请选择分类标准压缩包及其入口文件");
                return;
            }
            string xsdFile = Path.Combine(_folder, (string)cmbXsd.SelectedItem);
            try
            {
                // The progress animation is ended on the success path and on the failure path, so
                // it never stays on screen.
                ShowGIFProc.Start("", "加载数据...");
                CurDts = DTS.Load(xsdFile, ConfigHelper.CreateDefConfig());
                ShowGIFProc.End();
            }
            catch (Exception ex)
            {
                ShowGIFProc.End();
                CommonMsgDlg.WarnDlg(this, "加载分类标准出错：" + ex.Message);
                return;
            }
            // These are set only after DTS.Load has returned.
            XsdFileName = xsdFile;
            XsdZipFile = txtZip.Text;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtZip = new TextBox();
            this.btnBrowse = new Button();
            this.cmbXsd = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "分类标准：";
            this.txtZip.Location = new Point(80, 14);
            this.txtZip.ReadOnly = true;
            this.txtZip.Size = new Size(300, 21);
            this.btnBrowse.Location = new Point(386, 13);
            this.btnBrowse.Size = new Size(50, 23);
            this.btnBrowse.Text = "...";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 48);
            this.label2.Text = "入口文件：";
            this.cmbXsd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbXsd.Location = new Point(80, 44);
            this.cmbXsd.Size = new Size(356, 20);
            this.btnOk.Location = new Point(280, 80);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定(&O)";
            this.btnCancel.Location = new Point(361, 80);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(450, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtZip);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbXsd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打开分类标准";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
