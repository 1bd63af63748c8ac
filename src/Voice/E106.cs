/*
 * Serializable settings record: every per-layout option is an array with one slot per layout,
 * eight in all, and a few fields are shared by all layouts. The constructor fills each slot so
 * that a record created on first start is complete.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Voice {
	// 環境設定ファイル GsKai.env の内容　書式1～8
	[Serializable]
	public class E106 {
		/// <summary>
		/// Number of layouts; every per-layout array is indexed 0 to 7.
		/// </summary>
		const int N = 8;
		public string[] formnm = new string[N];
		public Rectangle[] MfmRect = new Rectangle[N];
		public bool[] ved = new bool[N], fntv = new bool[N], tgfntv = new bool[N];
		public int[] line = new int[N], clm = new int[N], gdw = new int[N];
		public Point[] mrg = new Point[N];
		public Font[] font = new Font[N], tgfnt = new Font[N];
		public int[] grid = new int[N], ruby = new int[N], crCyc = new int[N], back = new int[N], dan = new int[N];
		public bool[] fszF = new bool[N], lineF = new bool[N], clmF = new bool[N], TsbF = new bool[N], StbF = new bool[N], crlF = new bool[N], curLn = new bool[N];
		public Color[] col = new Color[N], tcol = new Color[N], gcol = new Color[N], ccol = new Color[N], mcol = new Color[N], imecol = new Color[N], imebk = new Color[N], bcol = new Color[N];
		public string[] tilefn = new string[N], stchfn = new string[N];
		public PaperSize[] psz = new PaperSize[N];
		public bool[] plnd = new bool[N];
		public Margins[] pmrg = new Margins[N];
		public int[] rsF = new int[N], rsC = new int[N], rsS = new int[N];
		/// <summary>
		/// Jagged arrays: the constructor gives each layout its own 16-entry arrays, and each rsV
		/// entry is an array of 3 ints.
		/// </summary>
		public int[][] rsN = new int[N][];
		public string[][] rsT = new string[N][];
		public int[][][] rsV = new int[N][][];

		// 全書式共通
		public char[] id;
		public string fn = "";
		public int row, frm;
		public int aschr = 500, asmin = 10, asrec = 3;
		public bool aschrCk, asminCk, asmuch;
		public int ec_s = 0, nec_s = 1;

		// 初回起動時の値は環境設定画面の初期値
		public E106() {
			// Fields this loop does not set keep C# defaults: tgfntv, fszF, lineF, clmF, TsbF,
			// curLn and plnd are false; ruby, back, dan, rsF and rsS are 0; psz is null.
			for( int f = 0; f < N; f++ ) {
				formnm[f] = "書式" + ( f + 1 ).ToString();
				MfmRect[f] = new Rectangle( 40, 20, 900, 680 );
				ved[f] = fntv[f] = true;
				line[f] = 12;
				clm[f] = 14;
				gdw[f] = 40;
				mrg[f] = new Point( 10, 10 );
				// The last two arguments set the GDI character set and request the vertical
				// variant of the font.
				font[f] = new Font( "IPAMincho", 16f, FontStyle.Regular, GraphicsUnit.Point, 128, true );
				tgfnt[f] = new Font( "IPAGothic", 10f );
				grid[f] = 3;
				crCyc[f] = 3;
				StbF[f] = crlF[f] = true;
				col[f] = Color.Black;
				tcol[f] = Color.DarkBlue;
				gcol[f] = Color.LightGreen;
				ccol[f] = Color.Red;
				mcol[f] = Color.Orange;
				imecol[f] = Color.Blue;
				imebk[f] = Color.LightYellow;
				bcol[f] = Color.White;
				tilefn[f] = stchfn[f] = "";
				// Printing margins are in hundredths of an inch, so 100 is one inch on each side.
				pmrg[f] = new Margins( 100, 100, 100, 100 );
				rsC[f] = 10;
				rsN[f] = new int[16];
				rsT[f] = new string[16];
				rsV[f] = new int[16][];
				for( int i = 0; i < 16; i++ ) {
					rsV[f][i] = new int[3];
				}
			}
		}
	}
}
