/*
 * Borderless preview window. Look.l copies up to six display lines of G.tbf, starting at a given
 * line, with CR, LF and the \x1a mark removed, into the most recently created Look. OnPaint then
 * draws them one character at a time, in columns from the right when G.ved is set and in rows from
 * the top otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Voice {
	// スクロールバー上の文書のぞき窓
	public class Look : Form {
		public static bool lookBsy = false;
		private static Look me;
		private string[] tx = new string[0];

		public Look() {
			FormBorderStyle = FormBorderStyle.None;
			BackColor = Color.Ivory;
			DoubleBuffered = true;
			me = this;
		}

		// 表示行 line から６行程を表示する
		public static void l( int line ) {
			if( me != null && line >= 0 && line < G.lpmx ) {
				int n = Math.Min( 6, G.lpmx - line );
				me.tx = new string[n];
				for( int i = 0; i < n; i++ ) {
					int s = G.lp[line + i];
					int e = line + i + 1 < G.lpmx ? G.lp[line + i + 1] : G.tbf.Length;
					me.tx[i] = G.tbf.ToString( s, e - s ).Replace( "\r", "" ).Replace( "\n", "" ).Replace( "\x1a", "" );
				}
				me.Invalidate();
			}
			// lookBsy is cleared even when no window exists or the line is out of range.
			lookBsy = false;
		}

		protected override void OnPaint( PaintEventArgs e ) {
			// 縦書きは右の列から一文字ずつ、横書きは上の行から
			float w = Mfm.tagSz.X + 4, h = Mfm.tagSz.Y + 8;
			using( var br = new SolidBrush( G.col ) ) {
				for( int i = 0; i < tx.Length; i++ ) {
					for( int j = 0; j < tx[i].Length; j++ ) {
						float x = G.ved ? ClientSize.Width - ( i + 1 ) * w : j * w;
						float y = G.ved ? j * h : i * h;
						e.Graphics.DrawString( tx[i][j].ToString(), G.tgfnt, br, x, y );
					}
				}
			}
		}
	}
}
