/*
 * Serializable holder of single values for one layout, using the names that E106 gives its
 * per-layout arrays; it has no dan, print or rs fields.
 */
using System;
using System.Drawing;

namespace Voice {
	// 旧版の環境設定ファイル(書式１つ)　新版の書式1へ引継ぐ
	[Serializable]
	public class Globals {
		public string fn;
		public Rectangle MfmRect;
		public bool ved, fntv, tgfntv;
		public int line, clm, gdw, grid, ruby, crCyc, back;
		public Point mrg;
		public Font font, tgfnt;
		public bool fszF, lineF, clmF, TsbF, StbF, crlF, curLn;
		public Color col, tcol, gcol, ccol, mcol, imecol, imebk, bcol;
		public string tilefn, stchfn;
	}
}
