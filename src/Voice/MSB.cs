using System;
using System.Drawing;
using System.Windows.Forms;

namespace Voice {
	// メッセージボックス　時間指定で自動的に閉じる
	public class MSB : Form {
		private MSB( string text, string caption, MessageBoxButtons btn ) {
			Text = caption;
			Font = new Font( "Meiryo UI", 11F );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			var lb = new Label() { Text = text, AutoSize = true, Margin = new Padding( 20 ), MaximumSize = new Size( 600, 0 ) };
			var fp = new FlowLayoutPanel() { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
			DialogResult[] rs;
			string[] ns;
			switch( btn ) {
			case MessageBoxButtons.YesNo:
				rs = new[] { DialogResult.No, DialogResult.Yes };
				ns = new[] { "いいえ", "はい" };
				break;
			case MessageBoxButtons.YesNoCancel:
				rs = new[] { DialogResult.Cancel, DialogResult.No, DialogResult.Yes };
				ns = new[] { "キャンセル", "いいえ", "はい" };
				break;
			default:
				rs = new[] { DialogResult.OK };
				ns = new[] { "OK" };
				break;
			}
			for( int i = 0; i < rs.Length; i++ ) {
				var b = new Button() { Text = ns[i], DialogResult = rs[i], AutoSize = true };
				fp.Controls.Add( b );
				if( i == rs.Length - 1 ) {
					AcceptButton = b;
				}
			}
			CancelButton = (Button)fp.Controls[0];
			var tl = new TableLayoutPanel() { AutoSize = true, ColumnCount = 1, Dock = DockStyle.Fill };
			tl.Controls.Add( lb );
			tl.Controls.Add( fp );
			Controls.Add( tl );
		}

		// 閉じた後は元の画面へ入力を戻す
		private DialogResult showOwned() {
			Form o = ActiveForm ?? G.mf;
			return o != null && o.Visible ? ShowDialog( o ) : ShowDialog();
		}

		// ms ミリ秒後に閉じる
		public static DialogResult Show( string text, string caption, int ms ) {
			using( var mb = new MSB( text, caption, MessageBoxButtons.OK ) ) {
				var t = new Timer() { Interval = ms };
				t.Tick += ( s, e ) => { t.Stop(); mb.DialogResult = DialogResult.OK; };
				t.Start();
				DialogResult r = mb.showOwned();
				t.Dispose();
				return r;
			}
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons btn, MessageBoxIcon icon ) {
			using( var mb = new MSB( text, caption, btn ) ) {
				return mb.showOwned();
			}
		}

		public static DialogResult Show( string text ) {
			return Show( text, "", MessageBoxButtons.OK, MessageBoxIcon.None );
		}
	}
}
