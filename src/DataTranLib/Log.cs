/*
 * Writes timestamped log lines to the console and to 日志.txt, a relative path resolved against the
 * working directory. Error, Warning and Info all go through PrintLine, which builds a line of the
 * form "time level sender: message". Append then creates the file if needed, appends the line and
 * checks the size. Past 512000 bytes the log is moved to a single backup file, replacing the
 * previous backup, and a new empty log is started.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DataTranLib
{
    public class Log
    {
        static readonly string path = "日志.txt";

        enum Level
        {
            None,
            Error,
            Warning,
            Info
        }

        public static void Error(object sender, string msg)
        {
            PrintLine(Level.Error, sender, msg);
        }

        public static void Error(object sender, Exception ex)
        {
            PrintLine(Level.Error, sender, ex.Message);
        }

        public static void Warning(object sender, string msg)
        {
            PrintLine(Level.Warning, sender, msg);
        }

        public static void Info(object sender, string msg)
        {
            PrintLine(Level.Info, sender, msg);
        }

        static void PrintLine(Level level, object sender, string msg)
        {
            // Two-digit year, then time with milliseconds.
            string time = DateTime.Now.ToString("yyMMdd HH:mm:ss.fff");
            // Each dotted name segment of two or more characters shrinks to its first letter, e.g.
            // "DataTranLib.Importer" becomes "D.Importer".
            Regex reg = new Regex(@"\b([_a-zA-Z])\w+\.");
            string senderInfo = reg.Replace( sender?.ToString() ?? "", "$1.");
            char levelInfo;
            switch (level)
            {
                // Any level not listed below, including None, is printed as 'I'.
                default:
                case Level.Info:
                    levelInfo = 'I';
                    break;
                case Level.Error:
                    levelInfo = 'E';
                    break;
                case Level.Warning:
                    levelInfo = 'W';
                    break;
            }
            // The text already ends with \r\n, so the console shows a blank line after each entry,
            // while the file gets one line break per entry.
            Console.WriteLine($"{time} {levelInfo} {senderInfo}: {msg}\r\n");
            Append($"{time} {levelInfo} {senderInfo}: {msg}\r\n");
        }

        static void Append(string msg)
        {
            if (!File.Exists(path))
            {
                File.Create(path).Close();
            }
            SafeWriteAsync(msg);
            BackupAndDeleteWhenOversize(512000); //500k
        }

        static void SafeWriteAsync(string msg)
        {
            // FileShare.ReadWrite lets other readers and writers keep the file open while this
            // append runs.
            using (FileStream fs = File.Open(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteAsync(msg);
                    sw.Close();
                    fs.Close();
                }
            }
        }

        static void BackupAndDeleteWhenOversize(int size)
        {
            FileInfo fi = new FileInfo(path);
            // The size is checked after writing, so the file can pass the limit by one entry
            // before it is rotated.
            if (fi.Length > size)
            {
                // Only one backup is kept; deleting it first lets File.Move succeed, since Move
                // will not overwrite.
                string backupPath = path.Replace("日志.txt", "日志.~txt");
                File.Delete(backupPath);
                File.Move(path, backupPath);
                File.Create(path).Close();
            }
        }
    }
}
