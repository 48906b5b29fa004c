/*
 * Starts the application: an optional first argument sets the thread's culture, system time zones
 * are loaded into a shared field, and the MDI parent window runs.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using static WorldAnalogClock.SelectWordClockForm;

namespace WorldAnalogClock
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only the first argument is read; an unknown culture name shows a warning and startup
            // continues with the default culture.
            if (args.Length > 0)
            {
                // コマンド引数あり
                try
                {
                    CultureInfo cultureInfo = new CultureInfo(args[0]);         // カルチャ情報取得
                    Thread.CurrentThread.CurrentCulture = cultureInfo;          // カレントのカルチャを変更
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;        // カレントのUIカルチャを変更
                }
                catch (CultureNotFoundException)
                {
                    // CultureInfoを生成できないときの処理
                    MessageBox.Show(string.Format(WorldAnalogClock.Properties.Resources.LanguageParameterErr, args[0]), WorldAnalogClock.Properties.Resources.MsgTitleError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Zoneinfo comes through the static import of SelectWordClockForm and is filled before
            // any window opens.
            Zoneinfo = System.TimeZoneInfo.GetSystemTimeZones();                    // TimeZone情報

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MDIParent1());
        }
    }
}
