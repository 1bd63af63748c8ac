/*
 * Drive the editor through an App fixture and check the static state in G and the undo history in
 * Und. G holds the buffer G.tbf, the cursor G.bp, the mark G.mpf with G.mps to G.mpe, and the
 * first shown column G.cl. Input comes in as keys, menu or context-menu picks, text set on
 * Mfm.imetb, or protected mouse handlers called by name through App.Call. Several tests edit the
 * built-in sample, which starts with a full-width space and then 春の雨 at indices 1 to 3. Others put
 * their own text ending in \x1a into G.tbf and call a.Mf.ExInvalid(true) before editing it.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Voice.Tests {
	public class EditTests {
		// 画面の桝 (縦書き: 右から col 列目、上から row 桁目) の中央
		static MouseEventArgs Cell( int col, int row ) {
			// x counts columns leftward from the right text edge at G.scr.X - G.ofs.X, one G.spn.X
			// per column, and y counts cells down from G.ofs.Y. The half span lands on the centre
			// of the cell, so Cell(0, 3) is the fourth cell of the rightmost column.
			int x = G.scr.X - G.ofs.X - G.spn.X * col - G.spn.X / 2;
			int y = G.ofs.Y + G.spn.Y * row + G.spn.Y / 2;
			return new MouseEventArgs( MouseButtons.Left, 1, x, y, 0 );
		}

		[Fact]
		public void TypedTextGoesInAtTheCursorAndCounts() {
			using( var a = new App() ) {
				G.bp = 1;
				// Setting the text of the IME box inserts it at G.bp. With G.bp = 1, the four
				// characters あいab go in before 春 and the cursor moves to 1 + 4 = 5. The box is
				// then emptied, and Und.undChg records 4.
				Mfm.imetb.Text = "あいab";
				Assert.Equal( "　あいab春の雨", G.tbf.ToString( 0, 8 ) );
				Assert.Equal( 5, G.bp );
				Assert.Equal( "", Mfm.imetb.Text );
				Assert.Equal( 4, Und.undChg );
				Assert.True( G.udf );
			}
		}

		[Fact]
		public void EnterBackspaceAndDeleteEditAroundTheCursor() {
			using( var a = new App() ) {
				G.bp = 2;
				// Enter at index 2 inserts CR LF before の, so the cursor moves to 2 + 2 = 4.
				// Backspace then removes both characters and returns the cursor to 2, and Delete
				// removes の at index 2.
				a.Key( Keys.Enter );
				Assert.Equal( "　春\r\nの雨", G.tbf.ToString( 0, 6 ) );
				Assert.Equal( 4, G.bp );
				a.Key( Keys.Back );	// 改行 CR LF は一度に消える
				Assert.Equal( "　春の雨", G.tbf.ToString( 0, 4 ) );
				Assert.Equal( 2, G.bp );
				a.Key( Keys.Delete );
				Assert.Equal( "　春雨", G.tbf.ToString( 0, 3 ) );
			}
		}

		[Fact]
		public void ArrowKeysMoveAndShiftArrowsMark() {
			using( var a = new App() ) {
				G.bp = 0;
				a.Key( Keys.Down );	// 縦書き: 下は次の文字
				Assert.Equal( 1, G.bp );
				// Marks include both ends. Two Shift+Down steps from 1 leave the cursor at 3 and
				// mark 1 to 3, and a plain Up clears the mark and moves the cursor from 3 to 2.
				a.Key( Keys.Down | Keys.Shift );
				a.Key( Keys.Down | Keys.Shift );
				Assert.True( G.mpf );
				Assert.Equal( 1, G.mps );
				Assert.Equal( 3, G.mpe );
				a.Key( Keys.Up );
				Assert.False( G.mpf );
				Assert.Equal( 2, G.bp );
			}
		}

		[Fact]
		public void BackwardMarksAreCopiedCutAndDeletedInOrder() {
			using( var a = new App() ) {
				// Marking upward from 雨 at index 3 starts the mark after where it ends in reading
				// order. Copy, cut and Delete each still act on 春の雨, and Und.Undo between them
				// restores the text for the next round.
				System.Action mark = () => {	// 雨から春へ
					G.bp = 3;
					a.Key( Keys.Up | Keys.Shift );
					a.Key( Keys.Up | Keys.Shift );
				};
				mark();
				a.Key( Keys.C | Keys.Control );
				Assert.Equal( "春の雨", Clipboard.GetText() );
				mark();
				a.Menu( "編 集", "切取り" );
				Assert.Equal( "　\r\n", G.tbf.ToString( 0, 3 ) );
				Und.Undo();
				mark();
				a.Key( Keys.Delete );
				Assert.Equal( "　\r\n", G.tbf.ToString( 0, 3 ) );
			}
		}

		[Fact]
		public void CutAndReplaceAllLeaveTheCursorInTheText() {
			using( var a = new App() ) {
				G.bp = 1;
				a.Key( Keys.Down | Keys.Shift );
				a.Key( Keys.Down | Keys.Shift );
				a.Key( Keys.X | Keys.Control );
				// After Ctrl+X removes 1 to 3 the cursor is at 1, so x lands where 春の雨 was.
				Mfm.imetb.Text = "x";	// 切り取った所へ入る
				Assert.Equal( "　x\r\n", G.tbf.ToString( 0, 4 ) );
				G.tbf.Clear().Append( "abababab\x1a" );
				a.Mf.ExInvalid( true );
				// The cursor sits at index 8, on \x1a. Replacing the four ab with c shrinks the
				// text to five characters, and the later x lands at index 4 before \x1a, so the
				// cursor was brought back inside the text.
				G.bp = 8;
				var j = new Jmp();
				j.fnd.Text = "ab";
				j.rpl.Text = "c";
				j.replaceAll();
				j.Close();
				Mfm.imetb.Text = "x";
				Assert.Equal( "ccccx\x1a", G.tbf.ToString() );
			}
		}

		[Fact]
		public void ShiftLeftMarksAcrossColumnsInVerticalPresets() {
			using( var a = new App() ) {
				G.tbf.Clear().Append( "あいう\r\nかきく\x1a" );
				a.Mf.ExInvalid( true );
				// In あ0 い1 う2 CR3 LF4 か5 き6, Shift+Left from い moves to the same row of the next
				// column, き at 6. The mark 1 to 6, ends included, therefore copies い う CR LF か き.
				G.bp = 1;
				Mfm.onDraw( 2 );
				a.Key( Keys.Left | Keys.Shift );	// 縦書き: 左は次の列
				Assert.True( G.mpf );
				a.Key( Keys.C | Keys.Control );
				Assert.Equal( "いう\r\nかき", Clipboard.GetText() );
			}
		}

		[Fact]
		public void ClickPlacesTheCursorAndDragMarks() {
			using( var a = new App() ) {
				a.Mf.Refresh();
				// Press, release and click on one cell put the cursor on index 3. A press on row
				// 1, a move to row 3 and a release mark 1 to 3.
				App.Call( a.Mf, "OnMouseDown", Cell( 0, 3 ) );
				App.Call( a.Mf, "OnMouseUp", Cell( 0, 3 ) );
				App.Call( a.Mf, "OnMouseClick", Cell( 0, 3 ) );
				Assert.Equal( 3, G.bp );
				App.Call( a.Mf, "OnMouseDown", Cell( 0, 1 ) );
				App.Call( a.Mf, "OnMouseMove", Cell( 0, 3 ) );
				App.Call( a.Mf, "OnMouseUp", Cell( 0, 3 ) );
				Assert.True( G.mpf );
				Assert.Equal( "春の雨", G.tbf.ToString( G.mps, G.mpe - G.mps + 1 ) );
			}
		}

		[Fact]
		public void CutCopyAndPasteGoThroughTheClipboard() {
			using( var a = new App() ) {
				a.Menu( "編 集", "切取り" );
				Assert.True( a.Saw( "先に、マークしてください" ) );
				G.mpf = true;
				G.mps = 1;
				G.mpe = 2;
				a.Key( Keys.C | Keys.Control );
				Assert.Equal( "春の", Clipboard.GetText() );
				G.mpf = true;
				a.Context( "切取り" );
				Assert.Equal( "　雨", G.tbf.ToString( 0, 2 ) );
				G.bp = 2;
				a.Menu( "編 集", "貼付け" );
				Assert.Equal( "　雨春の", G.tbf.ToString( 0, 4 ) );
			}
		}

		[Fact]
		public void UndoAndRedoFromMenusKeysAndRightClick() {
			using( var a = new App() ) {
				// s is the unedited sample, so each undo must bring back exactly s, and the Ctrl+Y
				// redo leaves the cursor after the re-inserted x.
				string s = G.tbf.ToString();
				G.bp = 0;
				Mfm.imetb.Text = "x";
				a.Menu( "編 集", "元に戻す" );
				Assert.Equal( s, G.tbf.ToString() );
				a.Menu( "編 集", "やり直し" );
				Assert.Equal( "x" + s, G.tbf.ToString() );
				a.Context( "元に戻す" );
				Assert.Equal( s, G.tbf.ToString() );
				a.Key( Keys.Y | Keys.Control );
				Assert.Equal( 1, G.bp );
				a.Key( Keys.Z | Keys.Control );
				Assert.Equal( s, G.tbf.ToString() );
			}
		}

		[Fact]
		public void WheelAndEdgeClickScrollAndHoverShowsPreview() {
			using( var a = new App() ) {
				a.Mf.Refresh();
				// A wheel delta of -120 scrolls one column, from 0 to 1. The click at x = 2, on
				// the left edge, then advances a whole page of G.line columns.
				App.Call( a.Mf, "OnMouseWheel", new MouseEventArgs( MouseButtons.None, 0, 100, 100, -120 ) );
				Assert.Equal( 1, G.cl );
				App.Call( a.Mf, "OnMouseClick", new MouseEventArgs( MouseButtons.Left, 1, 2, 200, 0 ) );	// 左端は次頁
				Assert.Equal( 1 + G.line, G.cl );
				// Hover and then a move over the horizontal bar show the Look control. Its private
				// tx field is read by reflection to check that it holds preview text.
				App.Call( a.Mf.hSB, "OnMouseHover", System.EventArgs.Empty );
				App.Call( a.Mf.hSB, "OnMouseMove", new MouseEventArgs( MouseButtons.None, 0, 10, 10, 0 ) );
				Look look = a.Mf.Controls.OfType<Look>().Single();
				Assert.True( look.Visible );
				Assert.False( Look.lookBsy );
				Assert.NotEmpty( (string[])typeof( Look ).GetField( "tx", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance ).GetValue( look ) );
			}
		}

		[Fact]
		public void ScrollBarClicksScrollFarIntoTheTextInBothWritings() {
			using( var a = new App() ) {
				G.tbf.Clear().Append( string.Concat( Enumerable.Repeat( "あ\r\n", 120 ) ) + "\x1a" );
				foreach( ScrollBar sb in new ScrollBar[] { a.Mf.hSB, a.Mf.vSB } ) {
					// Each pass sets the writing direction to match the bar under test and shows
					// only that bar. With 120 short lines, column 40 still has a full page after
					// it.
					G.ved = sb == a.Mf.hSB;
					a.Mf.hSB.Visible = G.ved;
					a.Mf.vSB.Visible = !G.ved;
					G.cl = 40;
					a.Mf.ExInvalid( true );
					App.Pump();
					// The press lands 60 pixels from the far end of the bar's long side, past the
					// thumb. It must scroll exactly one page, from 40 to 40 + G.line.
					int x = G.ved ? sb.Width - 60 : sb.Width / 2, y = G.ved ? sb.Height / 2 : sb.Height - 60;	// つまみの先を押す
					App.Call( sb, "OnMouseDown", new MouseEventArgs( MouseButtons.Left, 1, x, y, 0 ) );
					App.Call( sb, "OnMouseUp", new MouseEventArgs( MouseButtons.Left, 1, x, y, 0 ) );
					Assert.Equal( 40 + G.line, G.cl );
				}
			}
		}

		[Fact]
		public void ResizeChangesColumnsWhenChosen() {
			using( var a = new App() ) {
				// With all three resize flags on, widening by 3/2 in vertical writing scales
				// G.line to about l * 3 / 2 (20 becomes 29 to 31), keeps G.clm and recreates the
				// text font. In horizontal writing, narrowing by 2/3 keeps G.line and scales G.clm
				// instead.
				G.lineF = G.clmF = G.fszF = true;
				int l = G.line, c = G.clm;
				System.IntPtr fh = Mfm.TxFont;
				System.Action<int, int> widen = ( n, d ) => {
					App.Call( a.Mf, "OnResizeBegin", System.EventArgs.Empty );
					a.Mf.Width = a.Mf.Width * n / d;
					App.Call( a.Mf, "OnResizeEnd", System.EventArgs.Empty );
				};
				widen( 3, 2 );
				Assert.InRange( G.line, l * 3 / 2 - 1, l * 3 / 2 + 1 );
				Assert.Equal( c, G.clm );
				Assert.True( a.Saw( "列値変更" ) );
				Assert.NotEqual( fh, Mfm.TxFont );	// 大きくした文字で描く
				G.ved = false;	// 横書き: 幅は一行の文字数 (桁数) に
				l = G.line;
				c = G.clm;
				widen( 2, 3 );
				Assert.Equal( l, G.line );
				Assert.InRange( G.clm, c * 2 / 3 - 1, c * 2 / 3 + 1 );
			}
		}

		[Fact]
		public void UndoRedoRevertEachKindOfStep() {
			using( var a = new App() ) {
				G.tbf.Clear().Append( "ab\r\ncd\x1a" );
				Und.tbfOpInit();
				// The calls take a position, a count to delete and text to insert, so on ab CR LF
				// cd they give abcd, then bcd, then bXYcd. Three undos restore the start and one
				// redo reapplies only the CR LF removal. The new step then discards the remaining
				// redo, so the final Redo changes nothing.
				Und.tbfOp( 2, 2, null );	// CR LF
				Und.tbfOp( 0, 1, null );	// 削除
				Und.tbfOp( 1, 0, "XY" );	// 挿入
				Assert.Equal( "bXYcd\x1a", G.tbf.ToString() );
				Und.Undo();
				Und.Undo();
				Und.Undo();
				Assert.Equal( "ab\r\ncd\x1a", G.tbf.ToString() );
				Und.Redo();
				Assert.Equal( "abcd\x1a", G.tbf.ToString() );
				Und.tbfOp( 0, 0, "Z" );	// 新しい編集でやり直しは消える
				Und.Redo();
				Assert.Equal( "Zabcd\x1a", G.tbf.ToString() );
			}
		}

		[Fact]
		public void TrialRefusesEditsAfter120MinutesADay() {
			using( var a = new App() ) {
				string s = G.tbf.ToString();
				G.bp = 0;
				Mfm.imetb.Text = "x";
				Mfm.imetb.Text = "y";
				a.Key( Keys.Z | Keys.Control );
				// 120 * 60 = 7200 seconds is the daily limit. From here z, Enter, the undo menu
				// and Ctrl+Y are each refused with one Limit message, four in all. Only x remains,
				// since y was undone by Ctrl+Z before the limit.
				G.dSec = 120 * 60;
				Mfm.imetb.Text = "z";
				G.bp = G.tsz - 1;
				a.Key( Keys.Enter );	// 断られた改行でカーソルは動かない
				Assert.Equal( G.tsz - 1, G.bp );
				a.Menu( "編 集", "元に戻す" );
				a.Key( Keys.Y | Keys.Control );
				Assert.Equal( "x" + s, G.tbf.ToString() );
				Assert.Equal( 4, a.Seen.Count( x => x.StartsWith( "Limit:使用時間制限" ) ) );
				// G is static, so the usage time is reset for the tests that follow.
				G.dSec = 0;
			}
		}
	}
}
