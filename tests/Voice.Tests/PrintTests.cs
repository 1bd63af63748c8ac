/*
 * Check printing through the menus and through Mfm.pd_PrintPage directly. PreviewPrintController
 * renders pages in memory, so nothing reaches a printer. The App callback ticks the PrtEnv boxes
 * or, for the print dialogs, records which paper the preview and the print job use.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Voice.Tests {
	public class PrintTests {
		[Fact]
		public void PrintPageDrawsEachPageAndStopsAfterTheLast() {
			using( var a = new App( null, ( f, s ) => {
				if( f is PrtEnv ) {	// 文書名と頁番号を付ける
					foreach( CheckBox c in f.Controls[0].Controls[1].Controls.OfType<CheckBox>() ) {
						c.Checked = true;
					}
				}
				return DialogResult.OK;
			} ) ) {
				// With no paper chosen by page setup, preview and print each stop with one
				// message.
				G.psz = null;
				a.Menu( "ファイル", "印刷プレビュー" );
				a.Menu( "ファイル", "印 刷" );
				Assert.Equal( 2, a.Seen.Count( s => s.Contains( "先に「ページ設定」を" ) ) );
				a.Menu( "ファイル", "印刷補助設定" );
				Assert.True( PrtEnv.titlf && PrtEnv.pagef );
				var pd = new PrintDocument() { PrintController = new PreviewPrintController() };
				pd.PrintPage += a.Mf.pd_PrintPage;
				pd.PrinterSettings.FromPage = 1;
				pd.PrinterSettings.ToPage = 2;
				// Printing pages 1 to 2 from column 0 must render two pages and leave G.cl one
				// page on, at G.line. The handler therefore advances between pages but not past
				// the last.
				Mfm.curPageNumber = 1;
				Mfm.lastPageNumber = 2;
				G.cl = 0;
				pd.Print();
				Assert.Equal( 2, ( (PreviewPrintController)pd.PrintController ).GetPreviewPageInfo().Length );
				Assert.Equal( G.line, G.cl );
			}
		}

		[Fact]
		public void PreviewAndPrintUseThePaperOfPageSetup() {
			string preview = null, printed = null;
			// CommonDialog shows its dialogs in a private nested DialogForm whose owner field
			// holds the dialog, and the callback uses this to recognise the form of the
			// PrintDialog.
			FieldInfo owner = typeof( CommonDialog ).GetNestedType( "DialogForm", BindingFlags.NonPublic ).GetField( "owner", BindingFlags.NonPublic | BindingFlags.Instance );
			using( var a = new App( null, ( f, s ) => {
				if( f is PrintPreviewDialog ) {
					preview = ( (PrintPreviewDialog)f ).Document.DefaultPageSettings.PaperSize.PaperName;
				} else if( owner.DeclaringType.IsInstanceOfType( f ) && owner.GetValue( f ) is PrintDialog ) {
					PrintDocument d = ( (PrintDialog)owner.GetValue( f ) ).Document;
					d.PrintController = new PreviewPrintController();	// プリンタへは送らず、pd_PrintPage に届く用紙を見る
					d.PrintPage += ( o, e ) => printed = e.PageSettings.PaperSize.PaperName;
				}
				return DialogResult.OK;
			} ) ) {
				G.psz = new PaperSize( "A5", 583, 827 );
				a.Menu( "ファイル", "印刷プレビュー" );
				a.Menu( "ファイル", "印 刷" );
				Assert.Equal( "A5", preview );
				Assert.Equal( "A5", printed );
			}
		}
	}
}
