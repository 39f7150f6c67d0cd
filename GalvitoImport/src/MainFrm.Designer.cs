using App.Text;
using Bootstrap;

namespace Galvito.Import
{
    partial class MainFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.table = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolTotalRows = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolRightAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolWarningAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolWarningLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolSuccessRows = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVerify = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbUserInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpenFile.Font = new System.Drawing.Font(StringTable.GetText10(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenFile.Location = new System.Drawing.Point(923, 8);
            this.btnOpenFile.Name = StringTable.GetText14();
            this.btnOpenFile.Size = new System.Drawing.Size(94, 28);
            this.btnOpenFile.TabIndex = 0;
            this.btnOpenFile.Text = StringTable.GetText15();
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilePath.Font = new System.Drawing.Font(StringTable.GetText10(), 9.5F);
            this.txtFilePath.Location = new System.Drawing.Point(73, 10);
            this.txtFilePath.Name = StringTable.GetText16();
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(844, 24);
            this.txtFilePath.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Location = new System.Drawing.Point(1022, 8);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSave.Name = StringTable.GetText17();
            this.btnSave.Size = new System.Drawing.Size(96, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = StringTable.GetText18();
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // table
            // 
            this.table.AllowUserToAddRows = false;
            this.table.AllowUserToDeleteRows = false;
            this.table.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.table.Location = new System.Drawing.Point(2, 3);
            this.table.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.table.Name = StringTable.GetText19();
            this.table.ReadOnly = true;
            this.table.RowTemplate.Height = 24;
            this.table.Size = new System.Drawing.Size(308, 223);
            this.table.TabIndex = 3;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTotalRows,
            this.toolStripProgress,
            this.toolRightAmount,
            this.toolWarningAmount,
            this.toolWarningLabel,
            this.toolSuccessRows,
            this.toolPath});
            this.statusStrip1.Location = new System.Drawing.Point(0, 627);
            this.statusStrip1.Name = StringTable.GetText20();
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1226, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = StringTable.GetText20();
            // 
            // toolTotalRows
            // 
            this.toolTotalRows.Name = StringTable.GetText21();
            this.toolTotalRows.Size = new System.Drawing.Size(202, 17);
            this.toolTotalRows.Text = StringTable.GetText22();
            // 
            // toolStripProgress
            // 
            this.toolStripProgress.Name = StringTable.GetText23();
            this.toolStripProgress.Size = new System.Drawing.Size(166, 17);
            this.toolStripProgress.Text = StringTable.GetText24();
            // 
            // toolRightAmount
            // 
            this.toolRightAmount.Name = StringTable.GetText25();
            this.toolRightAmount.Size = new System.Drawing.Size(92, 17);
            this.toolRightAmount.Text = StringTable.GetText26();
            // 
            // toolWarningAmount
            // 
            this.toolWarningAmount.Name = StringTable.GetText27();
            this.toolWarningAmount.Size = new System.Drawing.Size(15, 17);
            this.toolWarningAmount.Text = StringTable.GetText28();
            // 
            // toolWarningLabel
            // 
            this.toolWarningLabel.Name = StringTable.GetText29();
            this.toolWarningLabel.Size = new System.Drawing.Size(92, 17);
            this.toolWarningLabel.Text = StringTable.GetText30();
            // 
            // toolSuccessRows
            // 
            this.toolSuccessRows.Name = StringTable.GetText31();
            this.toolSuccessRows.Size = new System.Drawing.Size(15, 17);
            this.toolSuccessRows.Text = StringTable.GetText28();
            // 
            // toolPath
            // 
            this.toolPath.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.toolPath.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolPath.IsLink = true;
            this.toolPath.LinkColor = System.Drawing.SystemColors.ControlText;
            this.toolPath.Name = StringTable.GetText32();
            this.toolPath.Size = new System.Drawing.Size(600, 17);
            this.toolPath.Spring = true;
            this.toolPath.Text = StringTable.GetText33();
            this.toolPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolPath.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.toolPath.Click += new System.EventHandler(this.toolPath_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 13);
            this.label1.Name = StringTable.GetText34();
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = StringTable.GetText35();
            // 
            // btnVerify
            // 
            this.btnVerify.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnVerify.Location = new System.Drawing.Point(1122, 8);
            this.btnVerify.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnVerify.Name = StringTable.GetText36();
            this.btnVerify.Size = new System.Drawing.Size(96, 28);
            this.btnVerify.TabIndex = 9;
            this.btnVerify.Text = "验证完成";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.txtFilePath, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnOpenFile, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnVerify, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 53);
            this.tableLayoutPanel2.Name = StringTable.GetText38();
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1220, 44);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // lbUserInfo
            // 
            this.lbUserInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbUserInfo.AutoSize = true;
            this.lbUserInfo.Location = new System.Drawing.Point(1223, 16);
            this.lbUserInfo.Name = StringTable.GetText39();
            this.lbUserInfo.Size = new System.Drawing.Size(0, 17);
            this.lbUserInfo.TabIndex = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = StringTable.GetText40();
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1226, 627);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.table);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 312);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = StringTable.GetText41();
            this.panel1.Size = new System.Drawing.Size(1220, 310);
            this.panel1.TabIndex = 4;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 100);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar1.Name = StringTable.GetText42();
            this.progressBar1.Size = new System.Drawing.Size(1226, 8);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 11;
            // 
            // panel6
            // 
            this.panel6.ColumnCount = 4;
            this.panel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.panel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.panel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.panel6.Controls.Add(this.label2, 1, 0);
            this.panel6.Controls.Add(this.lbUserInfo, 3, 0);
            this.panel6.Controls.Add(this.pictureBox1, 0, 0);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = StringTable.GetText43();
            this.panel6.RowCount = 1;
            this.panel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel6.Size = new System.Drawing.Size(1226, 50);
            this.panel6.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(StringTable.GetText10(), 11F);
            this.label2.Location = new System.Drawing.Point(53, 15);
            this.label2.Name = StringTable.GetText44();
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = StringTable.GetText45();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetText46())));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = StringTable.GetText47();
            this.pictureBox1.Size = new System.Drawing.Size(44, 44);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dataGridView2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 111);
            this.panel4.Name = StringTable.GetText48();
            this.panel4.Size = new System.Drawing.Size(1220, 194);
            this.panel4.TabIndex = 13;
            this.panel4.Resize += new System.EventHandler(this.panel4_Resize);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(6, 3);
            this.dataGridView2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dataGridView2.Name = StringTable.GetText49();
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.Size = new System.Drawing.Size(308, 171);
            this.dataGridView2.TabIndex = 4;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1226, 649);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font(StringTable.GetText10(), 9F);
            this.Icon = LocalizedResources.GetAppIcon();
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = StringTable.GetText50();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetText45();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView table;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolTotalRows;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lbUserInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripProgress;
        private System.Windows.Forms.ToolStripStatusLabel toolPath;
        private System.Windows.Forms.ToolStripStatusLabel toolWarningAmount;
        private System.Windows.Forms.ToolStripStatusLabel toolWarningLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolSuccessRows;
        private System.Windows.Forms.ToolStripStatusLabel toolRightAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel panel6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
