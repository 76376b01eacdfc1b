/*
 * Exports the result of a configured SQL query to an Excel workbook. Export matches the table key
 * case-insensitively and picks one of five private methods. Each of these reads its SQL from the
 * config key "Export.<KEY>" and passes it, with a fixed sheet name, to ExportQuery. ExportQuery
 * opens the shared connection, streams the reader into MiniExcel, replaces any existing file and
 * closes the connection. Failures inside ExportQuery are logged and come back as false, with the
 * exception text in msg.
 */
using System;
using MiniExcelLibs;
using MySql.Data.MySqlClient;
using System.IO;
using System.Collections.Generic;

namespace DataTranLib
{
    public class Exporter
    {
        MySqlConnection conn;
        /// <summary>
        /// The connection is only constructed here, not opened, and a failure is only logged.
        /// </summary>
        public Exporter(string connstr)
        {
            try
            {
                conn = new MySqlConnection(connstr);
            }
            catch(Exception ex)
            {
                Log.Error(this, ex);
            }
        }

        /// <summary>
        /// An unknown key returns false with msg left empty, so callers cannot tell it apart from
        /// an export that failed without a message.
        /// </summary>
        public bool Export(string table, string path, out string msg)
        {
            msg = "";
            switch(table.ToUpper())
            {
                case "JCSBB":
                    return Export_JCSBB(path, out msg);
                case "JKSBB":
                    return Export_JKSBB(path, out msg);
                case "DKSBB":
                    return Export_DKSBB(path, out msg);
                case "WHB_SB":
                    return Export_WHB_SB(path, out msg);
                case "BJTJB":
                    return Export_BJTJB(path, out msg);
            }
            return false;
        }

        /// <summary>
        /// The connection is opened and closed within each call, so one Exporter can run several
        /// exports one after another.
        /// </summary>
        bool ExportQuery(string sql, string sheetName, string path, out string msg)
        {
            msg = "";
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader mdr = cmd.ExecuteReader();
                Dictionary<string, object> sheets = new Dictionary<string, object>();
                // The dictionary key becomes the sheet name, and the reader's rows become the
                // sheet's rows.
                sheets.Add(sheetName, mdr);
                // Any earlier file at the path is removed first, so the new workbook is written
                // from scratch.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                // The printHeader argument is true, so the query's column names form the first
                // row.
                MiniExcel.SaveAs(path, sheets, true);
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Log.Error(this, ex);
                conn.Close();
                return false;
            }
        }

        bool Export_JCSBB(string path, out string msg)
        {
            // A missing key makes the indexer return null, so .Value throws here, before
            // ExportQuery's try.
            string sql = DllConfig.AppSettings["Export.JCSBB"].Value;
            return ExportQuery(sql, "监测设备表", path, out msg);
        }

        bool Export_JKSBB(string path, out string msg)
        {
            string sql = DllConfig.AppSettings["Export.JKSBB"].Value;
            return ExportQuery(sql, "监控设备表", path, out msg);
        }

        bool Export_DKSBB(string path, out string msg)
        {
            string sql = DllConfig.AppSettings["Export.DKSBB"].Value;
            return ExportQuery(sql, "灯控设备表", path, out msg);
        }

        bool Export_WHB_SB(string path, out string msg)
        {
            string sql = DllConfig.AppSettings["Export.WHB_SB"].Value;
            return ExportQuery(sql, "维护表_设备", path, out msg);
        }

        bool Export_BJTJB(string path, out string msg)
        {
            string sql = DllConfig.AppSettings["Export.BJTJB"].Value;
            return ExportQuery(sql, "报警条件表", path, out msg);
        }
    }
}
