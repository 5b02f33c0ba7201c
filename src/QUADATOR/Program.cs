/*
 * Entry point: starts the WinForms message loop with the Main form, but only when
 * ProcessChecker.IsOnlyProcess accepts the caption string; otherwise Main returns and no window
 * opens.
 */
using System;
using System.Windows.Forms;


namespace QUADATOR
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string str_FormCaption = "Program Window Text";

            if (ProcessChecker.IsOnlyProcess(str_FormCaption))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Main());
            }
       }
    }
}
