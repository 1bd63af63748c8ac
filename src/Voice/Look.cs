using System.Drawing;
using System.Windows.Forms;

namespace Voice {
	// スクロールバー上の文書のぞき窓
	public class Look : Form {
		public static bool lookBsy = false;
		private static Look me;
		private string tx = "";

		public Look() {
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			Text = "";
			BackColor = Color.Ivory;
			DoubleBuffered = true;
			me = this;
		}

		// 表示行 line から６行程を表示する
		public static void l( int line ) {
			if( me != null && line >= 0 && line < G.lpmx ) {
				int s = G.lp[line];
				int e = line + 6 < G.lpmx ? G.lp[line + 6] : G.tbf.Length;
				me.tx = G.tbf.ToString( s, e - s ).Replace( "\x1a", "" );
				me.Invalidate();
			}
			lookBsy = false;
		}

		protected override void OnPaint( PaintEventArgs e ) {
			using( var br = new SolidBrush( G.col ) ) {
				e.Graphics.DrawString( tx, G.tgfnt, br, ClientRectangle, G.ved ? G.sf : G.sfh );
			}
		}
	}
}
