/*
 * Drive the Jmp find-and-replace form on texts built in each test, and check the cursor, mark,
 * scroll position and undo.
 */
using System.Linq;
using Xunit;

namespace Voice.Tests {
	public class SearchTests {
		[Fact]
		public void FindMarksTheNextHitAfterTheCursorAndScrollsToIt() {
			using( var a = new App() ) {
				// Each of the 60 lines あいうえお CR LF is 7 characters, so the first 猫 is at 420 and,
				// after its CR LF, the second is at 423.
				G.tbf.Clear().Append( string.Concat( Enumerable.Repeat( "あいうえお\r\n", 60 ) ) + "猫\r\n猫\x1a" );
				a.Mf.ExInvalid( true );
				a.Menu( "検索･置換" );
				a.Menu( "検索･置換" );	// 二つ目は断る
				Assert.True( a.Saw( "検索・置換は既に動作しています" ) );
				Jmp j = Mfm.jmpDb;
				j.fnd.Text = "猫";
				G.bp = 0;
				Assert.True( j.find() );
				Assert.Equal( 420, G.bp );
				Assert.True( G.mpf );
				Assert.Equal( 420, G.mps );
				Assert.Equal( 420, G.mpe );
				// The view has scrolled so that the first shown column starts at or before the
				// hit.
				Assert.True( G.cl > 0 && G.lp[G.cl] <= 420 );
				Assert.True( j.find() );	// 次の一つ
				Assert.Equal( 423, G.bp );
				j.Close();
				Assert.Null( Mfm.jmpDb );
				a.Menu( "検索･置換" );
				Assert.NotNull( Mfm.jmpDb );
				Mfm.jmpDb.Close();
			}
		}

		[Fact]
		public void ReplaceAndReplaceAllAreUndoableAndMissingWordSaysSo() {
			using( var a = new App() ) {
				G.tbf.Clear().Append( "犬と犬と犬\x1a" );
				a.Mf.ExInvalid( true );
				var j = new Jmp();
				j.fnd.Text = "犬";
				j.rpl.Text = "猫";
				G.bp = 1;
				j.find();
				j.replace();
				Assert.Equal( "犬と猫と犬\x1a", G.tbf.ToString() );
				// From G.bp = 1, find marks 犬 at 2, and replace turns it into 猫 and marks the next
				// 犬 at 4.
				Assert.Equal( 4, G.mps );	// 次を探して印を付けている
				j.replaceAll();
				Assert.Equal( "猫と猫と猫\x1a", G.tbf.ToString() );
				// One Undo reverts only the replacement at index 4 and leaves the one at 0.
				Und.Undo();
				Assert.Equal( "猫と猫と犬\x1a", G.tbf.ToString() );
				j.fnd.Text = "鳥";
				Assert.False( j.find() );
				j.replaceAll();
				Assert.Equal( 2, a.Seen.Count( s => s.Contains( "「鳥」は見つかりません" ) ) );
				j.Close();
			}
		}
	}
}
