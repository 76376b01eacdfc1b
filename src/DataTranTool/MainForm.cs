/*
 * Lets a user copy one database table out to a spreadsheet file, or load a worksheet into a table,
 * while DataTranLib's Exporter and Importer do the data work. The table list comes from the
 * "tables" app setting and fills both table pickers when the form is built. Choosing an import
 * file fills the sheet picker, and each click reads the same named connection string.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DataTranTool {
    public partial class MainForm : Form {
        public MainForm() {
            this.InitializeComponent();

            // A failure while loading tables, such as a missing "tables" setting, does not stop
            // the form from opening; its message is shown in both message boxes.
            try { this.LoadDBTables(); } catch (Exception ex) { this.rtxtImpMsg.Text = this.rtxtExpMsg.Text = ex.Message; }
            
        }

        /// <summary>
        /// Setting entries are split on commas or semicolons as Code=Name; "a=Alpha;b" yields one
        /// item with Code "a" and Name "Alpha", and "b" is skipped.
        /// </summary>
        private void LoadDBTables() {
            // Clearing drops the designer's placeholder strings, so the pickers hold only
            // TableName objects, which the click handlers cast back.
            this.cmbExpTable.Items.Clear();
            this.cmbImpTable.Items.Clear();
            ConfigurationManager.AppSettings["tables"].Split(',', ';').ToList().ForEach(s => {
                if (s.Contains('=')) {
                    var tableName = new TableName { Code = s.Split('=')[0], Name = s.Split('=')[1] };
                    this.cmbExpTable.Items.Add(tableName);
                    this.cmbImpTable.Items.Add(tableName);
                }
            });
        }

        private void btnSelectSaveExcel_Click(object sender, EventArgs e) {
            var dlg = new SaveFileDialog {
                InitialDirectory = Directory.GetCurrentDirectory(),
                CheckFileExists = false,
                Filter = "Excel文件(*.xls;*.xlsx;*.csv)|*.xls;*.xlsx;*.csv"
            };
            if (dlg.ShowDialog() == DialogResult.OK) { this.txtSaveToExcel.Text = dlg.FileName; }
        }

        private void btnExport_Click(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(this.txtSaveToExcel.Text.Trim())) {
                if (this.cmbExpTable.SelectedIndex >= 0) {
                    var exporter = new DataTranLib.Exporter(ConfigurationManager.ConnectionStrings["belnezo_centermonitoring"].ToString());
                    var msg = "";
                    // A non-negative SelectedIndex guarantees a selected item, and the list holds
                    // only TableName objects, so the cast yields the code.
                    var tableName = (this.cmbExpTable.SelectedItem as TableName).Code;
                    var displayName = (this.cmbExpTable.SelectedItem as TableName).Name;
                    var bResult = exporter.Export(tableName, this.txtSaveToExcel.Text, out msg);
                    // The exporter's message comes first, then a line with the time, display name
                    // and outcome.
                    rtxtExpMsg.Text = string.Format("{0}\r\n{1} 导出{2}{3}!", msg, System.DateTime.Now.ToString("yyMMdd HH:mm:ss"), displayName, (bResult ? "成功" : "失败"));
                } else { MessageBox.Show("请选择要导出的表."); }
            } else { MessageBox.Show("excel文件路径无效."); }
        }


        #region 从Excel中导入
        private void btnSelectOpenFile_Click(object sender, EventArgs e) {
            var dlg = new OpenFileDialog {
                InitialDirectory = Directory.GetCurrentDirectory(),
                Filter = "Excel文件(*.xls;*.xlsx;*.csv)|*.xls;*.xlsx;*.csv"
            };
            if (dlg.ShowDialog() == DialogResult.OK) { this.txtOpenExcel.Text = dlg.FileName;
                // An unreadable file leaves the chosen path in the box and reports the error in
                // the import message area.
                try { this.LoadSheetNames(txtOpenExcel.Text); } catch (Exception ex) { this.rtxtImpMsg.Text = ex.Message; }
            }
        }

        private void LoadSheetNames(string path) { 
            this.cmbSheetName.Items.Clear();
            var sheetNames = DataTranLib.Importer.GetSheetNames(path);
            sheetNames.ForEach(s => { this.cmbSheetName.Items.Add(s); });
            // Preselecting the first sheet lets an import run without touching this picker.
            this.cmbSheetName.SelectedIndex = sheetNames.Count > 0 ? 0 : -1;
        }

        private void btnImport_Click(object sender, EventArgs e) {
            var path = this.txtOpenExcel.Text.Trim();
            if (!string.IsNullOrEmpty(path) && File.Exists(path)) {
                if (this.cmbImpTable.SelectedIndex >= 0) {
                    var importer = new DataTranLib.Importer(ConfigurationManager.ConnectionStrings["belnezo_centermonitoring"].ToString());
                    var sbError = new StringBuilder(1000);
                    var tableName = (this.cmbImpTable.SelectedItem as TableName).Code;
                    var sheetName = this.cmbSheetName.SelectedItem as string;
                    var inserted = importer.Import(tableName, path, sheetName, this.cbCleanTableData.Checked, this.cbAutoIncID.Checked, sbError);
                    // Errors the importer appended to sbError appear above the inserted-row count.
                    sbError.AppendLine(string.Format("{0} 成功导入了{1}行数据.", DateTime.Now.ToString("yyMMdd HH:mm:ss"), inserted));
                    this.rtxtImpMsg.Text = sbError.ToString();                    
                } else { MessageBox.Show("请选择要导入的表."); }
            } else { MessageBox.Show("excel文件路径无效."); }
        }


        #endregion

        public class TableName {
            public string Code { get; set; }
            public string Name { get; set; }
        }
    }

}
