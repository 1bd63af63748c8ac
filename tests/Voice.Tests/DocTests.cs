/*
 * End-to-end tests of reading, saving, history, drag and drop, auto save, document info and
 * closing, all run through App with the real main form. Doc writes each test file into the test
 * folder in a chosen encoding, and each test's Rule answers the dialogs its steps raise. The state
 * in G is static and outlives a test, so each test sets the fields it depends on; parallel runs
 * are turned off for the assembly.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Voice.Tests {
	public class DocTests {
		/// <summary>
		/// Two paragraphs ending in CRLF; after reading, the text also carries the \x1a end mark,
		/// which is why the checks use StartsWith.
		/// </summary>
		const string Text = "　吾輩は猫である。名前はまだ無い。\r\n　どこで生れたかとんと見当がつかぬ。\r\n";

		static string Doc( string name, Encoding enc, string text = Text ) {
			string fn = Path.Combine( Directory.GetCurrentDirectory(), name );
			File.WriteAllBytes( fn, enc.GetBytes( text ) );
			return fn;
		}

		[Theory]
		[InlineData( "shift_jis", 1 )]
		[InlineData( "utf-8", 2 )]
		[InlineData( "utf-16", 3 )]
		public void EncodingIsFoundByItself( string enc, int eno ) {
			using( var a = new App() ) {
				string fn = Doc( "doc.txt", Encoding.GetEncoding( enc ) );
				Assert.True( a.Mf.ExRead( fn, null ) );
				Assert.Equal( eno, G.ec_f );
				Assert.StartsWith( Text, G.tbf.ToString() );
			}
		}
	
		[Fact]
		public void AFileNoEncodingFitsIsRefused() {
			using( var a = new App() ) {
				string fn = Path.Combine( Directory.GetCurrentDirectory(), "bad.txt" );
				// Bytes that none of the supported encodings decodes; the read must fail with the
				// 自動判定不可 notice and leave the current text untouched.
				File.WriteAllBytes( fn, new byte[] { 0xff, 0xff, 0xd8, 0xd8, 0x41, 0x41, 0x41, 0x41 } );
				string s = G.tbf.ToString();
				Assert.False( a.Mf.ExRead( fn, null ) );
				Assert.True( a.Saw( "自動判定不可" ) );
				Assert.Equal( s, G.tbf.ToString() );
			}
		}
	
		[Fact]
		public void NewDocumentStartsEmptyIsSavedInTheNewFileEncodingAndLaterFilesKeepBackups() {
			string fn = null;
			// The Rule answers Yes to the new-document prompt, fills in fn in the file dialog, and
			// answers OK to anything else.
			using( var a = new App( null, ( f, s ) => s.Contains( "新規文書編集" ) ? DialogResult.Yes : f.GetType().Name == "DialogForm" ? App.FileDialog( f, fn ) : DialogResult.OK ) ) {
				a.Mf.ExRead( Doc( "u8.txt", Encoding.UTF8 ), null );	// 前の文書は UTF-8
				a.Menu( "ファイル", "新規作成" );
				// A new document holds only the end mark, and the title counts it as 1 character.
				Assert.Equal( "\x1a", G.tbf.ToString() );
				Assert.Equal( "新規文書.txt", G.fn );
				Assert.Contains( "新規文書.txt 1文字", a.Mf.Text );
				// Save As of the new document takes its encoding from nec_s, so the file begins
				// with the FE FF byte order mark.
				G.nec_s = 4;	// 新規文書ﾌｧｲﾙ形式 UTF-16BE
				fn = Path.Combine( Directory.GetCurrentDirectory(), "new.txt" );
				a.Menu( "ファイル", "名前を付けて保存" );
				Assert.Equal( new byte[] { 0xfe, 0xff }, File.ReadAllBytes( fn ).Take( 2 ) );
				a.Menu( "ファイル", "新規作成" );
				string sj = Doc( "sj.txt", Encoding.GetEncoding( "shift_jis" ) );
				a.Mf.ExRead( sj, null );	// 読んだ文書は上書き保存で .bak を残す
				G.fn = sj;
				// Inserting 序 marks the document changed, so 上書き保存 writes it and leaves sj.bak.
				Mfm.imetb.Text = "序";
				a.Menu( "ファイル", "上書き保存" );
				Assert.True( File.Exists( Path.ChangeExtension( sj, ".bak" ) ) );
			}
		}

		[Fact]
		public void OpenFromMenuAndHistoryListsNewestFirstAndOpensOne() {
			string sj = null, u8 = null;
			int step = 0;
			// The first file dialog gets sj and the second u8. The history window checks the
			// newest-first order, selects the older entry and clicks 開く, returning null because
			// that click closes the window itself.
			using( var a = new App( null, ( f, s ) => {
				if( f.GetType().Name == "DialogForm" ) {
					return App.FileDialog( f, step++ == 0 ? sj : u8 );
				}
				if( f is Log ) {
					var lb = f.Controls.OfType<ListBox>().Single();
					Assert.EndsWith( u8, (string)lb.Items[0] );
					Assert.EndsWith( sj, (string)lb.Items[1] );
					lb.SelectedIndex = 1;
					f.Controls.OfType<Button>().Single().PerformClick();
					return null;
				}
				return DialogResult.OK;
			} ) ) {
				sj = Doc( "sj.txt", Encoding.GetEncoding( "shift_jis" ) );
				u8 = Doc( "u8.txt", Encoding.UTF8, "UTF-8の文書\r\n" );
				a.Menu( "ファイル", "文書を開く" );
				Assert.Equal( sj, G.fn );
				a.Menu( "ファイル", "文書を開く" );
				Assert.Equal( u8, G.fn );
				Assert.StartsWith( "UTF-8の文書", G.tbf.ToString() );
				a.Menu( "編集履歴" );
				Assert.Equal( sj, G.fn );
				Assert.StartsWith( Text, G.tbf.ToString() );
				Assert.Contains( "sj.txt", a.Mf.Text );
			}
		}

		[Fact]
		public void DroppedFileIsShownAndRead() {
			using( var a = new App( null, ( f, s ) => s.Contains( "この文書を読込みますか" ) ? DialogResult.Yes : DialogResult.OK ) ) {
				string fn = Doc( "drop.txt", Encoding.UTF8, "短い\r\n" );
				// bp is set past the end of the short document; the x later landing at index 0
				// shows that the drop left the cursor at the start.
				G.bp = 100;	// 前の文書の後ろの方
				var d = new DataObject( DataFormats.FileDrop, new string[] { fn } );
				// OnDragDrop is protected, so App.Call reaches it; the confirmation dialog shows
				// the file's text (短い), and Yes reads the file.
				App.Call( a.Mf, "OnDragDrop", new DragEventArgs( d, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy ) );
				Assert.True( a.Saw( "短い" ) );
				Assert.Equal( fn, G.fn );
				Mfm.imetb.Text = "x";
				Assert.Equal( "x短い\r\n\x1a", G.tbf.ToString() );
			}
		}

		[Fact]
		public void OverwriteKeepsABackupAndIsRefusedWhenUnchangedOrWithoutFolder() {
			using( var a = new App() ) {
				string fn = Doc( "ow.txt", Encoding.UTF8 );
				a.Mf.ExRead( fn, null );
				G.fn = fn;
				a.Menu( "ファイル", "上書き保存" );
				// With nothing changed, overwrite is refused with a notice.
				Assert.True( a.Saw( "文書は変更されていません" ) );
				G.bp = 0;
				Mfm.imetb.Text = "序";
				a.Menu( "ファイル", "上書き保存" );
				// The saved file keeps the end mark, while the .bak holds the file as it was
				// before, without the mark.
				Assert.Equal( "序" + Text + "\x1a", File.ReadAllText( fn ) );
				Assert.Equal( Text, File.ReadAllText( Path.ChangeExtension( fn, ".bak" ) ) );
				Assert.False( G.udf );
				Assert.DoesNotContain( "[編集]", a.Mf.Text );
				// A bare name with no folder is refused even though the document is changed.
				G.fn = "名無し.txt";
				G.udf = true;
				a.Menu( "ファイル", "上書き保存" );
				Assert.True( a.Saw( "保存先のフォルダ指定が在りません" ) );
			}
		}

		[Fact]
		public void SaveAsWritesInTheEncodingOfTheSettings() {
			string fn = null;
			using( var a = new App( null, ( f, s ) => f.GetType().Name == "DialogForm" ? App.FileDialog( f, fn ) : DialogResult.OK ) ) {
				fn = Path.Combine( Directory.GetCurrentDirectory(), "be.txt" );
				// Save As here follows ec_s: the file starts with FE FF and decodes back to the
				// whole buffer, end mark included.
				G.ec_s = 4;	// UTF-16BE
				a.Menu( "ファイル", "名前を付けて保存" );
				Assert.Equal( fn, G.fn );
				Assert.Equal( new byte[] { 0xfe, 0xff }, File.ReadAllBytes( fn ).Take( 2 ) );
				Assert.Equal( G.tbf.ToString(), File.ReadAllText( fn, Encoding.BigEndianUnicode ) );
				Assert.False( G.udf );
			}
		}

		[Fact]
		public void TrialSaveCutsTextOver4000CharactersWithANote() {
			using( var a = new App() ) {
				// Resets the text to the end mark alone, then inserts 4500 characters, a line
				// break and いう in front of it.
				G.tbf.Clear().Append( "\x1a" );
				Und.tbfOp( 0, 0, new string( 'あ', 4500 ) + "\r\nいう" );
				string fn = Path.Combine( Directory.GetCurrentDirectory(), "long.txt" );
				Assert.True( Mfm.ExWrite( 2, fn, null, 2 ) );
				Assert.True( a.Saw( "Limit:保存文字数制限" ) );
				string s = File.ReadAllText( fn );
				// The cut falls at the end of the paragraph that crosses 4000 characters, so the
				// whole 4500-character paragraph stays, the note follows it, and the next
				// paragraph いう is dropped.
				Assert.StartsWith( new string( 'あ', 4500 ) + "\r\n※この文書は", s );	// 4000 文字を越えた段落の末で切る
				Assert.DoesNotContain( "いう", s );
			}
		}

		[Fact]
		public void AutoSaveNumbersBesideTheDocumentAndWraps() {
			int n = 0;
			// Because returning null leaves the form unanswered, the next tick calls Rule again on
			// the same Env window; that second call types 0 minutes and presses OK, and the test
			// then expects asmin to remain 1.
			using( var a = new App( null, ( f, s ) => {
				if( f is Env ) {	// 手動実行を押してから閉じる　二度目は経過時間 0 を入れて設定
					if( n++ > 0 ) {
						( f.Controls.Find( "asmin", true )[0] as NumericUpDown ).Text = "0";
						( f.Controls.Find( "ok", true )[0] as Button ).PerformClick();
						return null;
					}
					// Deferred with BeginInvoke so the handler runs inside the modal window's
					// message loop rather than in the middle of the timer tick.
					f.BeginInvoke( (System.Action)( () => App.Call( f, "autoexe_Click", null, System.EventArgs.Empty ) ) );
					return null;
				}
				return DialogResult.OK;
			} ) ) {
				string fn = Doc( "as.txt", Encoding.UTF8 );
				string dir = Path.GetDirectoryName( fn );
				a.Mf.ExRead( fn, null );
				G.fn = fn;
				G.asrec = 2;
				G.asminCk = true;
				G.asmin = 1;
				Auto.asTime = 5;
				// With asminCk on, asmin 1 and asTime 5, this tick saves, numbered 01 beside the
				// document.
				App.Call( typeof( Auto ), "asvTimeUp", null, System.EventArgs.Empty );	// 1 分 = 6 回目
				Assert.True( File.Exists( Path.Combine( dir, "自動保存01_as.txt" ) ) );
				System.Threading.Thread.Sleep( 1100 );	// 更新日時が新しい順で番号を決める
				a.Menu( "設 定", "環境設定" );	// 手動実行
				// The manual run takes the next number, 02.
				Assert.True( a.Saw( "自動保存02_as.txt" ) );
				Assert.Equal( 1, G.asmin );
				App.Call( typeof( Auto ), "asvTimeUp", null, System.EventArgs.Empty );
				System.Threading.Thread.Sleep( 1100 );	// 更新日時が新しい順で番号を決める
				// With asrec 2 the numbering wraps instead of creating 03, and 01 ends up newer
				// than 02.
				Assert.True( Auto.autoSave( null ) );
				Assert.False( File.Exists( Path.Combine( dir, "自動保存03_as.txt" ) ) );
				Assert.True( File.GetLastWriteTime( Path.Combine( dir, "自動保存01_as.txt" ) ) > File.GetLastWriteTime( Path.Combine( dir, "自動保存02_as.txt" ) ) );
				foreach( string f in Directory.GetFiles( dir, "自動保存*" ) ) {
					File.Delete( f );
				}
				G.asmuch = G.aschrCk = true;	// 両条件: 字数だけ満たした刻みでは数を残し、時間も満ちた刻みで保存
				G.aschr = 5;
				Mfm.imetb.Text = "abcde";
				Auto.asTime = 0;
				App.Call( typeof( Auto ), "asvTimeUp", null, System.EventArgs.Empty );
				Auto.asTime = 5;
				App.Call( typeof( Auto ), "asvTimeUp", null, System.EventArgs.Empty );
				// The files were deleted above, so numbering starts again at 01.
				Assert.True( File.Exists( Path.Combine( dir, "自動保存01_as.txt" ) ) );
			}
		}

		[Fact]
		public void DocumentInfoShowsNameFolderEncodingAndCounts() {
			using( var a = new App() ) {
				string fn = Doc( "inf.txt", Encoding.UTF8 );
				a.Mf.ExRead( fn, null );
				G.fn = fn;
				// Inf reads G when it is created, so the expected counts are taken from G.rwmx and
				// G.lpmx after these calls.
				Mfm.afterExRead();
				a.Mf.ExInvalid( true );
				a.Context( "文書情報" );
				Assert.True( a.Saw( "Inf:文書情報|文書名：inf.txt\nフォルダ：" + Path.GetDirectoryName( fn ) ) );
				Assert.True( a.Saw( "形式：utf-8\n文字数：" + G.tbf.Length + "\n段落数：" + G.rwmx + "\n列数：" + G.lpmx ) );
			}
		}

		[Fact]
		public void ClosingAChangedDocumentAsksToSave() {
			// キャンセル keeps the window open; はい with the save dialog cancelled also keeps it open;
			// いいえ closes without saving.
			DialogResult answer = DialogResult.Cancel;
			using( var a = new App( null, ( f, s ) => s.Contains( "ファイルを保存しますか" ) ? answer : f.GetType().Name == "DialogForm" ? DialogResult.Cancel : DialogResult.OK ) ) {
				// Makes the document changed, so closing asks first.
				Mfm.imetb.Text = "x";
				a.Mf.Close();
				App.Pump();
				Assert.False( a.Mf.IsDisposed );
				Assert.NotNull( Mfm.blkTimer );	// カーソルは点滅を続ける
				answer = DialogResult.Yes;	// 保存画面を取消しても閉じない
				a.Mf.Close();
				App.Pump();
				// Answering はい opened the save dialog, which the Rule cancels.
				Assert.True( a.Saw( "DialogForm:Save" ) );
				Assert.False( a.Mf.IsDisposed );
				answer = DialogResult.No;
				a.Mf.Close();
				App.Pump();
				Assert.True( a.Mf.IsDisposed );
			}
		}
	}
}
