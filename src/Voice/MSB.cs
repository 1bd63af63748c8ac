/*
 * Message box on the Dlg layout that can close itself. The private constructor replaces the close
 * button with answer buttons, and the static Show overloads run it modally; the overload taking
 * milliseconds adds a timer that sets DialogResult to OK when that time is up.
 */
using System.Windows.Forms;

namespace Voice {
	// メッセージボックス　時間指定で自動的に閉じる
	public class MSB : Dlg {
		private MSB( string text, string caption, MessageBoxButtons btn ) : base( caption, text ) {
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
			// Buttons flow right to left, so the last one added (はい or OK) sits leftmost and is
			// the default, and the first one (いいえ, キャンセル, or OK when alone) answers Esc.
			btns.Controls.Clear();
			for( int i = 0; i < rs.Length; i++ ) {
				var b = new Button() { Text = ns[i], DialogResult = rs[i], AutoSize = true };
				btns.Controls.Add( b );
				if( i == rs.Length - 1 ) {
					AcceptButton = b;
					ActiveControl = b;	// 「はい」「OK」が既定
				}
			}
			CancelButton = (Button)btns.Controls[0];
		}

		// 閉じた後は元の画面へ入力を戻す
		private DialogResult showOwned() {
			// The active form, or else the main form, becomes the owner when it is visible, so the
			// box centres on it and input returns to it afterwards.
			Form o = ActiveForm ?? G.mf;
			return o != null && o.Visible ? ShowDialog( o ) : ShowDialog();
		}

		// ms ミリ秒後に閉じる
		public static DialogResult Show( string text, string caption, int ms ) {
			using( var mb = new MSB( text, caption, MessageBoxButtons.OK ) ) {
				var t = new Timer() { Interval = ms };
				// Setting DialogResult closes the modal box; the timer is stopped first so that it
				// cannot tick a second time.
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
