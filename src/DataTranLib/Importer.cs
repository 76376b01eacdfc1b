/*
 * Loads rows from an Excel sheet into a MySQL table through the connection opened in the
 * constructor. Import can first empty the table, then reads the sheet without header handling and
 * treats the first row as the header. GetColumnNames matches that row against the config entry
 * "import.<TABLE>", which holds comma-separated "ExcelHeader=dbColumn" pairs. The result is a list
 * of database column names aligned by sheet column position. Each remaining row becomes one
 * parameterized INSERT. A failing row is recorded in msg and skipped.
 */
using MiniExcelLibs;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DataTranLib
{
    public class Importer
    {
        MySqlConnection conn;
        /// <summary>
        /// The connection stays open for the object's lifetime, and every later command reuses it;
        /// an open failure is only logged.
        /// </summary>
        public Importer(string connstr)
        {
            try
            {
                conn = new MySqlConnection(connstr);
                conn.Open();
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
            }
        }

        /// <summary>
        /// Static because no database connection is needed, so callers can list sheets before
        /// choosing one.
        /// </summary>
        public static List<string> GetSheetNames(string path)
        {
            return MiniExcel.GetSheetNames(path);
        }

        /// <summary>
        /// 返回导入条数
        /// </summary>
        public int Import(string table, string path, string sheetName, bool cleanTable, bool ignoreID, StringBuilder msg)
        {
            // If the delete fails, the error goes into msg and the import still runs.
            if (cleanTable)
            {
                TryCleanTableData(table, msg);
            }
            // useHeaderRow is false, so each row is a dictionary keyed by column letters ("A",
            // "B", …), and the header row arrives as ordinary data.
            IEnumerator<dynamic> rows = MiniExcel.Query(path, false, sheetName).GetEnumerator();
            if(rows.MoveNext())
            {
                // The table name is upper-cased, so the config key is import.TABLE and the inserts
                // target the upper-cased name.
                List<string> columns = GetColumnNames(table.ToUpper(), ignoreID, rows.Current);
                return Import(table.ToUpper(), rows, columns, ignoreID, msg);
            }
            // -1 means the sheet had no rows at all, unlike 0, which means a header was found but
            // no data row was inserted.
            return -1;
        }

        /// <summary>
        /// 返回需要导入的字段名，如果该列没有名称则设为空字符串
        /// </summary>
        /// <param name="firstRow">excel第一行作为表头行</param>
        /// <returns>返回的列表的索引值与表头行索引值对应，值为表字段名</returns>
        List<string> GetColumnNames(string table, bool ignoreId, IDictionary<string,object> firstRow)
        {
            List<string> columns = new List<string>();
            Dictionary<string, string> maps = new Dictionary<string, string>(); //表头字段名到数据库表字段名的映射
            // Example: "Name = name, No=id, x" with ignoreId true maps Name→name, drops No because
            // it targets ID, and skips "x" because it has no '='. A later pair with the same
            // header overwrites an earlier one. A missing config key throws to the caller.
            DllConfig.AppSettings[$"import.{table}"].Value.Split(',').ToList().ForEach(s =>
            {
                if(s.Contains('='))
                {
                    string excelColumnName = s.Split('=')[0].TrimStart().TrimEnd();
                    string dbColumnName = s.Split('=')[1].TrimStart().TrimEnd();
                    if ((ignoreId && dbColumnName.ToUpper() != "ID") || !ignoreId)
                    {
                        maps[excelColumnName] = dbColumnName;
                    }
                }
            });
            //获取列名
            firstRow.Keys.ToList().ForEach(k =>
            {
                // The header cell is compared as an object, so only an exact, case-sensitive
                // string match hits. Unmatched cells add "" to keep positions aligned, e.g. header
                // {A:"Name", B:"Note"} gives ["name", ""].
                bool contains = maps.Keys.Contains(firstRow[k]);
                columns.Add(contains ? maps[firstRow[k].ToString()] : "");
            });
            return columns;
        }

        /// <summary>
        /// 返回实际导入的条数
        /// </summary>
        int Import(string table, IEnumerator<dynamic> rows, List<string> columns, bool ignoreID, StringBuilder msg)
        {
            // Each row has its own try, so one bad row does not stop the rest, and only rows that
            // did not throw are counted.
            int affectedCount = 0;
            while (rows.MoveNext())
            {
                try
                {
                    affectedCount += Import(table, columns, rows.Current, ignoreID) ? 1 : 0;
                }
                catch (Exception ex)
                {
                    msg.AppendLine(ex.Message);
                }
            }
            return affectedCount;
        }

        /// <summary>
        /// 插入一行数据，timestamp类型必须要有值
        /// </summary>
        bool Import(string table, List<string> columns, IDictionary<string, object> row, bool ignoreID)
        {
            //准备sql
            MySqlCommand cmd = new MySqlCommand("", conn);
            string cs = "";
            string vs = "";
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i] != "")  //为""的对应的是多余列
                {
                    // ID columns are filtered out again here when ignoreID is set.
                    if((ignoreID && columns[i].ToUpper() != "ID")  || !ignoreID)
                    {
                        cs += (cs == "" ? "" : ",") + $"`{columns[i]}`";
                        // The i-th value of the row is assumed to sit in the same sheet column as
                        // the i-th header key.
                        object v = row.Values.ToArray()[i];
                        // Names use the sheet column index, so skipped columns leave gaps (@p0,
                        // @p2) while names stay unique.
                        string name = $"@p{i}";
                        // Empty cells become DBNull and are inserted as SQL NULL.
                        cmd.Parameters.AddWithValue(name, v ?? DBNull.Value);
                        vs += (vs == "" ? "" : ",") + name;
                    }
                }
            }
            // Backticks in the table name are doubled so it stays one quoted identifier.
            cmd.CommandText = $"insert into `{table.Replace("`", "``")}`({cs}) values({vs})";
            return cmd.ExecuteNonQuery() >= 0;
        }

        bool TryCleanTableData(string table, StringBuilder msg)
        {
            try
            {
                // Only rows with id >= 0 are deleted, so rows with a negative or NULL id remain; a
                // table without an id column makes this fail into msg.
                return new MySqlCommand($"delete from `{table.Replace("`", "``")}` where id>=0", conn).ExecuteNonQuery() >= 0;
            }
            catch(Exception ex)
            {
                msg.AppendLine( ex.Message );
                return false;
            }          
        }
    }
}
