using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace Voice.Tests {
	public class StartTests {
		[Fact]
		public void FirstStartShowsSampleVerticalWithWelcomeAndWritesEnv() {
			string dir;
			using( var a = new App() ) {
				dir = Directory.GetCurrentDirectory();
				Assert.True( a.Saw( "Wel:" ) );
				Assert.True( G.ved );
				Assert.Contains( "春の雨", G.tbf.ToString() );
				Assert.StartsWith( "[試", a.Mf.Text );
				Assert.Contains( "書式 1「書式1」", a.Mf.Text );
				Assert.True( a.Mf.statStrip.Visible );
			}
			Assert.True( File.Exists( Path.Combine( dir, "GsKai.env" ) ) );
			using( var b = new App( dir ) ) {
				Assert.False( b.Saw( "Wel:" ) );
			}
		}

		[Fact]
		public void HorizontalPresetIsKeptAcrossRestart() {
			string dir;
			using( var a = new App( null, ( f, s ) => {
				if( f is Env ) {	// 横書き、列数 20、@無しフォント
					G.font = new Font( "IPAGothic", 14f );
					G.fntv = false;
					( f.Controls.Find( "ved", true )[0] as CheckBox ).Checked = false;
					( f.Controls.Find( "Line", true )[0] as NumericUpDown ).Value = 20;
					( f.Controls.Find( "ok", true )[0] as Button ).PerformClick();
					return null;
				}
				return DialogResult.OK;
			} ) ) {
				dir = Directory.GetCurrentDirectory();
				a.Menu( "設 定", "環境設定" );
				Assert.False( G.ved );
				Assert.True( a.Mf.vSB.Visible );
			}
			using( var b = new App( dir ) ) {
				Assert.False( G.ved );
				Assert.Equal( 20, G.line );
				Assert.False( G.fntv );
			}
		}

		[Fact]
		public void OldEnvFileIsConvertedIntoPreset1() {
			string dir = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "voice-old" + System.Guid.NewGuid().ToString( "N" ) ) ).FullName;
			var old = new Globals() { fn = "x.txt", ved = false, line = 18, clm = 30, mrg = new Point( 5, 5 ), font = new Font( "IPAGothic", 12f ), tgfnt = new Font( "IPAGothic", 10f ), grid = 1, crCyc = 2, col = Color.Navy };
			using( var fs = File.Create( Path.Combine( dir, "GsKai.env" ) ) ) {
				new BinaryFormatter().Serialize( fs, old );
			}
			using( var a = new App( dir, ( f, s ) => s.Contains( "旧バージョン" ) ? DialogResult.Yes : DialogResult.OK ) ) {
				Assert.True( a.Saw( "書式１を" ) );
				Assert.Equal( 0, G.frm );
				Assert.False( G.ved );
				Assert.Equal( 18, G.line );
				Assert.Equal( 30, Mfm.E.clm[0] );
				Assert.Equal( Color.Navy.ToArgb(), G.col.ToArgb() );
			}
		}
	}
}
