/*
 * Tracks the day's editing time and runs timed auto-saves. dayTimeCont loads the running seconds
 * from settings, restarting them on a new day, or saves them back. A 10-second timer adds to those
 * seconds and calls autoSave by elapsed minutes or change count. autoSave writes a rotating
 * numbered copy beside the document, and timeUp reports when a trial copy passes 120 minutes in a
 * day.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Voice
{
    class Auto
    {
        private static string autofn = "";
        public static Timer asvTimer;
        /// <summary>
        /// Counts timer ticks since asvTimerSet, so each step is 10 seconds.
        /// </summary>
        public static int asTime;
        /// <summary>
        /// Change count compared with G.aschr; it is cleared below only when a save is due.
        /// </summary>
        public static int asChg;
        public static void dayTimeCont(int mode)
        {
            switch (mode)
            {
                case 0: //復帰時

                    // Drops any part-minute before restoring, so with whole-number division 125
                    // seconds becomes 120.
                    G.dSec = Properties.Settings.Default.dSec / 60 * 60;
                    G.dDay = Properties.Settings.Default.dDay;
                    G.dDayS = Properties.Settings.Default.dDayS;
                    G.dDayC = Properties.Settings.Default.dDayC;

                    int dd = DateTime.Now.Day;
                    C.l("本" + dd.ToString() + "日 累積秒他：" + G.dSec.ToString() + " " + G.dDay.ToString() + " " + G.dDayS.ToString() + " " + G.dDayC.ToString());
                    // Only the day of the month is compared; when it differs, the count restarts
                    // at zero.
                    if (G.dDay != dd)
                    {
                        C.l(G.dDay.ToString() + " → " + dd.ToString() + " ------------");
                        G.dSec = 0;
                        C.l("G.dSec " + (G.dSec / 60).ToString());
                        G.dDay = dd;
                    }
                    break;

                case 1: //保存時

                    Properties.Settings.Default.dSec = G.dSec;
                    Properties.Settings.Default.dDay = G.dDay;
                    Properties.Settings.Default.dDayS = G.dDayS;
                    Properties.Settings.Default.dDayC = G.dDayC;
                    Properties.Settings.Default.Save();
                    break;

                case 2: //文書切替時
                    break;
            }
        }

        public static void asvTimerSet()
        {
            asvTimer = new Timer();
            // Each tick is 10 seconds, matching the 10 added to G.dSec and the
            // six-ticks-per-minute check below.
            asvTimer.Interval = 10 * 1000;
            asvTimer.Tick += new EventHandler(asvTimeUp);
            asTime = 0;
            asChg = 0;

        }

        static void asvTimeUp(object sender, EventArgs e)
        {
            asTime++;
            G.dSec += 10;
            G.mf.statDsp("*");
            //自動保存条件確認性化
            bool asminMet = false;
            if (G.asminCk)
            {
                // asmin minutes equal asmin*6 ticks; for example, asmin 5 fires on every 30th
                // tick.
                if ((asTime % (G.asmin * 6)) == 0)
                {
                    asminMet = true;
                }
            }

            bool aschrMet = false;
            if (G.aschrCk)
            {
                if (asChg >= G.aschr)
                {
                    aschrMet = true;
                    // The change count is cleared only when a save follows; in both-required mode it
                    // is kept until the time condition holds on the same tick.
                    if (G.asmuch == false || asminMet) asChg = 0;
                }
            }

            // When G.asmuch is false, either condition triggers a save; when true, both must hold
            // on the same tick.
            if ((G.asmuch == false && ((asminMet | aschrMet) == true)) || (G.asmuch == true && ((asminMet & aschrMet) == true)))
            {
                if (autoSave(null))
                    G.mf.statDsp("自動保存実行:" + autofn);
            }
        }

        //自動保存：＊.txt
        public static bool autoSave(StringBuilder rmsg)
        {
            // A folder part shorter than three characters is treated as no saved location, so
            // nothing is written.
            if (Mfm.getFnames(0, G.fn).Length < 3)
            {
                MSB.Show(G.fn + "\n\n" + "この文書名には保存先のフォルダ指定が在りません。" + "\n" + "名前を付けて保存を行なってください。"
                    , "自動保存実行確認", 5000);
                return false;
            }
            //決めは最終保存ファイルに隣接した連番＊＊
            const string A1 = "自動保存";
            int nn = A1.Length;
            DirectoryInfo dd = new DirectoryInfo(Mfm.getFnames(0, G.fn));
            string ff10 = Mfm.getFnames(1, G.fn);
            // Matches earlier copies named with the prefix, any text, then an underscore and the
            // document's file name.
            FileInfo[] files = dd.GetFiles(A1 + "*_" + ff10);
            int len = files.Length;

            DateTime dt1 = new DateTime(0);
            int kk = 0;
            for (int i = 0; i < len; i++)
            {
                // Keeps the number from the most recently written copy; if its two digits fail to
                // parse, the previous number stays.
                if (files[i].LastWriteTime > dt1)
                {
                    string ss = files[i].Name;
                    string ss2 = ss.Substring(nn, 2);
                    try
                    {
                        kk = int.Parse(ss2);
                    }
                    catch { }
                    dt1 = files[i].LastWriteTime;
                }
            }
            // Numbers wrap at G.asrec: with asrec 5, a newest copy 03 gives 04 and 05 gives 01; no
            // copies gives 01.
            if (kk >= G.asrec) kk = 0;
            //数値含めて＊.txt

            string ff2 = string.Format("{0}{1:00}_{2}", A1, (kk + 1), ff10);
            bool rvl = Mfm.ExWrite(2, Mfm.getFnames(0, G.fn) + ff2, null, G.ec_f);
            // Recorded even when the write fails; the tick handler shows it only after a
            // successful save.
            autofn = ff2;
            if (rvl == true && rmsg != null) rmsg.Append(ff2);
            return rvl;
        }

        //１日使用時間制限下確認　試用のみ
        public static bool timeUp()
        {
            bool rvl = false;
            if (G.free == false)
                if (G.dSec / 60 >= 120)                      //試用：２時間制限
                {
                    string Emsg = "試用中の1日時間制限 " + 120.ToString() + " 分を越えましたので、これ以上の編集は出来ません。" + "\n\n午前0時を過ぎた翌日から再度ご使用頂けます。" + "\n\nIDのご購入で、本機能制限を始め、全ての機能制限は解除されます。";
                    new Limit(new string[]{"使用時間制限",Emsg}).ShowDialog(); //TimeUp
                    rvl = true;
                }
            return rvl;

        }

    }          //class
}
