/*
 * Tests the data-transfer tool against the MySQL database named in the app config. Each test
 * either drives the tool's window through controls looked up by name, or calls Exporter, Importer
 * and Log directly. It then checks the jcsbb rows, the workbook read back with MiniExcel, the
 * message boxes or 日志.txt. Every test instance has its own temp workbook path, and Dispose deletes
 * it along with the window if one was made. Tests truncate jcsbb and rewrite the log, which is why
 * parallel runs are disabled below.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DataTranLib;
using DataTranTool;
using MiniExcelLibs;
using MySql.Data.MySqlClient;
using Xunit;

// the tests share the database and 日志.txt
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataTranTests
{
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Read on every access; the stopped-database test reaches port 1 only if this string
        /// contains exactly "port=3306".
        /// </summary>
        static string ConnStr => ConfigurationManager.ConnectionStrings["belnezo_centermonitoring"].ToString();

        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own file name.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), $"datatran-{Guid.NewGuid():N}.xlsx");
        /// <summary>
        /// Stays null unless a test touches Form, so Dispose only closes a window that exists.
        /// </summary>
        MainForm form;

        /// <summary>the tool's window, shown on first use by a test of the window</summary>
        MainForm Form
        {
            get
            {
                if (form == null)
                {
                    form = new MainForm();
                    // Showing the window raises its Load event before any test reads its controls.
                    form.Show();
                }
                return form;
            }
        }

        public void Dispose()
        {
            form?.Dispose();
            // File.Delete does not throw when the file is absent, which is the case after the
            // failing-export test.
            File.Delete(path);
        }

        static void Sql(string sql)
        {
            using (var conn = new MySqlConnection(ConnStr))
            {
                conn.Open();
                // One command may carry several statements separated by semicolons, as the
                // truncate-then-insert setups do.
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>jcsbb's rows as "id sbbh sbmc azwz"</summary>
        static List<string> Rows()
        {
            var rows = new List<string>();
            using (var conn = new MySqlConnection(ConnStr))
            {
                conn.Open();
                // Ordered by id so the list compares as a stable sequence; a null column prints as
                // empty text, leaving a trailing space.
                var reader = new MySqlCommand("select id, sbbh, sbmc, azwz from jcsbb order by id", conn).ExecuteReader();
                while (reader.Read())
                {
                    rows.Add($"{reader[0]} {reader[1]} {reader[2]} {reader[3]}");
                }
            }
            return rows;
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested containers too; Single throws if the name matches no control or more
            // than one.
            return (T)Form.Controls.Find(name, true).Single();
        }

        void SelectTable(string comboName, string code)
        {
            var combo = Find<ComboBox>(comboName);
            // Throws if the combo has no entry with that code.
            combo.SelectedItem = combo.Items.Cast<MainForm.TableName>().Single(t => t.Code == code);
        }

        void LoadSheetNames(string workbook)
        {
            // Invokes the window's non-public instance method by name, so renaming that method
            // makes GetMethod return null here.
            typeof(MainForm).GetMethod("LoadSheetNames", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { workbook });
        }

        void SaveWorkbook(params object[] rows)
        {
            // The second sheet makes the workbook list two sheet names; only the first holds jcsbb
            // data.
            var sheets = new Dictionary<string, object> { ["监测设备表"] = rows, ["说明"] = new[] { new { 说明 = "" } } };
            MiniExcel.SaveAs(path, sheets);
        }

        static Dictionary<string, object> Row(int id, string sbbh)
        {
            // 备注 has no jcsbb column, and the import tests expect it to be left out.
            return new Dictionary<string, object> { ["ID"] = id, ["设备编号"] = sbbh, ["设备名称"] = "烟感", ["备注"] = "不导入", ["安装位置"] = "机房A" };
        }

        [Fact]
        public void Start_ListsTheConfiguredTablesInBothLists()
        {
            // Assert.Equal compares sequences, so the order of the tables matters too.
            var expected = new[] { "jcsbb=监测设备表", "jksbb=监控设备表", "dksbb=灯控设备表", "whb_sb=维护表_设备", "bjtjb=报警条件表" };
            foreach (var name in new[] { "cmbExpTable", "cmbImpTable" })
            {
                var tables = Find<ComboBox>(name).Items.Cast<MainForm.TableName>().Select(t => $"{t.Code}={t.Name}");
                Assert.Equal(expected, tables);
            }
        }

        [Fact]
        public void Export_WritesTheTableAsASheetWithItsHeaders()
        {
            Sql("truncate table jcsbb; insert into jcsbb values (1, 'JC-001', '温湿度传感器', '机房A'), (2, 'JC-002', '烟感', null)");
            Find<TextBox>("txtSaveToExcel").Text = path;
            SelectTable("cmbExpTable", "jcsbb");
            Find<Button>("btnExport").PerformClick();

            Assert.Contains("导出监测设备表成功", Find<RichTextBox>("rtxtExpMsg").Text);
            Assert.Equal(new[] { "监测设备表" }, MiniExcel.GetSheetNames(path));
            // Passing true makes the first row the header, so each row becomes a dictionary keyed
            // by column title.
            var rows = MiniExcel.Query(path, true).Cast<IDictionary<string, object>>()
                .Select(r => string.Join(" ", r.Select(c => $"{c.Key}:{c.Value}")));
            Assert.Equal(new[] { "ID:1 设备编号:JC-001 设备名称:温湿度传感器 安装位置:机房A", "ID:2 设备编号:JC-002 设备名称:烟感 安装位置:" }, rows);
        }

        [Fact]
        public void Export_FailsForAnUnknownTableOrAStoppedDatabase()
        {
            Assert.False(new Exporter(ConnStr).Export("nosuch", path, out string msg));
            // An unknown table fails before any file is written.
            Assert.False(File.Exists(path));

            // Deleted first so the log holds only this run's entry.
            File.Delete("日志.txt");
            Assert.False(new Exporter(ConnStr.Replace("port=3306", "port=1")).Export("jcsbb", path, out msg));
            Assert.Contains("Unable to connect", msg);
            Assert.Contains($"E D.Exporter: {msg}", File.ReadAllText("日志.txt"));
        }

        [Fact]
        public void Sheets_ListsTheSheetsOfTheWorkbook()
        {
            SaveWorkbook(Row(1, "JC-001"));
            LoadSheetNames(path);
            var sheets = Find<ComboBox>("cmbSheetName");
            Assert.Equal(new object[] { "监测设备表", "说明" }, sheets.Items.Cast<object>());
            // The first sheet is selected by default.
            Assert.Equal("监测设备表", sheets.SelectedItem);
        }

        [Fact]
        public void Import_InsertsTheMappedColumns_AfterCleaningOrWithServerNumbers()
        {
            Sql("truncate table jcsbb; insert into jcsbb values (1, 'JC-001', '旧', '旧')");
            SaveWorkbook(Row(5, "JC-005"), Row(6, "JC-006"));
            // Index 1 is the import page that holds the import controls.
            Find<TabControl>("tabControl1").SelectedIndex = 1;
            Find<TextBox>("txtOpenExcel").Text = path;
            LoadSheetNames(path);
            SelectTable("cmbImpTable", "jcsbb");
            var clean = Find<CheckBox>("cbCleanTableData");
            var autoId = Find<CheckBox>("cbAutoIncID");
            var import = Find<Button>("btnImport");
            var msg = Find<RichTextBox>("rtxtImpMsg");

            import.PerformClick();
            // Without cleaning or server numbers, row 1 stays and the sheet's IDs 5 and 6 are
            // inserted as given.
            Assert.Contains("成功导入了2行数据", msg.Text);
            Assert.Equal(new[] { "1 JC-001 旧 旧", "5 JC-005 烟感 机房A", "6 JC-006 烟感 机房A" }, Rows());

            clean.Checked = true;
            import.PerformClick();
            // Cleaning empties the table first, so the old row 1 is gone.
            Assert.Equal(new[] { "5 JC-005 烟感 机房A", "6 JC-006 烟感 机房A" }, Rows());

            clean.Checked = false;
            autoId.Checked = true;
            import.PerformClick();
            // With server numbers the sheet's ID is ignored, and the rows get 7 and 8, following
            // the highest id, 6.
            Assert.Equal(new[] { "5 JC-005 烟感 机房A", "6 JC-006 烟感 机房A", "7 JC-005 烟感 机房A", "8 JC-006 烟感 机房A" }, Rows());
        }

        [Fact]
        public void Import_ReportsARefusedRowAndInsertsTheOthers()
        {
            Sql("truncate table jcsbb; insert into jcsbb values (1, 'JC-001', '旧', '旧')");
            SaveWorkbook(Row(1, "JC-001"), Row(2, "JC-002"));
            var msg = new StringBuilder();

            // Row 1 hits the existing key; the count returned is the 1 row inserted, and the error
            // text goes into msg.
            Assert.Equal(1, new Importer(ConnStr).Import("jcsbb", path, "监测设备表", false, false, msg));
            Assert.Contains("Duplicate entry '1'", msg.ToString());
            Assert.Equal(new[] { "1 JC-001 旧 旧", "2 JC-002 烟感 机房A" }, Rows());
        }

        [Fact]
        public void Log_AppendsTimeLevelAndSender_AndMovesTheFileAwayPast500K()
        {
            File.Delete("日志.txt");
            Log.Warning(this, "磁盘将满");
            // Six digits, a time with milliseconds, the level letter, then the sender's type name
            // shortened to "D.JobTests".
            Assert.Matches(new Regex(@"^\d{6} \d\d:\d\d:\d\d\.\d{3} W D\.JobTests: 磁盘将满\r\n$"), File.ReadAllText("日志.txt"));

            // 512000 bytes is 500 × 1024, the 500K limit in the test name.
            File.WriteAllText("日志.txt", new string('x', 512000));
            Log.Info(this, "轮换");
            // The new entry is written first and then the whole file is moved to 日志.~txt, leaving
            // an empty 日志.txt.
            Assert.EndsWith("I D.JobTests: 轮换\r\n", File.ReadAllText("日志.~txt"));
            Assert.Equal(0, new FileInfo("日志.txt").Length);
        }
    }
}
