/*
 * Dialog with two check boxes that write straight into the static flags titlf and pagef, so a
 * choice applies at once, without OK, and lasts while the program runs.
 */
using System.Windows.Forms;

namespace Voice {
	// 印刷補助設定　文書名・頁番号の印字
	public class PrtEnv : Dlg {
		public static bool titlf, pagef;

		public PrtEnv() : base( "印刷補助設定", "印刷時に付ける項目を選んでください。" ) {
			var t = new CheckBox() { Text = "文書名", Checked = titlf, AutoSize = true };
			var p = new CheckBox() { Text = "頁番号", Checked = pagef, AutoSize = true };
			t.CheckedChanged += ( s, e ) => titlf = t.Checked;
			p.CheckedChanged += ( s, e ) => pagef = p.Checked;
			btns.Controls.Add( p );
			btns.Controls.Add( t );
		}
	}
}
