/*
 * Find-and-replace window working directly on G.tbf. find marks the next match from the cursor
 * through G.mps/G.mpe and scrolls to it; replace changes the marked match only if it still equals
 * the search text, then finds again; replaceAll walks the text from the start. Every edit goes
 * through Und.tbfOp, so it can be undone and stops when that call refuses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Voice {
	// 検索･置換
	public class Jmp : Form {
		public TextBox fnd = new TextBox() { Width = 240 };
		public TextBox rpl = new TextBox() { Width = 240 };

		public Jmp() {
			Text = "検索･置換";
			Font = new Font( "Meiryo UI", 11F );
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			var tl = new TableLayoutPanel() { AutoSize = true, ColumnCount = 2 };
			tl.Controls.Add( new Label() { Text = "検索", AutoSize = true } );
			tl.Controls.Add( fnd );
			tl.Controls.Add( new Label() { Text = "置換", AutoSize = true } );
			tl.Controls.Add( rpl );
			var fp = new FlowLayoutPanel() { AutoSize = true };
			string[] ns = { "次を検索", "置 換", "全置換", "閉じる" };
			EventHandler[] hs = { ( s, e ) => find(), ( s, e ) => replace(), ( s, e ) => replaceAll(), ( s, e ) => Close() };
			for( int i = 0; i < ns.Length; i++ ) {
				var b = new Button() { Text = ns[i], AutoSize = true };
				b.Click += hs[i];
				fp.Controls.Add( b );
			}
			tl.Controls.Add( fp );
			tl.SetColumnSpan( fp, 2 );
			Controls.Add( tl );
		}

		// カーソル位置から次を検索してマーク
		public bool find() {
			string s = fnd.Text;
			if( s.Length < 1 ) {
				return false;
			}
			// When the cursor is on the start of the current mark, the search starts one place
			// further, so repeated finds move on instead of matching the same spot.
			int from = ( G.mpf && G.mps == G.bp ) ? G.bp + 1 : G.bp;
			// Ordinal comparison; the length check keeps IndexOf from being called with a start
			// past the end, which would throw.
			int p = from < G.tbf.Length ? G.tbf.ToString().IndexOf( s, from, StringComparison.Ordinal ) : -1;
			if( p < 0 ) {
				MSB.Show( "「" + s + "」は見つかりません。", "検索", 2000 );
				return false;
			}
			G.mps = p;
			// mpe is inclusive: a 3-character match at 10 marks 10 to 12.
			G.mpe = p + s.Length - 1;
			G.mpf = true;
			G.bp = p;
			int l = G.cl;
			// The first loop moves down while the next line starts at or before p, and the second
			// moves up while this line starts after p, ending with lp[l] <= p < lp[l+1].
			while( l + 1 < G.lpmx && G.lp[l + 1] <= p ) {	// 表示行を探す
				l++;
			}
			while( l > 0 && G.lp[l] > p ) {
				l--;
			}
			if( l < G.cl || l >= G.cl + G.line ) {
				G.cl = l;
			}
			Mfm.onDraw( 2 );
			G.mf.ExInvalid( false );
			return true;
		}

		// マーク中の語を置換して次を検索
		public void replace() {
			string s = fnd.Text;
			// The mark must still span exactly the search text, so an edit made after find cannot
			// cause other text to be replaced.
			if( G.mpf && s.Length > 0 && G.mpe - G.mps + 1 == s.Length && G.tbf.ToString( G.mps, s.Length ) == s ) {
				if( !Und.tbfOp( G.mps, s.Length, rpl.Text ) ) {
					return;
				}
				G.bp = G.mps + rpl.Text.Length;
				G.mpf = false;
				G.mf.ExInvalid( true );
			}
			find();
		}

		public void replaceAll() {
			string s = fnd.Text;
			int n = 0;
			int p = 0;
			while( s.Length > 0 && ( p = G.tbf.ToString().IndexOf( s, p, StringComparison.Ordinal ) ) > -1 ) {
				if( !Und.tbfOp( p, s.Length, rpl.Text ) ) {
					break;
				}
				// The search goes on after the inserted text, so a replacement that contains the
				// search text (a to aa) is not matched again.
				p += rpl.Text.Length;
				n++;
			}
			if( n < 1 ) {
				MSB.Show( "「" + s + "」は見つかりません。", "全置換", 2000 );
				return;
			}
			G.mpf = false;
			G.mf.ExInvalid( true );
			MSB.Show( n.ToString() + " 箇所を置換しました。", "全置換", 2000 );
		}

		protected override void OnFormClosed( FormClosedEventArgs e ) {
			Mfm.jmpDb = null;
			base.OnFormClosed( e );
		}
	}
}
