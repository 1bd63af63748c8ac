/*
 * Lets the user choose the recognition engine: each change writes G.rcgEng, 1 for Google and 0
 * otherwise. varsVoice copies rcgEng and the use count between the user settings and G/VcEnv,
 * saving them in mode 1.
 */
using System.Windows.Forms;

namespace Voice {
	// 音声入力設定　認識エンジン選択
	public class VcEnv : Dlg {
		public static int vocCnt;	// 音声入力回数
		private RadioButton win = new RadioButton() { Text = "Windows", AutoSize = true };
		private RadioButton ggl = new RadioButton() { Text = "Google Speech", AutoSize = true };

		public VcEnv() : base( "音声入力設定", "認識エンジンを選択してください。" ) {
			ggl.Checked = G.rcgEng == 1;
			win.Checked = !ggl.Checked;
			// Only one handler is needed, since checking either radio button unchecks the other.
			ggl.CheckedChanged += ( s, e ) => G.rcgEng = ggl.Checked ? 1 : 0;
			btns.Controls.Add( ggl );
			btns.Controls.Add( win );
		}

		// mode=0:読込 mode=1:保存
		public static void varsVoice( int mode ) {
			var ps = Properties.Settings.Default;
			if( mode == 0 ) {
				G.rcgEng = ps.rcgEng;
				vocCnt = ps.vocCnt;
			} else {
				ps.rcgEng = G.rcgEng;
				ps.vocCnt = vocCnt;
				ps.Save();
			}
		}
	}
}
