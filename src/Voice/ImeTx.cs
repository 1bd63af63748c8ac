/*
 * Text box that passes each piece of committed input straight into the document: on every change
 * it empties itself and inserts the text at G.bp through Und.tbfOp, then moves the cursor past it.
 * It takes focus back whenever focus moves to another control of the same form, and it drops the
 * character that follows a Ctrl or Alt letter key.
 */
using System;
using System.Windows.Forms;

namespace Voice {
	// 文字入力受け口　確定文字列を G.bp へ挿入する
	public class ImeTx : TextBox {
		public static IntPtr hIMC = IntPtr.Zero;

		public enum FontWeight : int { FW_DONTCARE = 0, FW_BOLD = 700 }
		public enum FontCharSet : byte { DEFAULT_CHARSET = 1 }
		public enum FontPrecision : byte { OUT_DEFAULT_PRECIS = 0 }
		public enum FontClipPrecision : byte { CLIP_DEFAULT_PRECIS = 0 }
		public enum FontQuality : byte { DEFAULT_QUALITY = 0 }
		public enum FontPitchAndFamily : byte { FIXED_PITCH = 1 }

		// 変換中文字列の取消し
		public static void ImeCancel() {
			G.imebf.Length = 0;
			G.imeExec = false;
		}

		// 変換中の文字列
		public string getPhrase( IntPtr h ) {
			return Text;
		}

		public ImeTx() {
			ShortcutsEnabled = false;	// 切取り・貼付け等は主画面が行う
		}

		protected override void OnKeyPress( KeyPressEventArgs e ) {
			// Control characters such as Backspace or Enter never reach the box; skip is set by
			// ProcessCmdKey, which runs before the key's KeyPress, and is used only once.
			e.Handled = skip || char.IsControl( e.KeyChar );
			skip = false;
			base.OnKeyPress( e );
		}

		protected override void OnTextChanged( EventArgs e ) {
			base.OnTextChanged( e );
			string s = Text;
			if( s.Length < 1 ) {
				return;
			}
			// Emptying Text raises this handler again, and that call stops at the length check; if
			// tbfOp refuses (trial time over), the input is dropped. Example: bp 0 and input 序
			// give tbfOp(0, 0, "序") and then show(1).
			Text = "";
			if( Und.tbfOp( G.bp, 0, s ) ) {
				Und.show( G.bp + s.Length );
			}
		}

		// 主画面の中では入力を受け続ける
		protected override void OnLostFocus( EventArgs e ) {
			base.OnLostFocus( e );
			Form f = FindForm();
			// Deferred so that the focus change has finished before the code checks where focus
			// went.
			BeginInvoke( (Action)( () => {
				if( f.ContainsFocus && !Focused ) {
					Focus();
				}
			} ) );
		}

		protected override void OnHandleCreated( EventArgs e ) {
			base.OnHandleCreated( e );
			BeginInvoke( (Action)( () => Focus() ) );
		}

		// Ctrl+文字 の後に来る文字は入れない
		private bool skip = false;
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData ) {
			Keys k = keyData & Keys.KeyCode;
			skip = ( keyData & ( Keys.Control | Keys.Alt ) ) != 0 && k >= Keys.A && k <= Keys.Z;
			return base.ProcessCmdKey( ref msg, keyData );
		}
	}
}
