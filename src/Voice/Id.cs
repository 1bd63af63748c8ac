/*
 * Takes a purchased ID of up to 16 characters, sets it in G.id and keeps it only if Mfm.idCheck
 * accepts it; otherwise the previous ID comes back and an error notice closes itself after 3
 * seconds.
 */
using System;
using System.Windows.Forms;

namespace Voice {
	// ライセンスID登録
	public class Id : Dlg {
		private TextBox tx = new TextBox() { MaxLength = 16, Width = 220 };

		public Id() : base( "ライセンス登録", "試用中です。\nご購入された登録ID（16文字）を入力して「登録」を押してください。" ) {
			var b = new Button() { Text = "登 録", AutoSize = true };
			b.Click += regist_Click;
			btns.Controls.Add( b );
			btns.Controls.Add( tx );
		}

		private void regist_Click( object sender, EventArgs e ) {
			char[] old = G.id;
			// Shorter input is padded with '0', so "AB" becomes AB followed by fourteen zeros;
			// G.id is set before the check because idCheck takes no argument.
			G.id = tx.Text.PadRight( 16, '0' ).ToCharArray();
			try {
				G.free = Mfm.idCheck();
			} catch( FormatException ) {
				G.free = false;
			}
			if( !G.free ) {
				G.id = old;
				MSB.Show( "登録IDが違います。", "登録エラー", 3000 );
				return;
			}
			MSB.Show( "登録しました。", "登録確認", 2000 );
			Close();
		}
	}
}
