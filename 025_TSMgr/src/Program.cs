using System;
using System.Windows.Forms;

namespace TSMgr
{
    internal static class Program
    {
        /// <summary>
        /// 托盘服务器管理程序入口：主窗体加载后即隐藏到托盘。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TSMgr());
        }
    }
}
