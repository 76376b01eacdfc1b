namespace DataTranTool {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtDB = new System.Windows.Forms.TextBox();
            this.lblDB = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSelectSaveFile = new System.Windows.Forms.Button();
            this.txtSaveToExcel = new System.Windows.Forms.TextBox();
            this.lblExpExcel = new System.Windows.Forms.Label();
            this.rtxtExpMsg = new System.Windows.Forms.RichTextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblExpTable = new System.Windows.Forms.Label();
            this.cmbExpTable = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSelectOpenFile = new System.Windows.Forms.Button();
            this.txtOpenExcel = new System.Windows.Forms.TextBox();
            this.lblImpExcel = new System.Windows.Forms.Label();
            this.rtxtImpMsg = new System.Windows.Forms.RichTextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblImpTable = new System.Windows.Forms.Label();
            this.cmbImpTable = new System.Windows.Forms.ComboBox();
            this.lblImpSheetName = new System.Windows.Forms.Label();
            this.cmbSheetName = new System.Windows.Forms.ComboBox();
            this.cbCleanTableData = new System.Windows.Forms.CheckBox();
            this.cbAutoIncID = new System.Windows.Forms.CheckBox();
            this.pnlTop.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtDB);
            this.pnlTop.Controls.Add(this.lblDB);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(872, 56);
            this.pnlTop.TabIndex = 1;
            // 
            // txtDB
            // 
            this.txtDB.Location = new System.Drawing.Point(100, 16);
            this.txtDB.Margin = new System.Windows.Forms.Padding(4);
            this.txtDB.Name = "txtDB";
            this.txtDB.ReadOnly = true;
            this.txtDB.Size = new System.Drawing.Size(230, 30);
            this.txtDB.TabIndex = 5;
            this.txtDB.Text = "belnezo_centermonitoring";
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Location = new System.Drawing.Point(15, 21);
            this.lblDB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(69, 20);
            this.lblDB.TabIndex = 0;
            this.lblDB.Text = "数据库";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 56);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(872, 367);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnSelectSaveFile);
            this.tabPage1.Controls.Add(this.txtSaveToExcel);
            this.tabPage1.Controls.Add(this.lblExpExcel);
            this.tabPage1.Controls.Add(this.rtxtExpMsg);
            this.tabPage1.Controls.Add(this.btnExport);
            this.tabPage1.Controls.Add(this.lblExpTable);
            this.tabPage1.Controls.Add(this.cmbExpTable);
            this.tabPage1.Location = new System.Drawing.Point(4, 30);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(864, 333);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "导出到Excel";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnSelectSaveFile
            // 
            this.btnSelectSaveFile.Location = new System.Drawing.Point(738, 17);
            this.btnSelectSaveFile.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectSaveFile.Name = "btnSelectSaveFile";
            this.btnSelectSaveFile.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSelectSaveFile.Size = new System.Drawing.Size(71, 33);
            this.btnSelectSaveFile.TabIndex = 2;
            this.btnSelectSaveFile.Text = "选择";
            this.btnSelectSaveFile.UseVisualStyleBackColor = true;
            this.btnSelectSaveFile.Click += new System.EventHandler(this.btnSelectSaveExcel_Click);
            // 
            // txtSaveToExcel
            // 
            this.txtSaveToExcel.Location = new System.Drawing.Point(120, 18);
            this.txtSaveToExcel.Margin = new System.Windows.Forms.Padding(4);
            this.txtSaveToExcel.Name = "txtSaveToExcel";
            this.txtSaveToExcel.Size = new System.Drawing.Size(610, 30);
            this.txtSaveToExcel.TabIndex = 1;
            // 
            // lblExpExcel
            // 
            this.lblExpExcel.AutoSize = true;
            this.lblExpExcel.Location = new System.Drawing.Point(10, 23);
            this.lblExpExcel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExpExcel.Name = "lblExpExcel";
            this.lblExpExcel.Size = new System.Drawing.Size(99, 20);
            this.lblExpExcel.TabIndex = 6;
            this.lblExpExcel.Text = "Excel文件";
            // 
            // rtxtExpMsg
            // 
            this.rtxtExpMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxtExpMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtxtExpMsg.Location = new System.Drawing.Point(4, 120);
            this.rtxtExpMsg.Margin = new System.Windows.Forms.Padding(4);
            this.rtxtExpMsg.Name = "rtxtExpMsg";
            this.rtxtExpMsg.ReadOnly = true;
            this.rtxtExpMsg.Size = new System.Drawing.Size(856, 209);
            this.rtxtExpMsg.TabIndex = 5;
            this.rtxtExpMsg.Text = "";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(369, 59);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnExport.Size = new System.Drawing.Size(71, 33);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblExpTable
            // 
            this.lblExpTable.AutoSize = true;
            this.lblExpTable.Location = new System.Drawing.Point(10, 65);
            this.lblExpTable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExpTable.Name = "lblExpTable";
            this.lblExpTable.Size = new System.Drawing.Size(89, 20);
            this.lblExpTable.TabIndex = 1;
            this.lblExpTable.Text = "数据库表";
            // 
            // cmbExpTable
            // 
            this.cmbExpTable.AccessibleName = "";
            this.cmbExpTable.DisplayMember = "Name";
            this.cmbExpTable.FormattingEnabled = true;
            this.cmbExpTable.Items.AddRange(new object[] {
            "监测设备表 jcsbb",
            "监控设备表 jksbb",
            "灯控设备表 dksbb",
            "报警条件表 bjtjb"});
            this.cmbExpTable.Location = new System.Drawing.Point(120, 62);
            this.cmbExpTable.Margin = new System.Windows.Forms.Padding(4);
            this.cmbExpTable.Name = "cmbExpTable";
            this.cmbExpTable.Size = new System.Drawing.Size(241, 28);
            this.cmbExpTable.TabIndex = 3;
            this.cmbExpTable.ValueMember = "Code";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cbAutoIncID);
            this.tabPage2.Controls.Add(this.cbCleanTableData);
            this.tabPage2.Controls.Add(this.cmbSheetName);
            this.tabPage2.Controls.Add(this.lblImpSheetName);
            this.tabPage2.Controls.Add(this.btnSelectOpenFile);
            this.tabPage2.Controls.Add(this.txtOpenExcel);
            this.tabPage2.Controls.Add(this.lblImpExcel);
            this.tabPage2.Controls.Add(this.rtxtImpMsg);
            this.tabPage2.Controls.Add(this.btnImport);
            this.tabPage2.Controls.Add(this.lblImpTable);
            this.tabPage2.Controls.Add(this.cmbImpTable);
            this.tabPage2.Location = new System.Drawing.Point(4, 30);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(864, 333);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "从Excel导入";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnSelectOpenFile
            // 
            this.btnSelectOpenFile.Location = new System.Drawing.Point(738, 10);
            this.btnSelectOpenFile.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectOpenFile.Name = "btnSelectOpenFile";
            this.btnSelectOpenFile.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSelectOpenFile.Size = new System.Drawing.Size(71, 33);
            this.btnSelectOpenFile.TabIndex = 9;
            this.btnSelectOpenFile.Text = "选择";
            this.btnSelectOpenFile.UseVisualStyleBackColor = true;
            this.btnSelectOpenFile.Click += new System.EventHandler(this.btnSelectOpenFile_Click);
            // 
            // txtOpenExcel
            // 
            this.txtOpenExcel.Location = new System.Drawing.Point(120, 11);
            this.txtOpenExcel.Margin = new System.Windows.Forms.Padding(4);
            this.txtOpenExcel.Name = "txtOpenExcel";
            this.txtOpenExcel.Size = new System.Drawing.Size(610, 30);
            this.txtOpenExcel.TabIndex = 7;
            // 
            // lblImpExcel
            // 
            this.lblImpExcel.AutoSize = true;
            this.lblImpExcel.Location = new System.Drawing.Point(10, 16);
            this.lblImpExcel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpExcel.Name = "lblImpExcel";
            this.lblImpExcel.Size = new System.Drawing.Size(99, 20);
            this.lblImpExcel.TabIndex = 13;
            this.lblImpExcel.Text = "Excel文件";
            // 
            // rtxtImpMsg
            // 
            this.rtxtImpMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxtImpMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtxtImpMsg.Location = new System.Drawing.Point(4, 156);
            this.rtxtImpMsg.Margin = new System.Windows.Forms.Padding(4);
            this.rtxtImpMsg.Name = "rtxtImpMsg";
            this.rtxtImpMsg.ReadOnly = true;
            this.rtxtImpMsg.Size = new System.Drawing.Size(856, 173);
            this.rtxtImpMsg.TabIndex = 12;
            this.rtxtImpMsg.Text = "";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(369, 96);
            this.btnImport.Margin = new System.Windows.Forms.Padding(4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnImport.Size = new System.Drawing.Size(71, 33);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblImpTable
            // 
            this.lblImpTable.AutoSize = true;
            this.lblImpTable.Location = new System.Drawing.Point(10, 102);
            this.lblImpTable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpTable.Name = "lblImpTable";
            this.lblImpTable.Size = new System.Drawing.Size(89, 20);
            this.lblImpTable.TabIndex = 8;
            this.lblImpTable.Text = "数据库表";
            // 
            // cmbImpTable
            // 
            this.cmbImpTable.AccessibleName = "";
            this.cmbImpTable.DisplayMember = "Name";
            this.cmbImpTable.FormattingEnabled = true;
            this.cmbImpTable.Items.AddRange(new object[] {
            "监测设备表 jcsbb",
            "监控设备表 jksbb",
            "灯控设备表 dksbb",
            "报警条件表 bjtjb"});
            this.cmbImpTable.Location = new System.Drawing.Point(120, 99);
            this.cmbImpTable.Margin = new System.Windows.Forms.Padding(4);
            this.cmbImpTable.Name = "cmbImpTable";
            this.cmbImpTable.Size = new System.Drawing.Size(241, 28);
            this.cmbImpTable.TabIndex = 10;
            this.cmbImpTable.ValueMember = "Code";
            // 
            // lblImpSheetName
            // 
            this.lblImpSheetName.AutoSize = true;
            this.lblImpSheetName.Location = new System.Drawing.Point(11, 59);
            this.lblImpSheetName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpSheetName.Name = "lblImpSheetName";
            this.lblImpSheetName.Size = new System.Drawing.Size(89, 20);
            this.lblImpSheetName.TabIndex = 14;
            this.lblImpSheetName.Text = "工作表名";
            // 
            // cmbSheetName
            // 
            this.cmbSheetName.AccessibleName = "";
            this.cmbSheetName.DisplayMember = "Name";
            this.cmbSheetName.FormattingEnabled = true;
            this.cmbSheetName.Items.AddRange(new object[] {
            "监测设备表 jcsbb",
            "监控设备表 jksbb",
            "灯控设备表 dksbb",
            "报警条件表 bjtjb"});
            this.cmbSheetName.Location = new System.Drawing.Point(120, 56);
            this.cmbSheetName.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSheetName.Name = "cmbSheetName";
            this.cmbSheetName.Size = new System.Drawing.Size(241, 28);
            this.cmbSheetName.TabIndex = 15;
            this.cmbSheetName.ValueMember = "Code";
            // 
            // cbCleanTableData
            // 
            this.cbCleanTableData.AccessibleDescription = "s";
            this.cbCleanTableData.AutoSize = true;
            this.cbCleanTableData.Location = new System.Drawing.Point(464, 103);
            this.cbCleanTableData.Name = "cbCleanTableData";
            this.cbCleanTableData.Size = new System.Drawing.Size(131, 24);
            this.cbCleanTableData.TabIndex = 16;
            this.cbCleanTableData.Text = "先清空数据";
            this.cbCleanTableData.UseVisualStyleBackColor = true;
            // 
            // cbAutoIncID
            // 
            this.cbAutoIncID.AccessibleDescription = "";
            this.cbAutoIncID.AutoSize = true;
            this.cbAutoIncID.Location = new System.Drawing.Point(611, 103);
            this.cbAutoIncID.Name = "cbAutoIncID";
            this.cbAutoIncID.Size = new System.Drawing.Size(111, 24);
            this.cbAutoIncID.TabIndex = 17;
            this.cbAutoIncID.Text = "自动编号";
            this.cbAutoIncID.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 423);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.Text = "机房管控系统数据导入导出工具";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.Label lblExpTable;
        private System.Windows.Forms.ComboBox cmbExpTable;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.RichTextBox rtxtExpMsg;
        private System.Windows.Forms.TextBox txtDB;
        private System.Windows.Forms.Button btnSelectSaveFile;
        private System.Windows.Forms.TextBox txtSaveToExcel;
        private System.Windows.Forms.Label lblExpExcel;
        private System.Windows.Forms.Label lblImpSheetName;
        private System.Windows.Forms.Button btnSelectOpenFile;
        private System.Windows.Forms.TextBox txtOpenExcel;
        private System.Windows.Forms.Label lblImpExcel;
        private System.Windows.Forms.RichTextBox rtxtImpMsg;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblImpTable;
        private System.Windows.Forms.ComboBox cmbImpTable;
        private System.Windows.Forms.ComboBox cmbSheetName;
        private System.Windows.Forms.CheckBox cbCleanTableData;
        private System.Windows.Forms.CheckBox cbAutoIncID;
    }
}
