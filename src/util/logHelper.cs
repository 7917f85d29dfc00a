/*
 * Appends one level-tagged, timestamped line per call to a daily log file under the application's
 * startup folder. Each call creates the folder and file if needed, writes, and closes the file
 * again, so no handle is kept between calls. IO exceptions are not caught and reach the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace examPrint.util
{
    public class logHelper
    {
        #region 变量：日志种类
        /// <summary>
        /// 【变量】
        /// 日志种类：信息
        /// </summary>
        public const string LOG_LEVEL_INFO = "[info]";
        /// <summary>
        /// 【变量】
        /// 日志种类：线程执行警告
        /// </summary>
        public const string LOG_LEVEL_WARNING = "[warning]";
        /// <summary>
        /// 【变量】
        /// 日志种类：线程执行错误
        /// </summary>
        public const string LOG_LEVEL_ERROR = "[error]";
        #endregion
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="level">日志级别</param>
        /// <param name="text">文本</param>
        public static void info(string level, string text)
        {
            
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // Month and day aren't zero-padded, so month 3, day 7 yields a name ending
                // -3-7.log.
                string pathLogTxt = Application.StartupPath+"/log/"+"log_"+DateTime.Now.Year.ToString()+"-"+DateTime.Now.Month.ToString()+"-"+DateTime.Now.Day.ToString()+".log";
                DirectoryInfo oParentDirectoryInfo = Directory.GetParent(pathLogTxt);
                if (!oParentDirectoryInfo.Exists)
                {
                    oParentDirectoryInfo.Create();
                }
                oParentDirectoryInfo = null;

                FileInfo FileInfoObj = new FileInfo(pathLogTxt);
                // The first write of a day creates the file; later calls open it in Append mode so
                // earlier lines are kept.
                if (!FileInfoObj.Exists)
                {
                    fs = FileInfoObj.Create();
                    sw = new StreamWriter(fs);
                }
                else
                {
                    fs = FileInfoObj.Open(FileMode.Append, FileAccess.Write);
                    sw = new StreamWriter(fs);
                }
                // No separator follows the level, so a line reads [info], then the current-culture
                // timestamp, a colon and the text.
                sw.WriteLine(level+DateTime.Now.ToString() + ":" + text);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
    }
}
