/*
 * Check start-up and the settings stored between runs. A first App with no directory argument
 * shows the sample, the welcome and the trial title, and writes GsKai.env. A second App given that
 * run's current directory reads the file back. The Env dialog is driven through the App callback
 * by finding its controls by name.
 */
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
			// The settings file exists after the first App is disposed, and a restart from it
			// shows no welcome.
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
					// Horizontal writing, 20 columns and a font flagged as not vertical are
					// applied by clicking ok in the dialog.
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
				// In horizontal writing the vertical scroll bar is the one shown.
				Assert.True( a.Mf.vSB.Visible );
			}
			using( var b = new App( dir ) ) {
				Assert.False( G.ved );
				Assert.Equal( 20, G.line );
				Assert.False( G.fntv );
			}
		}

		[Fact]
		public void ClosingSettingsAfterChoosingAnotherPresetKeepsThePresetInUse() {
			using( var a = new App( null, ( f, s ) => {
				if( f is Env ) {	// 書式2 を一覧で選んで閉じる
					( f.Controls.Find( "frmBox", true )[0] as ListBox ).SelectedIndex = 1;
					( f.Controls.Find( "close", true )[0] as Button ).PerformClick();
					return null;
				}
				return DialogResult.OK;
			} ) ) {
				// Preset index 1 gets a different column count, so a switch to it would show in
				// G.line.
				Mfm.E.line[1] = 20;
				a.Menu( "設 定", "環境設定" );
				Assert.Equal( 0, G.frm );
				Assert.Equal( Mfm.E.line[0], G.line );
			}
		}

		[Fact]
		public void SampleRubyIsDrawnBesideItsBaseCharacters() {
			using( var a = new App() ) {
				var bmp = new Bitmap[2];
				// Paint the same window once with each ruby setting, then compare the two bitmaps
				// pixel by pixel.
				for( int r = 0; r < 2; r++ ) {	// ルビ 表示 / 非表示
					G.ruby = r;
					bmp[r] = new Bitmap( a.Mf.ClientSize.Width, a.Mf.ClientSize.Height );
					using( var g = Graphics.FromImage( bmp[r] ) ) {
						App.Call( a.Mf, "OnPaint", new PaintEventArgs( g, new Rectangle( Point.Empty, bmp[r].Size ) ) );
					}
				}
				int p = G.tbf.ToString().IndexOf( "紫陽花" ), col = 0;
				// G.lp holds the start index of each column, and stepping while the next start is
				// at or before p finds the column holding 紫陽花.
				while( G.lp[col + 1] <= p ) {
					col++;
				}
				// This is the same column centre as in Cell, shifted by the scroll G.cl. Every
				// changed pixel must lie in the span to its right, and more than 20 pixels must
				// change.
				int x0 = G.scr.X - G.ofs.X - G.spn.X * ( col - G.cl ) - G.spn.X / 2;	// 親文字の列の中央
				int ink = 0;
				for( int x = 0; x < bmp[0].Width; x++ ) {
					for( int y = 0; y < bmp[0].Height; y++ ) {
						if( bmp[0].GetPixel( x, y ) != bmp[1].GetPixel( x, y ) ) {
							Assert.InRange( x, x0, x0 + G.spn.X );	// 親文字の右脇
							ink++;
						}
					}
				}
				Assert.True( ink > 20 );
			}
		}

		[Fact]
		public void OldEnvFileIsConvertedIntoPreset1() {
			string dir = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "voice-old" + System.Guid.NewGuid().ToString( "N" ) ) ).FullName;
			// A settings object in the older form is written with BinaryFormatter, and the
			// callback answers Yes to the conversion question.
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
				// Colours are compared by ARGB because Color equality also compares whether a
				// colour is named.
				Assert.Equal( Color.Navy.ToArgb(), G.col.ToArgb() );
			}
		}
	}
}
