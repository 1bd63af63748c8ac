/*
 * Voice input window: a button toggles a one-second timer, and each tick calls listen. listen asks
 * the speech client for a result, inserts the first non-empty transcript at G.bp through Und.tbfOp
 * and counts the use in VcEnv.vocCnt. Closing the window stops the timer and clears Mfm.vicDb.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Google.Cloud.Speech.V1;

namespace Voice {
	// 音声入力　聞き取った語句をカーソル位置へ挿入
	public class Voice : Form {
		private SpeechClient sc;
		private Button lsn = new Button() { Text = "聞き取り開始", Dock = DockStyle.Fill };
		private Timer tm = new Timer() { Interval = 1000 };

		public Voice() {
			Text = "音声入力";
			Font = new Font( "Meiryo UI", 11F );
			Size = new Size( 260, 110 );
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Controls.Add( lsn );
			lsn.Click += ( s, e ) => {
				tm.Enabled = !tm.Enabled;
				lsn.Text = tm.Enabled ? "聞き取り中…　停止" : "聞き取り開始";
			};
			tm.Tick += ( s, e ) => listen();
			sc = SpeechClient.Create();
		}

		// 一回分を認識して挿入
		public bool listen() {
			var cfg = new RecognitionConfig() { LanguageCode = "ja-JP", SampleRateHertz = 16000 };
			RecognizeResponse res = sc.Recognize( cfg, RecognitionAudio.FromBytes( new byte[0] ) );
			// Only the first alternative of each result is used, and at most one result is
			// inserted per call; nothing is counted when tbfOp refuses.
			foreach( SpeechRecognitionResult r in res.Results ) {
				string s = r.Alternatives[0].Transcript;
				if( s.Length > 0 && Und.tbfOp( G.bp, 0, s ) ) {
					VcEnv.vocCnt++;
					Und.show( G.bp + s.Length );
					return true;
				}
			}
			return false;
		}

		protected override void OnFormClosed( FormClosedEventArgs e ) {
			tm.Stop();
			Mfm.vicDb = null;
			base.OnFormClosed( e );
		}
	}
}
