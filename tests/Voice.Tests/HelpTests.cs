/*
 * Exercise the help menu, the help file and the licence dialogs. Each dialog is answered through
 * the callback given to App, which receives the form and its text and returns a result. It can
 * also return null after queuing button clicks with BeginInvoke, which then run on the form.
 * Checks read the messages that App records, through a.Saw and a.Seen, and the static licence
 * state G.free and G.id.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Voice.Stubs;
using Xunit;

namespace Voice.Tests {
	public class HelpTests {
		[Fact]
		public void HelpMenuShowsWelcomeAboutWebAndMail() {
			int mail = 0;
			using( var a = new App( null, ( f, s ) => {
				// Only the first Mail form gets the contact-page click, which produces a second
				// Web entry for the contact page.
				if( f is Mail && mail++ == 0 ) {	// 問合せページのボタンを押してから閉じる
					f.BeginInvoke( (Action)( () => f.Controls[0].Controls[1].Controls.OfType<Button>().Single( b => b.Text == "問合せページ" ).PerformClick() ) );
					return null;
				}
				return DialogResult.OK;
			} ) ) {
				a.Menu( "ヘルプ", "ｲﾝｽﾄｰﾙ時案内画面" );
				// Two welcome entries: one from the first start and one from the menu.
				Assert.Equal( 2, a.Seen.Count( s => s.StartsWith( "Wel:" ) ) );
				a.Menu( "ヘルプ", "本アプリについて" );
				Assert.True( a.Saw( "About:本アプリについて|Voice\n版 1.0.0" ) );
				a.Menu( "ヘルプ", "弊社ＨＰ" );
				Assert.True( a.Saw( "Web:https://www.vendor.example/sys/|" ) );
				a.Menu( "ヘルプ", "弊社への問合せ" );
				Assert.True( a.Saw( "Mail:弊社への問合せ|弊社へのお問合わせは" ) );
				Assert.True( a.Saw( "Web:https://www.vendor.example/sys/contact.html|" ) );
			}
		}

		[Fact]
		public void HelpFileHoldsTheTopicsTheProgramOpens() {
			string chm = Path.Combine( Path.GetDirectoryName( typeof( Mfm ).Assembly.Location ), "Voice.chm" );
			// The compiled help file is read as ASCII only so that its bytes can be searched for
			// the topic paths.
			string s = Encoding.ASCII.GetString( File.ReadAllBytes( chm ) );
			foreach( string t in new[] { "/index.html", "/F_FAQ.htm", "/SUPORT.htm", "/ENV.htm", "/PREV.htm", "/PRINT.htm" } ) {
				Assert.Contains( t, s );
			}
		}

		[Fact]
		public void ClosingInTrialAsksForTheIdAndRefusesAWrongOne() {
			int n = 0;
			using( var a = new App( null, ( f, s ) => {
				if( f is Id ) {	// 違う ID で登録を押してから閉じる
					// The first Id form gets a wrong ID and a click on 登 録, and any later one is
					// cancelled so that closing can finish.
					if( n++ > 0 ) {
						return DialogResult.Cancel;
					}
					var p = f.Controls[0].Controls[1];
					p.Controls.OfType<TextBox>().Single().Text = "6123456789012345";
					f.BeginInvoke( (Action)( () => p.Controls.OfType<Button>().Single( b => b.Text == "登 録" ).PerformClick() ) );
					return null;
				}
				return DialogResult.OK;
			} ) ) {
				Assert.False( G.free );
				Assert.StartsWith( "[試", a.Mf.Text );
				a.Mf.Close();
				App.Pump( 50 );
				Assert.True( a.Saw( "Id:ライセンス登録" ) );
				Assert.True( a.Saw( "登録IDが違います" ) );
				Assert.False( G.free );
				Assert.Equal( "0000000000000000", new string( G.id ) );
			}
		}

		[Fact]
		public void StoreAnswersUnpaidAndOnlyATestMakesItPaid() {
			using( var a = new App() ) {
				using( var st = new Store() ) {
					Assert.Contains( "確認出来ません", App.Texts( st ) );
				}
				Assert.False( G.free );
				Assert.Equal( "0000000000000000", new string( G.id ) );
				// SetPaidForTest switches the store answer to paid, after which G.id starts with
				// 6. Both the flag and G.id are restored afterwards because they are static.
				StoreLicense.SetPaidForTest( true );
				using( var st = new Store() ) {
					Assert.Contains( "記録しました", App.Texts( st ) );
				}
				StoreLicense.SetPaidForTest( false );
				Assert.StartsWith( "6", new string( G.id ) );
				G.id = "0000000000000000".ToCharArray();
			}
		}
	}
}
