/*
 * Opens the main print window only after the two command-line arguments log in through
 * serverApiHelper; otherwise it shows a warning carrying the login message.
 */
using System;
using System.Windows.Forms;
using examPrint.util;

namespace examPrint
{
    static class Program
    {
        /// <summary>
        /// 启动：examPrint.exe 用户名 密码
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string msg = "用法：examPrint.exe 用户名 密码";
            // LoginServer runs only with exactly two arguments; otherwise msg keeps the usage
            // text, and LoginServer may replace it by ref.
            if (args.Length == 2 && serverApiHelper.LoginServer(args[0], args[1], ref msg))
            {
                Application.Run(new frmMainPrint());
            }
            else
            {
                MessageBox.Show(msg, "登录", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
