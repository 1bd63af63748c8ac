/*
 * Check the speech engine setting and voice input. The engine chosen in VcEnv is kept in the
 * application settings and read again by a new App. Heard phrases are read one per line from the
 * file named by VOICE_HEARD.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Voice.Tests {
	public class VoiceTests {
		[Fact]
		public void EngineChoiceIsKeptAndTheWindowsEngineIsRefusedHere() {
			string dir;
			using( var a = new App( null, ( f, s ) => {
				if( f is VcEnv ) {
					f.Controls[0].Controls[1].Controls.OfType<RadioButton>().First( r => r.Text == "Windows" ).Checked = true;
				}
				return DialogResult.OK;
			} ) ) {
				dir = Directory.GetCurrentDirectory();
				// Setting 1 first shows that the Windows choice in the dialog is what changes it
				// to 0.
				G.rcgEng = 1;
				a.Menu( "設 定", "音声入力設定" );
				Assert.Equal( 0, G.rcgEng );
			}
			// Reload drops the in-memory settings and G.rcgEng is set back to 1, so the 0 in the
			// new App must come from the stored settings.
			Properties.Settings.Default.Reload();
			G.rcgEng = 1;
			using( var b = new App( dir ) ) {
				Assert.Equal( 0, G.rcgEng );
				b.Menu( "編 集", "音声入力" );
				Assert.True( b.Saw( "Google認識エンジン以外は" ) );
				Assert.Null( Mfm.vicDb );
				// Restored because G is static.
				G.rcgEng = 1;
			}
		}

		[Fact]
		public void HeardPhrasesGoInAtTheCursorAsOneStepEach() {
			string heard = Path.GetTempFileName();
			File.WriteAllLines( heard, new[] { "こんにちは", "世界" } );
			Environment.SetEnvironmentVariable( "VOICE_HEARD", heard );
			using( var a = new App() ) {
				G.rcgEng = 1;
				int n = VcEnv.vocCnt;
				a.Menu( "編 集", "音声入力" );
				Assert.NotNull( Mfm.vicDb );
				a.Context( "音声入力" );	// 二つ目は断る
				Assert.True( a.Saw( "音声入力は既に動作しています" ) );
				// From index 1, こんにちは (5 characters) moves the cursor to 6 and 世界 (2) moves it to
				// 8. Each phrase is its own undo step and adds one to VcEnv.vocCnt, so one Undo
				// removes only 世界.
				G.bp = 1;
				Assert.True( Mfm.vicDb.listen() );
				Assert.True( Mfm.vicDb.listen() );
				Assert.False( Mfm.vicDb.listen() );	// もう聞こえない
				Assert.Equal( "　こんにちは世界春", G.tbf.ToString( 0, 9 ) );
				Assert.Equal( 8, G.bp );
				Assert.Equal( n + 2, VcEnv.vocCnt );
				Und.Undo();
				Assert.Equal( "　こんにちは春", G.tbf.ToString( 0, 7 ) );
				Mfm.vicDb.Close();
				Assert.Null( Mfm.vicDb );
			}
			Environment.SetEnvironmentVariable( "VOICE_HEARD", null );
		}
	}
}
