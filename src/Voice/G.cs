/*
 * Program-wide state held in static fields that every form reads and writes: the document text,
 * its display-line tables, the cursor and mark, the active layout's options, and trial, auto-save
 * and voice values. tbf always ends with the \x1a mark, so an empty document has length 1, which
 * matches tsz's starting value; Und.apply changes tbf and then sets tsz and udf.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

namespace Voice {
	// 全体共通値
	static class G {
		public static Mfm mf;
		public static string apPath = "";
		public static string path = "";
		public static string fn = "";
		public static char[] id;
		public static bool free = false;
		public static int frm;
		public static bool selBx;

		// 文書
		public static StringBuilder tbf = new StringBuilder( "\x1a" );
		public static int tsz = 1;
		/// <summary>
		/// bp is the cursor's index in tbf; cl is the first display line on screen, which Jmp.find
		/// changes only when the found line lies outside cl to cl+line-1.
		/// </summary>
		public static int bp, cl, row;
		public static bool udf, newf, rbf, ntUdf;
		public static int ntCnt;
		public static int ec_f = 1, ec_s, nec_s = 1;
		/// <summary>
		/// The tests expect shift_jis as 1, utf-8 as 2, utf-16 as 3 and UTF-16BE as 4, in both ec_f
		/// and the save settings.
		/// </summary>
		public static readonly string[] enc = { "", "shift_jis", "utf-8", "utf-16", "utf-16BE" };	// 0:自動
		public static readonly string rb = "《》";	// ルビ括弧

		// 表示位置
		public static int[] lp = new int[1000000];	// 表示行始め文字位置
		public static int[] tlp = new int[1000000];
		public static int[] rw = new int[1000000];	// 段(改行)始め表示行
		public static int lpmx, rwmx;
		public static Point cp, dp, scr, spn, ofs, scrW, mrg;
		public static Rectangle cliRect, MfmRect;
		public static Graphics grf;
		public static bool cur;
		public static bool mpf;
		/// <summary>
		/// mps and mpe are inclusive indices of the marked text and are meaningful only while mpf
		/// is true.
		/// </summary>
		public static int mps, mpe;

		// IME
		public static StringBuilder imebf = new StringBuilder();
		public static StringBuilder imeatr = new StringBuilder();
		public static int imesp;
		public static bool imeExec;

		// 書式
		public static bool ved, fntv, tgfntv;
		public static int line, clm, gdw, grid, ruby, crCyc, back, dan;
		public static bool fszF, lineF, clmF, TsbF, StbF, crlF, curLn;
		public static Font font, tgfnt;
		public static float fsz;
		public static Color col, tcol, gcol, ccol, mcol, imecol, imebk, bcol;
		public static string tilefn, stchfn;
		public static PaperSize psz;
		public static bool plnd;
		public static Margins pmrg;
		public static StringFormat sf = new StringFormat( StringFormatFlags.DirectionVertical );
		public static StringFormat sfh = new StringFormat();
		public static SolidBrush drBr, drBrt;
		public static int rsF, rsC, rsS;
		public static int[] rsN = new int[16];
		public static string[] rsT = new string[16];
		public static int[][] rsV = new int[16][];

		// 自動保存・使用時間
		public static int aschr, asmin, asrec;
		public static bool aschrCk, asminCk, asmuch;
		public static int dSec, dDay, dDayS, dDayC;

		// 音声入力
		public static int rcgEng;	// 0:Windows 1:Google
		public static int wrCnt;
	}
}
