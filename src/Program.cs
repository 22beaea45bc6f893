/*
 * Starts the Windows Forms app and, when a first command-line argument is given, sets the UI
 * culture before the main form is created, so the form's lookups can use that language.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace RecordVoiceFromDevice
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length > 0)
                SetLanguage(args[0]);

            Application.Run(new RecordVoiceFromDeviceForm());
        }

        private static void SetLanguage(string language)
        {
            CultureInfo culture;

            // Only the exact, case-sensitive codes "en", "zh" and "ja" are honoured; any other
            // argument falls back to the current culture.
            if ("en" == language || "zh" == language || "ja" == language)
            {
                culture = CultureInfo.GetCultureInfo(language);
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            else
                culture = CultureInfo.CurrentCulture;
            // Japanese and Chinese cultures are collapsed to one culture each, so "zh" or a zh-TW
            // system culture both end on 0x7804; other cultures leave the UI culture as it was.
            switch (culture.LCID)
            {
                case 0x0411: //ja
                case 0x0011:
                    culture = CultureInfo.GetCultureInfo(0x0411);
                    Thread.CurrentThread.CurrentUICulture = culture;

                    break;

                case 0x0004: //zh-Hans
                case 0x0404: //zh-TW
                case 0x0804: //zh-CN
                case 0x0C04: //zh-HK
                case 0x1004: //zh-SG
                case 0x1404: //zh-MO
                case 0x7804: //zh
                case 0x7C04: //zh-Hant
                    culture = CultureInfo.GetCultureInfo(0x7804);
                    Thread.CurrentThread.CurrentUICulture = culture;

                    break;
            }
        }
    }
}
