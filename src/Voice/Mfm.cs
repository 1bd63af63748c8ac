using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Reflection;
using System.Diagnostics;
using System.Management;
using Google.Cloud.Speech.V1;

namespace Voice {
	/// <summary>
	/// The main form. Its handlers and its static helpers both work on the static fields of G, and
	/// the static helpers reach this instance through G.mf, which Mfm_Load sets first.
	/// </summary>
	public class Mfm : Form {
		/// <summary>
		/// Only MsgDsp calls this, to sound a 300 Hz tone for one second.
		/// </summary>
		[DllImport( "kernel32.dll" )]
		static extern bool Beep( uint dwFreq, uint dwDuration );

		/// <summary>
		/// Page being printed. print_Click and pview_Click set it before printing starts,
		/// pd_PrintPage advances it, and onDraw mode 5 writes it in the footer as "current/last".
		/// </summary>
		public static int		curPageNumber;
		/// <summary>
		/// Last page of the current print run, shown after the slash in the footer that onDraw mode
		/// 5 draws.
		/// </summary>
		public static int		lastPageNumber;

		/// <summary>
		/// Printer chosen in the last print dialog of this session; print_Click preselects it
		/// whenever it is not empty.
		/// </summary>
		static string			pn ="";

		/// <summary>
		/// Search and replace window. Jump_Click opens a new one only while this is null, so it
		/// must be set back to null before another can open.
		/// </summary>
		public static Jmp		jmpDb = null;
		/// <summary>
		/// Voice input window, guarded the same way as jmpDb: voice_Click opens one only while this
		/// is null.
		/// </summary>
		public static Voice		vicDb = null;

		/// <summary>
		/// Paragraph-end mark. Mfm_Load loads it from resources, and onDraw mode 0 draws it at each
		/// '\r' when G.crlF is set.
		/// </summary>
		public static Image		CR;
		/// <summary>
		/// End-of-document mark, drawn by onDraw mode 0 where the 0x1a character sits.
		/// </summary>
		public static Image		EOF;


		/// <summary>
		/// Set to true by every ExInvalid call.
		/// </summary>
		public static bool invalExec = false;
		/// <summary>
		/// Side of the square used for the IME composition boxes and the cursor frame. It is set to
		/// 1.2 times the measured text width each time onDraw measures the font again.
		/// </summary>
		static float sqr;

		private const int SW_SCROLLCHILDREN = 0x0001;
		private const int TRANSPARENT = 1;
		/// <summary>
		/// Settings file name. loadGlobals, loadOldGlobals and binarySave put it in the folder
		/// above the per-version application data folder.
		/// </summary>
		private const string envfn = @"GsKai.env";
		/// <summary>
		/// True when loadGlobals found no settings file; Mfm_Shown then shows the welcome dialog
		/// once and clears the flag.
		/// </summary>
		private bool firstWake = false;
		/// <summary>
		/// Result of getOsNum: 0 other, 1 and 2 as listed there. Several drawing offsets in onDraw
		/// and _Cursor change when it is below 1 or above 0.
		/// </summary>
		public static int	osVer;
		/// <summary>
		/// Hidden IME text box. Mfm_Load creates it at zero height inside a panel; page_Click
		/// switches its IME off and on around the page setup dialog.
		/// </summary>
		public static ImeTx imetb;
		private const int WM_CHAR = 0x0102;
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_SYSKEYDOWN = 0x0104;

		private const int GCS_RESULTREADSTR = 0x0200;


		/// <summary>
		/// Tick counter for blinkExec. It runs from 0 to G.crCyc and back to 0.
		/// </summary>
		private	int		blink;
		/// <summary>
		/// Form width when a resize started. Mfm_ResizeEnd divides by it and by yb to scale the
		/// font and the grid.
		/// </summary>
		private	int		xb;
		/// <summary>
		/// Form height when a resize started.
		/// </summary>
		private	int		yb;

		public static Point tagSz = new Point( 20, 20 );

		/// <summary>
		/// Scroll value saved while the thumb is being dragged. Mfm_Scroll compares it with the
		/// OldValue of the ThumbPosition event to see whether the thumb was let go where the drag
		/// began.
		/// </summary>
		private int	thPos = -1;
		/// <summary>
		/// Target line that hSB_MouseMove computes from the mouse position over a scroll bar; -1
		/// means no jump is pending, and hSB_ValueChanged resets it to -1 after using it.
		/// </summary>
		private int	vLine = -1;
		/// <summary>
		/// It is set just before Mfm_Scroll calls hSB_ValueChanged itself, so that the Scroll event
		/// which follows returns at once.
		/// </summary>
		private bool tsumamiExe = false;		//つまみ直下処理時使用中フラグ
		public  static bool txtChecked = false;

		/// <summary>
		/// True from a left MouseDown until MouseUp sees a non-empty mark; MouseMove extends the
		/// mark only while it is set.
		/// </summary>
		private bool _isDraging;
		/// <summary>
		/// Point where the left button went down. It is copied into G.dp as the start of the drag.
		/// </summary>
		private Point _diffPoint;
		/// <summary>
		/// Preview window shown while the mouse hovers over the active scroll bar; it is null
		/// whenever none is open.
		/// </summary>
		private Look look;

		/// <summary>
		/// Returns an HFONT as an int; genTxFont casts it to IntPtr and keeps it in TxFont for
		/// onDraw.
		/// </summary>
		[DllImport( "gdi32.dll", CharSet = CharSet.Auto )]
		public static extern int CreateFontIndirect( [In, MarshalAs( UnmanagedType.LPStruct )]LOGFONT lplf );
		/// <summary>
		/// Sequential layout marshalled as LPStruct, so the field order below must stay the same as
		/// the Win32 LOGFONT; genTxFont fills it through Font.ToLogFont and then overrides some
		/// fields.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
		public class LOGFONT {
			/// <summary>
			/// Height in logical units, as copied from the Font by ToLogFont.
			/// </summary>
			public int lfHeight;
			public int lfWidth;
			//  Specifies the width, in logical units, of the font. If this member is zero,
			//  the font mapper chooses a closest match value. The closest match value is
			//  determined by comparing the absolute values of the difference between the
			//  current device's aspect ratio and the digitized aspect ratio of available
			//  fonts.

			public int lfEscapement;
			//  Specifies the angle, in tenths of degrees, between the escapement vector
			//  and the x-axis of the device. The escapement vector is parallel to the base
			//  line of a row of text. When the graphics mode is set to GM_ADVANCED, you can
			//  specify the escapement angle of the string independently of the orientation
			//  angle of the string's characters. When the graphics mode is set to GM_COMPATIBLE,
			//  lfEscapement specifies both the escapement and orientation. You should set
			//  lfEscapement and lfOrientation to the same value.

			public int lfOrientation;
			//  Specifies the angle, in tenths of degrees, between each character's base line
			//  and the x-axis of the device.

			public ImeTx.FontWeight lfWeight;
			//  Specifies the weight of the font, which ranges from 0 through 1000. For example,
			//  400 is normal and 700 is bold. Using the predefined constants for the weight
			//  may not result in the best font for your application. If you use your own
			//  weights, instead of the provided FW_ constants, the font-mapping process is
			//  more likely to find a good match. For an existing font (such as Arial), setting
			//  the actual weight (that is, 650) instead of using the constants (that is,
			//  FW_BOLD), is more likely to find a closer match, or simulated like results.
			//  If this value is zero, a default weight is used.

			[MarshalAs( UnmanagedType.U1 )]
			public bool lfItalic;
			//  Specifies an italic font if set to TRUE.

			[MarshalAs( UnmanagedType.U1 )]
			public bool lfUnderline;
			//  Specifies an underlined font if set to TRUE.

			[MarshalAs( UnmanagedType.U1 )]
			public bool lfStrikeOut;
			//  Specifies a strikeout font if set to TRUE.

			public ImeTx.FontCharSet lfCharSet;
			//  Specifies the character set. The following values are predefined:

			public ImeTx.FontPrecision lfOutPrecision;
			//  Specifies the output precision. The output precision defines how closely the
			//  output must match the requested font's height, width, character orientation,
			//  escapement, pitch, and font type. It can be one of the following values:

			public ImeTx.FontClipPrecision lfClipPrecision;
			//  Specifies the clipping precision. The clipping precision defines how to clip
			//  characters that are partially outside the clipping region. It can be one or
			//  more of the following values:

			public ImeTx.FontQuality lfQuality;
			//  Specifies the output quality. The output quality defines how carefully the
			//  graphics device interface (GDI) must attempt to match the logical-font attributes
			//  to those of an actual physical font. It can be one of the following values:

			public ImeTx.FontPitchAndFamily lfPitchAndFamily;
			//  Specifies the pitch and family of the font. The two low-order bits specify
			//  the pitch of the font and can be one of the following values:

			[MarshalAs( UnmanagedType.ByValTStr, SizeConst=32 )]
			public string lfFaceName;
			//  A null-terminated string that specifies the typeface name of the font. The
			//  length of this string must not exceed 32 characters, including the terminating
			//  null character. The EnumFontFamiliesEx function can be used to enumerate
			//  the typeface names of all currently available fonts. For more information
			//  see the Remarks section.

			public override string ToString() {
				// Builds a multi-line text dump of every field, with one "name: value" line each,
				// for diagnostic logging.
				var sb = new StringBuilder();
				sb.Append( "\nLOGFONT設定内容\n" );
				sb.AppendFormat( "   lfFaceName: {0}\n", this.lfFaceName );
				sb.AppendFormat( "   lfHeight: {0}\n", this.lfHeight );
				sb.AppendFormat( "   lfWidth: {0}\n", this.lfWidth );
				sb.AppendFormat( "   lfEscapement: {0}\n", this.lfEscapement );
				sb.AppendFormat( "   lfOrientation: {0}\n", this.lfOrientation );
				sb.AppendFormat( "   lfWeight: {0}\n", this.lfWeight );
				sb.AppendFormat( "   lfItalic: {0}\n", this.lfItalic );
				sb.AppendFormat( "   lfUnderline: {0}\n", this.lfUnderline );
				sb.AppendFormat( "   lfStrikeOut: {0}\n", this.lfStrikeOut );
				sb.AppendFormat( "   lfCharSet: {0}\n", this.lfCharSet );
				sb.AppendFormat( "   lfOutPrecision: {0}\n", this.lfOutPrecision );
				sb.AppendFormat( "   lfClipPrecision: {0}\n", this.lfClipPrecision );
				sb.AppendFormat( "   lfQuality: {0}\n", this.lfQuality );
				sb.AppendFormat( "   lfPitchAndFamily: {0}\n", this.lfPitchAndFamily );
				return sb.ToString();
			}
		}

		[DllImport( "user32.dll" )]
		private static extern int ScrollWindowEx( IntPtr hWnd, int dx, int dy, IntPtr prcScroll, IntPtr prcClip, IntPtr hrgnUpdate, IntPtr prcUpdate, uint flags );

		[DllImport( "gdi32.dll", CharSet = CharSet.Auto )]
		private static extern int TextOut( IntPtr hdc, int x, int y, string text, int length );

		/// <summary>
		/// onDraw uses this to draw a whole text line in one call; lpDx gives the advance after
		/// each character, which puts every character on its own grid cell.
		/// </summary>
		[DllImport( "gdi32.dll", CharSet = CharSet.Unicode )]
		private static extern bool ExtTextOut(
			IntPtr hdc,
			int X,
			int Y,
			uint fuOptions,
			[In] ref RECT lprc,
			[MarshalAs( UnmanagedType.LPWStr )] string lpString,
			uint cbCount,
			[In] int[] lpDx );

		[Flags]
		public enum ETOOptions : uint {
			ETO_CLIPPED = 0x004,
			ETO_GLYPH_INDEX = 0x0010,
			ETO_IGNORELANGUAGE = 0x1000,
			ETO_NUMERICSLATIN = 0x0800,
			ETO_NUMERICSLOCAL = 0x0400,
			ETO_OPAQUE = 0x0002,
			ETO_PDY = 0x2000,
			ETO_RTLREADING = 0x0800
		}
		/// <summary>
		/// onDraw passes TRANSPARENT (1) so the text does not paint over the grid or the background
		/// image.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		public static extern int SetBkMode( IntPtr hdc, int iMode );

		[DllImport( "gdi32.dll" )]
		private static extern int SetTextColor( IntPtr hdc, int color );

		[DllImport( "gdi32.dll" )]
		private static extern IntPtr SelectObject( IntPtr hdc, IntPtr hgdiobj );

		[DllImport( "gdi32.dll" )]
		private static extern bool DeleteObject( IntPtr objectHandle );

		[DllImport( "user32.dll" )]
		private static extern IntPtr GetDC( IntPtr hwnd );

		[DllImport( "user32.dll" )]
		private static extern IntPtr ReleaseDC( IntPtr hwnd, IntPtr hdc );

		[DllImport( "user32.dll" )]
		private static extern bool DestroyCaret();

		[DllImport( "USER32.DLL" )]
		private static extern IntPtr SendMessage( IntPtr hWnd, int Msg, int wParam, ref Point lParam );

		/// <summary>
		/// Win32 RECT layout; onDraw passes an all-zero one with ETO_OPAQUE.
		/// </summary>
		[StructLayout( LayoutKind.Sequential )]
		public struct RECT {
			/// <summary>
			/// 矩形の左上の X 座標
			/// </summary>
			public int _Left;
			/// <summary>
			/// 矩形の左上の Y 座標
			/// </summary>
			public int _Top;
			/// <summary>
			/// 矩形の右下の X 座標
			/// </summary>
			public int _Right;
			/// <summary>
			/// 矩形の右下の Y 座標
			/// </summary>
			public int _Bottom;
		}

		/// <summary>
		/// Asks first and, on Yes, replaces the document with one holding only the 0x1a marker. It
		/// then resets the position state and the undo history and lays the document out again.
		/// </summary>
		public void newtx_Click( object sender, EventArgs e ) {
			if( MSB.Show( "新規文書編集を始めますか？", "確認",
			 MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation )
			 == DialogResult.Yes ) {
				G.fn = "新規文書.txt";
				G.udf = false;
				G.newf = true;
				G.ec_f = 0;	// 保存は新規文書ﾌｧｲﾙ形式で
				// The buffer is never left empty: onDraw returns at once when G.tsz is below 1,
				// and the layout loops need the marker to stop.
				G.tbf = new StringBuilder( "\x1a" );
				G.tsz = 1;
				G.bp = 0;
				G.cl = 0;
				// Caret cell at the top left and byte position 0, which matches G.bp above.
				G.cp = new Point( 0, 0 );
				Und.tbfOpInit();
				ExInvalid( true );
			}
		}

		/// <summary>
		/// The stream from OpenFile only shows that the file can be opened; ExRead reads it again
		/// by name and may refuse, for example when the user keeps unsaved edits. Only a successful
		/// read updates the name, rebuilds the layout through afterExRead and logs the load.
		/// </summary>
		public void openFileDialog_Click( object sender, EventArgs e ) {
			Stream myStream = null;
			var openFileDialog = new OpenFileDialog();

			openFileDialog.InitialDirectory = G.path;
			openFileDialog.Filter = "テキストファイル (*.txt)|*.txt";
			openFileDialog.RestoreDirectory = true;

			if( openFileDialog.ShowDialog() == DialogResult.OK ) {
				try {
					if( (myStream = openFileDialog.OpenFile()) != null ) {
						using( myStream ) {
							if( ExRead( openFileDialog.FileName, null ) ) {
								G.path = openFileDialog.InitialDirectory;
								G.fn = openFileDialog.FileName;
								// Start at the first paragraph; afterExRead turns G.row into the
								// first line of that paragraph.
								G.row = 0;
								afterExRead();
								ExInvalid( true );
								Log._logLdSv();
							}
						}
					}

				} catch( Exception ex ) {
					// Any exception from opening or reading ends up here, so a failed read leaves
					// the old document and name in place.
					MSB.Show( "Error: Could not read file from disk. Original error: " + ex.Message );
				}
			}
		}

		/// <summary>
		/// Saves over G.fn with no dialog. It refuses when nothing has changed or when the name has
		/// no folder: getFnames mode 0 adds a backslash to the folder, so a bare name such as
		/// "新規文書.txt" gives "\" of length 1, which is below 3.
		/// </summary>
		public void overWrite_Click( object sender, EventArgs e ) {
			if( G.udf == false ) {
				MSB.Show( "文書は変更されていません。\n「名前を付けて保存」は実行出来ます。", "上書き保存実行確認", 5000 );
				return;
			}
			if( getFnames( 0, G.fn ).Length < 3 ) {
				MSB.Show( G.fn + "\n\nこの文書名には保存先のフォルダ指定が在りません。\n名前を付けて保存を行なってください。", "上書き保存実行確認", 5000 );
				return;
			}
			// An encoding the user picked (G.ec_s above 0) wins over the one found at load time
			// (G.ec_f); ExWrite falls back to G.nec_s when the result is still below 1.
			int eno = G.ec_f;
			if( G.ec_s > 0 ) {
				eno = G.ec_s;
			}
			if( ExWrite( 0, G.fn, null, eno ) ) {
				G.udf = false;
				MSB.Show( G.fn + "\n\nを上書き保存しました。", "保存確認", 2000 );
				// After a successful write the undo history restarts, so undo cannot step back
				// past the saved state.
				Und.tbfOpInit();
				ExInvalid( false );
			}
		}

		/// <summary>
		/// Before the dialog opens, backOpe(0) copies the current file to a .bak file; ExWrite mode
		/// 1 later either restores or deletes that copy. The dialog's stream is handed to ExWrite,
		/// which writes through it and closes it.
		/// </summary>
		public void saveFileDialog_Click( object sender, EventArgs e ) {
			backOpe( 0 );
			Stream myStream = null;
			var saveFileDialog1 = new SaveFileDialog();

			// The dialog starts with the current file name, without its folder.
			saveFileDialog1.FileName = getFnames( 1, G.fn );
			saveFileDialog1.InitialDirectory = G.path;
			saveFileDialog1.Filter = "テキストファイル (*.txt)|*.txt";
			saveFileDialog1.RestoreDirectory = true;

			saveFileDialog1.OverwritePrompt = true;
			if( saveFileDialog1.ShowDialog() == DialogResult.OK ) {
				if( (myStream = saveFileDialog1.OpenFile()) != null ) {
					int eno = G.ec_f;
					if( G.ec_s > 0 ) {
						eno = G.ec_s;
					}
					var fout = (System.IO.FileStream)myStream;
					// The cast holds because SaveFileDialog.OpenFile returns a FileStream.
					if( ExWrite( 1, saveFileDialog1.FileName, fout, eno ) ) {
						// Name and flags change only when the write succeeded, so a declined or
						// failed save keeps the old name and the edited flag.
						G.fn = saveFileDialog1.FileName;
						G.udf = false;
						G.newf = false;
						Und.tbfOpInit();
						Log._logLdSv();
						ExInvalid( false );
					}
					myStream.Close();
				}
			}
		}

		/// <summary>
		/// Page setup. If no paper is stored, or the stored one is custom, it picks the printer's
		/// "A4" entry. The stored landscape and margins go into the dialog, and the results are
		/// copied back to G only on OK. The IME is off while the dialog is open.
		/// </summary>
		public void page_Click( object sender, EventArgs e ) {
			imetb.ImeMode = ImeMode.Off;
			var pDoc = new PrintDocument();
			pDoc.PrintPage += new PrintPageEventHandler( this.pd_PrintPage );
			pDoc.DocumentName = getFnames( 2, G.fn );
			// If the printer lists no "A4", G.psz keeps its previous value.
			if( G.psz == null || G.psz.Kind == PaperKind.Custom ) {
				foreach( PaperSize ps in pDoc.PrinterSettings.PaperSizes ) {
					if( ps.PaperName == "A4" ) {
						G.psz = ps;
						C.l( G.psz.ToString() );
						break;
					}
				}
			}
			pDoc.DefaultPageSettings.PaperSize = G.psz;
			pDoc.DefaultPageSettings.Landscape = G.plnd;
			pDoc.DefaultPageSettings.Margins = G.pmrg;

			var psd = new PageSetupDialog();
			psd.Document = pDoc;
			psd.AllowPrinter = true;	// プリンタボタンを使用可
			psd.EnableMetric = true;	// 単位にメートルを使用
			psd.ShowHelp = true;		// 「ヘルプ」ボタン
			psd.HelpRequest += new EventHandler( this.psd_HelpRequest );
			if( psd.ShowDialog() == DialogResult.OK ) {
				G.psz = pDoc.DefaultPageSettings.PaperSize;
				C.l( G.psz.ToString() );
				G.plnd = pDoc.DefaultPageSettings.Landscape;
				G.pmrg = pDoc.DefaultPageSettings.Margins;
				// In landscape the size is shown height first, so the numbers read in the order of
				// the turned page.
				MSB.Show( "用紙を " + G.psz.PaperName + "\n"
					+ ( G.plnd
					? G.psz.Height.ToString() + " x " + G.psz.Width.ToString()
					: G.psz.Width.ToString() + " x " + G.psz.Height.ToString()
					) + "\nに設定しました。",
					"ページ設定", 3000 );

			}
			imetb.ImeMode = ImeMode.On;
		}

		public void prtenv_Click( object sender, EventArgs e ) {
			new PrtEnv().ShowDialog( this );
		}

		/// <summary>
		/// Print preview. It needs a stored paper size and shows one page, since FromPage and
		/// ToPage are both 1. The page starts at the current top line G.cl, because pd_PrintPage
		/// moves G.cl only when more pages follow.
		/// </summary>
		public void pview_Click( object sender, EventArgs e ) {// 印刷プレビュー
			if( G.psz == null ) {
				MSB.Show( "先に「ページ設定」を\n実行してください。", "プレビューエラー", 3000 );
				return;
			}
			var pDoc = new PrintDocument();
			pDoc.DefaultPageSettings.PaperSize = G.psz;
			pDoc.DefaultPageSettings.Landscape = G.plnd;
			pDoc.DefaultPageSettings.Margins = G.pmrg;
			pDoc.PrintPage += new PrintPageEventHandler( this.pd_PrintPage );
			var pDlg = new PrintPreviewDialog();
			pDlg.StartPosition = FormStartPosition.Manual;
			pDlg.SetBounds( G.MfmRect.X, G.MfmRect.Y, G.MfmRect.Width, G.MfmRect.Height + 30 ); //初回表示サイズ設定
			pDlg.PrintPreviewControl.Zoom = 0.8f;
			pDlg.Document = pDoc;
			// pd_PrintPage swaps in the margin box on the page whose number equals FromPage, so
			// curPageNumber must start at that same value.
			curPageNumber = 1;
			lastPageNumber = curPageNumber;
			pDoc.PrinterSettings.FromPage = curPageNumber;
			pDoc.PrinterSettings.ToPage = curPageNumber;
			pDlg.ShowDialog();
			// Repaint the screen with the restored client area once the preview closes.
			ExInvalid( false );
		}

		/// <summary>
		/// Prints a range of pages. The page count is G.lpmx / G.line + 1: with 45 laid-out lines
		/// and 20 lines per page that gives 3. On OK, G.cl moves to the first line of the start
		/// page and is restored after Print returns.
		/// </summary>
		public void print_Click( object sender, EventArgs e ) {// 印刷
			if( G.psz == null ) {
				MSB.Show( "先に「ページ設定」を\n実行してください。", "プレビューエラー", 3000 );
				return;
			}
			var pDoc = new PrintDocument();
			pDoc.DocumentName = getFnames( 2, G.fn );// 文書ファイル名ファイル名のみ取出し
			pDoc.DefaultPageSettings.PaperSize = G.psz;
			pDoc.DefaultPageSettings.Landscape = G.plnd;
			pDoc.DefaultPageSettings.Margins = G.pmrg;
			pDoc.PrintPage += new PrintPageEventHandler( this.pd_PrintPage );
			var pDlg = new PrintDialog();
			pDlg.Document = pDoc;
			if( pn.Length > 0 ) {
				pDlg.PrinterSettings.PrinterName = pn;
			}
			pDlg.ShowHelp = true;
			pDlg.HelpRequest += new EventHandler( this.pdlg_HelpRequest );
			pDlg.AllowSomePages = true;     // 印刷ページ指定を使用可
			pDlg.PrinterSettings.MinimumPage = 1;
			// G.lpmx comes from the last onDraw(3), so the page count is only as current as the
			// last layout.
			pDlg.PrinterSettings.MaximumPage = ( G.lpmx / G.line ) + 1;
			pDlg.PrinterSettings.FromPage = pDlg.PrinterSettings.MinimumPage;
			pDlg.PrinterSettings.ToPage = pDlg.PrinterSettings.MaximumPage;
			if( pDlg.ShowDialog() == DialogResult.OK ) {
				pn = pDlg.PrinterSettings.PrinterName;
				GetPrintArea( pDoc );
				int tmpCl = G.cl;
				int fp = pDlg.PrinterSettings.FromPage;
				// Example: start page 2 with 20 lines per page gives G.cl = 20, the first line of
				// page 2.
				G.cl = ( fp - 1 ) * G.line;// 始頁の始行値
				curPageNumber = fp;// 始頁目
				lastPageNumber = pDlg.PrinterSettings.ToPage;// 終頁目
				pDoc.Print();
				// Put back the top line the screen showed before printing.
				G.cl = tmpCl;
			}
		}

		private Rectangle saveRect;	// 印刷前の画面領域 (始頁で保存、最頁で戻す)
		/// <summary>
		/// Called once per page. On the first page it swaps G.cliRect for the printer's margin
		/// bounds, so onDraw lays the page out inside the margins. Each further page moves G.cl on
		/// by one page of lines, and the last page puts the screen rectangle back.
		/// </summary>
		public void pd_PrintPage( object sender, PrintPageEventArgs e ) { // 印刷ページ実行
			if( curPageNumber == e.PageSettings.PrinterSettings.FromPage ) { // 手動前処理付加
				saveRect = G.cliRect;
				G.cliRect = e.MarginBounds;
			}
			if( Type.GetType( "Mono.Runtime" ) != null && !( (PrintDocument)sender ).PrintController.IsPreview ) {	// Mono の印刷 (プレビュー以外) は線にだけ頁単位 1/100 inch を掛け文字には掛けないので、pt 単位の 0.72 倍で揃える
				e.Graphics.PageUnit = GraphicsUnit.Point;
				e.Graphics.Transform = new Matrix( 0.72f, 0, 0, 0.72f, 0, 0 );
			}
			// onDraw reads G.cl, so the line this page starts from depends on how far earlier
			// calls have advanced it.
			pd_onePage( e );
			if( curPageNumber < e.PageSettings.PrinterSettings.ToPage ) { // 次頁有り
				curPageNumber++;
				G.cl += G.line;// 印行番移動
				e.HasMorePages = true;
			} else { // 最頁
				e.HasMorePages = false;
				G.cliRect = saveRect; // 手動後処理
			}
		}

		// 一頁印刷
		private void pd_onePage( PrintPageEventArgs e ) {
			// onDraw draws through G.grf, so the printer Graphics is swapped in for mode 5 and the
			// screen Graphics is put back afterwards.
			Graphics bkg = G.grf;
			G.grf = e.Graphics;
			onDraw( 5 );
			G.grf = bkg;
		}

		// 印字可能領域の原点(ミリ単位)を算出して返す
		protected PointF GetPrintArea( PrintDocument pD ) {
			// 印字可能領域の原点(ピクセル単位)
			RectangleF rect = pD.DefaultPageSettings.PrintableArea;
			// 印字可能領域の原点(ミリ単位)
			double x = PrinterUnitConvert.Convert( rect.Left,
				PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter ) / 10.0;
			// PrinterUnit.Display is hundredths of an inch. Converting to tenths of a millimetre
			// and dividing by 10 gives millimetres: a Left of 25 becomes 63.5 and then 6.35 mm.
			// The same is done for Top.
			double y = PrinterUnitConvert.Convert( rect.Top,
				PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter ) / 10.0;

			return new PointF( (float)x, (float)y );
		}

		public void inf_Click( object sender, EventArgs e ) {
			new Inf().ShowDialog( this );
		}

		/// <summary>
		/// Opens the search and replace window without blocking, or warns if one is already open.
		/// </summary>
		public void Jump_Click( object sender, EventArgs e ) {
			if( jmpDb == null ) {
				jmpDb = new Jmp();
				jmpDb.Show( this );
			} else {
				MSB.Show( "検索・置換は既に動作しています。", "警告", 2500 );
			}
		}
		public void voice_Click( object sender, EventArgs e ) {
			// Engines other than G.rcgEng == 1 need getOsNum() to return 2; otherwise a message
			// explains this and no window opens.
			if( vicDb == null ) {// 音声入力
				if( G.rcgEng != 1 && getOsNum() < 2 ) {
					MSB.Show( "Google認識エンジン以外は\nWindows10上でのみ動作します。\n\n「音声入力設定・認識エンジン選択」から、\n「Google Speech」を選択してください。",
						"お願い", 8000
						);
					return;
				}
				vicDb = new Voice();
				vicDb.Show( this );
			} else {
				MSB.Show( "音声入力は既に動作しています。", "ご注意", 2500 );
			}
		}
		public void voiceSet_Click( object sender, EventArgs e ) {
			new VcEnv().ShowDialog(); // thisを引数にすると、ダイアログが下に潜ってしまう。
		}
		public void Log_Click( object sender, EventArgs e ) {
			// The log dialog may switch documents, so the layout is rebuilt only when G.fn has
			// changed.
			string oldfn = G.fn;
			var lDb = new Log();
			lDb.ShowDialog( this );
			if( G.fn.Equals( oldfn ) == false ) {
				ExInvalid( true );
			}
		}

		public void Env_Click( object sender, EventArgs e ) {
			new Env().ShowDialog( this );
		}

		// 文字取得表示テスト用
		private void MsgDsp( Object sender, EventArgs e ) {
			// Test helper: beeps, shows a message box and turns KeyPreview on.
			Beep( 300, 1000 );
			MSB.Show( "メッセージボックス\r\nです。", "押下！", MessageBoxButtons.OK, MessageBoxIcon.None );
			KeyPreview = true;
		}
		// 文書を描く
		// mode=0:フォーム描画
		// mode=1:クリック位置→バイト列位置
		// mode=2:バイト列位置→列行位置
		// mode=3:文書バイト数→列行取得
		// mode=5:印刷(レーザー)
		public static bool onDraw( int mode ) {
			// Returns true in mode 1 when the cell in G.cp holds a character, with its position
			// left in G.bp, and in mode 2 when G.bp was reached, with its cell left in G.cp. In
			// every other case, including the drawing modes, it returns false. All modes walk the
			// same layout from the top line G.cl (mode 3 from the start of the buffer), so the
			// screen, hit tests and page tables all agree on where each character sits.
			bool ret = false;
			if( G.tsz < 1 ) {
				return ret;
			}
			bool dp = true;
			// Modes 1, 2 and 3 only walk the layout; only modes 0 and 5 create brushes and draw.
			if( mode > 0 && mode != 5 ) {
				dp = false;
			}
			var g = G.grf;
			IntPtr txtHdc = IntPtr.Zero;
			int fsz = (int)( G.font.Size / 2 );
			Font fnt = null;
			Pen pen = null;
			SolidBrush iBx = null;
			SolidBrush[] iCr = new SolidBrush[] { null, null };
			SolidBrush[] iBk = new SolidBrush[] { null, null };

			if( dp ) {

				// The text font, colour and transparent background are set on the device context
				// of G.grf, and its handle is kept in txtHdc for the ExtTextOut calls made per
				// line.
				IntPtr hdc = g.GetHdc();
				SelectObject( hdc, TxFont );
				SetTextColor( hdc, ColorTranslator.ToWin32( G.col ) );
				SetBkMode( hdc, TRANSPARENT );
				txtHdc = hdc;
				g.ReleaseHdc( hdc );

				// The brushes are rebuilt on every draw so colour changes take effect; the
				// previous pair is disposed first.
				if( G.drBr != null ) {
					G.drBr.Dispose();
					G.drBrt.Dispose();
				}
				G.drBr = new SolidBrush( G.col );
				G.drBrt = new SolidBrush( G.tcol );
				iBx = new SolidBrush( G.col );
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				G.sf.FormatFlags = StringFormatFlags.DirectionVertical;	// 一文字・一列ずつなので右→左は不要 (libgdiplus は右→左縦書きを描かない)

				// The text is measured only when getTxtSz is false. Mfm_Load and Mfm_ResizeEnd
				// clear it whenever the font may have changed.
				if( getTxtSz == false ) {
					frc = getTxtChrSize( 100, 500 );
					getTxtSz = true;
					sqr = frc.Width * 1.2f;
					C.l( "文字サイズ " + G.fsz.ToString() + " 取得値：" + frc.Width.ToString() );
				}
				fnt = new Font( G.font.Name, fsz );
				pen = new Pen( G.mcol, 3 );

				iCr[0] = new SolidBrush( G.imecol );
				// XOR with 0xffffff flips the RGB bits and keeps alpha, which gives the inverted
				// pair used for the second IME attribute state; opaque white FFFFFFFF becomes
				// opaque black FF000000.
				iCr[1] = new SolidBrush( Color.FromArgb( G.imecol.ToArgb() ^ 0xffffff ) );
				iBk[0] = new SolidBrush( G.imebk );
				iBk[1] = new SolidBrush( Color.FromArgb( G.imebk.ToArgb() ^ 0xffffff ) );
			}

			// Refreshed from the buffer on every call, so G.tsz matches the text even after
			// callers set it to something else.
			G.tsz = G.tbf.Length;
			G.fsz = G.font.SizeInPoints;

			int chw = frc.Width;				//フォント文字幅
			// The measured sample has five characters drawn with G.sf, which is vertical here, so
			// a fifth of its height is about one character.
			int chh = frc.Height / 5;			//改行改行用画像の高さ(幅は使用しない)

			int ln = G.line;					//列値 縦書き時は行数、横書き時は桁数
			int cm = G.clm;						//行値 縦書き時は桁数、横書き時は行数

			if( mode == 3 ) {// ページ構成・適用
				// Mode 3 lays out every line of the document, not just one screen, so G.lp and
				// G.rw cover all of it.
				ln = int.MaxValue;		//無制限取得 cmは取得方向に合せて取得済み
			}

			int wid = G.cliRect.Width;			// 画面横寸法
			int hit = G.cliRect.Height;
			if( mode == 0 ) {
				// In mode 0 the height loses the menu strip above the text area.
				hit -= G.cliRect.Top;//上部調整
			}
			// G.mrg gives the margins as percentages: a width of 800 with G.mrg.X 10 gives xm 80.
			int xm = wid * G.mrg.X / 100;	//両端余白
			int ym = hit * G.mrg.Y / 100;	//天地余白
			int x, y, sx, sy, ox, oy, xs;
			if( G.ved ) {
				// Vertical layout. Example: width 880, xm 80 and 20 columns give a pitch of 40; ox
				// = (880 - 800) / 2 = 40 centres the grid. The cell height takes the top margin
				// and half the bottom margin away from the height, then divides by G.clm.
				sx = ( wid - xm ) / G.line;			//文字送り幅稼視
				sy = ( hit - ym - ym / 2 ) / cm;	//文字送り高
				ox = ( wid - sx * G.line ) / 2;		//左寄具合
				int tuc = 5;
				// On osVer 0, with a font whose name contains "明朝" past its first character, the
				// first column moves one pixel less.
				if( osVer < 1 && G.font.Name.IndexOf( "明朝" ) > 0 ) {
					tuc = 4;
				}
				xs = ox + ( sx + chw ) / 2 + tuc;				//１文字目横基底
			} else {
				// Horizontal layout: the same sums with the row and cell counts swapped, so G.clm
				// cells run across and G.line rows go down.
				sx = ( wid - xm ) / cm;			//文字送り幅稼視
				sy = ( hit - ym - ym / 2 ) / G.line;		//文字送り高
				ox = ( wid - sx * cm ) / 2;		//左寄具合
				xs = ox + ( sx - chw ) / 2 + ( osVer < 1 ? chw / 8 : 0 );				//１文字目横基底
			}

			Font muk = null;
			// In mode 5, G.cliRect holds the printer margin bounds, so the X bases move by its
			// left edge and each character is drawn with the full-size font muk.
			if( mode == 5 ) {

				muk = new Font( G.font.Name, G.font.Size );
				ox += G.cliRect.Left;
				xs += G.cliRect.Left;
			}
			oy = ym + G.cliRect.Top;				//始め行頭基底
			var lineb = new StringBuilder( 200 );
			// Only the first 200 entries get the cell pitch; these are the advances ExtTextOut
			// uses to space one line.
			int[] dx = new int[400];
			int chrsize = G.ved ? sy : sx;
			for( int i = 0; i < 200; i += 2 ) {
				dx[i] = chrsize;
				dx[i + 1] = chrsize;
			}
			RECT rect = new RECT();
			// The geometry is published in G.scr, G.spn and G.ofs for dToC and Grid, and the grid
			// is drawn before the text so the characters lie on top of it.
			if( dp ) {
				lineb.Clear();
				G.scr.X = wid;
				G.scr.Y = hit;
				G.spn.X = sx;
				G.spn.Y = sy;
				G.ofs.X = ox;
				G.ofs.Y = oy;
				Grid();
			}
			if( G.ved ) {
				oy += (int)( ( sy - chh ) * 0.6 );		//行頭寄せ
			} else {
				oy += (int)( ( sy - chh ) / 2.5f );		//行頭寄せ
			}

			char cc = (char)0;
			// The first character of the top line comes from the G.lp table of the last mode 3
			// pass. Mode 3 itself, or an index past the text, starts again from position 0.
			int gcp = G.lp[G.cl];				//始め文字位置取得
			if( mode == 3 || gcp >= G.tsz ) {	//初期化,ファイル末超え
				gcp = 0;
			}
			int tmp = gcp;						//改行改段行頭元位置

			int rn = 0, rdy = 0;
			int rt = 0;							//ルビ親文字の行
			float char_w = chw * 1.2f;					//文字横送り幅
			float char_h = chw / 4;						//文字縦送り幅
			int ck = 0, cp = 0;					//IME編集開始位置退避用
			var rb = new StringBuilder();
			bool rbb = false;					//ルビ記号使用中
			bool rbe = false;					//ルビ終了
			bool dw = false;					//縦書き横文字
			int rsc = 0, rsw = 0;
			int rx = 0;							//ルビ親文字の列
			int ryc = gcp;						//ルビ親文字始め位置
			int ryc2 = ryc;						//ルビ始め位置
			int rbp = 0;	//ルビ親文字列長
			int rby = 0;	//ルビ文字列長
			int rsp = -1;
			// When scrVal is not 0, mode 0 draws text for a single line only: the first line if
			// scrVal is negative, otherwise the last one.
			if( mode == 0 && scrVal != 0 ) {
				rsp = scrVal < 0 ? 0 : ln - 1;
			}
			int[] rbx = new int[3];	// rbx[0]ルビ行位置 [1]重複表示位置 [2]ルビ列位置
			// The outer loop walks display lines (columns when vertical), and the inner loop walks
			// the cells of one line until it is full, a paragraph ends or the text ends.
			for( ; rn < ln; rn++ ) {
				rdy = rbx[0];
				if( mode == 3 ) {
					// Mode 3 records where each display line starts, so G.lp[n] is the buffer
					// index of line n's first character.
					G.lp[rn] = gcp;				//行始め文字位置取得
					G.tlp[rn] = tmp;			//行始め文字位置(行頭・除空白)取得
				}
				while( rdy < cm - rbx[2] ) {
					if( mode == 1 ) {
						// Mode 1 hit test. In vertical layout the line is G.cp.X and the cell is
						// G.cp.Y, and the other way round in horizontal layout. A cell past the
						// end of a paragraph is never reached, because the paragraph break ends
						// that line first.
						if( ( ( G.ved ) && ( rn == G.cp.X && rdy == G.cp.Y ) ) ||
							( ( !G.ved ) && ( rdy == G.cp.X && rn == G.cp.Y ) ) ) {
							G.bp = gcp;
							ret = true;
							break;
						}
					}
					// Mode 2 is the reverse: the first cell whose character index equals G.bp
					// becomes G.cp.
					if( mode == 2 && gcp == G.bp ) {
						G.cp.X = ( G.ved ) ? rn : rdy;
						G.cp.Y = ( G.ved ) ? rdy : rn;
						ret = true;
						break;
					}
					cc = G.tbf[gcp];

					if( mode == 0 ) {
						if( G.mpf == true ) {// マーク
							// The mark is underlined (a side line in vertical layout) for every
							// index between G.mps and G.mpe, whichever of the two is larger.
							if( ( G.mps <= gcp && gcp <= G.mpe ) || ( G.mpe <= gcp && gcp <= G.mps ) ) {
								if( G.ved ) {
									x = sx * ( ln - rn - 1 ) + xs + chw / 3;
									y = sy * rdy + G.ofs.Y;
									g.DrawLine( pen, x, y, x, y + sy );
								} else {
									x = sx * rdy + G.ofs.X;
									y = sy * rn + oy + chw + chw / 3;
									g.DrawLine( pen, x, y, x + sx, y );
								}
							}
						}

						// 編集中
						if( G.imebf.Length > 0 ) {
							// Notes the line and cell where IME composition starts, so the overlay
							// after the loop can be drawn there.
							if( G.imesp == gcp ) {
								(ck, cp) = (rn, rdy);	// Tuple(複数変数に代入)
							}
						}
					}
					// 改段
					if( cc == '\r' || cc == 0x1a ) {
						rbb = false;
						if( mode == 0 ) {// 改段
							if( G.ved ) {
								x = sx * ( ln - rn - 1 ) + xs - (int)char_w;
								y = sy * rdy + oy;
							} else {
								x = sx * rdy + xs;
								y = sy * rn + oy + (int)char_h;
							}
							if( cc =='\r' && G.crlF ) {
								g.DrawImage( CR, x, y, chw, chh );
							}
							if( cc == 0x1a ) {
								g.DrawImage( EOF, x, y, chw, chh );
							}
						}
						if( mode == 3 ) {// ページ構成
							G.rw[rsw] = rsc;
							rsc = rn + 1;
						}
						gcp++;tmp++;
						if( gcp < G.tsz && G.tbf[gcp] == '\n' ) {
							gcp++;tmp++;
						}
						rdy = 0;
						rx = 0;
						rt = rn + 1;
						ryc = gcp;
						dw = false;
						rsw++;
						break;
					}
					// The normal character path. It runs when ruby is disabled (G.ruby == 2), or
					// when no ruby text is open and this character does not open one.
					if( G.ruby == 2 || ( !rbb && cc != G.rb[0] ) ) {
						// Line-break rule: on the last cell, a character followed by closing
						// punctuation, or an opening bracket itself, is pushed to the next line.
						// Breaking before gcp++ makes the same character start the next line.
						if( ( rdy == ( cm - rbx[2] - 1 ) )
							&& ( gcp < G.tsz - 1 ) &&
							( ( "、。，．？！゛゜ヽヾゝゞ〃々―～…‥’”）〕］｝〉》」』】" ).IndexOf( G.tbf[gcp + 1] ) > -1 ||
							( "‘“（〔［｛〈《「『【").IndexOf( cc ) > -1 ) ) {
							break;// 禁則処理
						}
						// The character 0xff5c takes no cell and is not drawn; it marks that the
						// ruby base starts at the next character.
						if( cc != 0xff5c ) {
							// A run of characters in these ranges counts as one ruby base: the
							// line, cell and index of its first character are saved in rt, rx and
							// ryc, and any other character ends the run.
							if( ( 0x3400 <= cc && cc < 0xff00 )	// 漢字入り
								|| cc == 0x3005 || ( 'A' <= cc && cc <= 'z' )	// 半角英数
								) {
								if( !dw ) {// 半角文字含む
									dw = true;
									rt = rn;// 分割禁止・保存廻り込み位置
									rx = rdy;
									ryc = gcp;
								}
							} else {
								dw = false;
							}
						} else {
							dw = true;
							rt = rn;
							rx = rdy;
							ryc = gcp + 1;
						}

						// On screen the characters are collected in lineb and drawn once per line
						// with ExtTextOut; on paper each one is drawn by itself with DrawString.
						if( dp && cc != 0xff5c ) {// 文字画像表示
							if( scrVal == 0 || rn == rsp ) {
								if( mode == 0 ) {
									lineb.Append( cc );
								} else {
									if( G.ved ) {
										x = sx * ( ln - rn - 1 ) + xs;
										y = sy * rdy + oy;
									} else {
										x = sx * rdy + xs;
										y = sy * rn + oy;
									}
									g.DrawString( cc.ToString(), muk, G.drBr, G.ved ? x - chw : x, y, G.sfh );	// 一文字は横書き書式で (libgdiplus は点指定の縦書きを描かない)
								}
							}
						}
						// Only characters that take a cell advance the cell counter and tmp.
						if( cc != 0xff5c ) {
							rdy++;tmp++;
						}
					}

					// Ruby notation: G.rb[0] opens the reading and G.rb[1] closes it. Characters
					// in between go into rb and skip the body path, so they never take cells in
					// the main text.
					if( G.ruby != 2 ) {
						if( cc == G.rb[0] ) { // ルビ始め
							rbb = true;
							ryc2 = gcp;
							rb.Length = 0;
						}
						if( rbb && cc == G.rb[1] ) {// ルビ終り
							rbe = true;
							// Only G.ruby == 0 draws the reading; any other value apart from 2
							// hides it, although it is still taken out of the body text.
							if( dp && G.ruby == 0 ) {// ルビ文字列表示
								rby = rb.Length;
								// The base length is the number of characters between the base
								// start ryc and the opening mark ryc2.
								rbp = ryc2 - ryc;

								if( G.ved ) {
									x = ( ln - rt - 1 ) * sx + chw / 2 + xs + 0;
									y = rx * sy + oy - (int)( chw * 0.2 );

									if( rby <= rbp ) {
										y += chw / 2;
									}
									if( ( rbp > 0 || rt > 0 ) && rby > 0 ) {
										// Reading characters are spread over the base. Example: a
										// base of 2, a cell height of 40 and a reading of 4 give
										// 80 / 4 = 20; since 2 * 2 > 4 is false there is no extra
										// pixel, and the step is never smaller than half the font
										// size.
										int rpt = rbp * sy / rby;
										if( rbp * 2 > rby ) {
											rpt++;
										}
										if( rpt < fsz ) {
											rpt = fsz;
										}
										for( int i = 0; i < rby; i++ ) {
											// A reading that runs past the bottom carries on at
											// the top of the next column to the left, and it stops
											// once that column would lie left of the screen.
											if( y >= hit ) {
												y = oy;
												x -= sx;
												if( x < 0 ) {
													break;
												}
											}
											g.DrawString( rb[i].ToString(), fnt, iBx, x - chw / 2, y, G.sfh );	// ルビも一文字ずつ横書き書式で、縦書き書式の桝 (x の左) に
											y += rpt;
										}
									}
								} else {
									x = rx * sx + xs + chw / 2 + 0;
									y = rt * sy - chw * 6 / 12 + oy;

									if( rby <= rbp ) {
										x += chw / 3;
									}
									if( rbp > 0 || rt > 0 ) {
										if( rby > 0 ) {
											int rpt = rbp * sx / rby;
											if( rbp * 2 > rby ) {
												rpt++;
											}
											if( rpt < fsz ) {
												rpt = fsz;
											}
											for( int i = 0; i < rby; i++ ) {
												// In horizontal layout, a reading past the right end
												// of the row wraps to the start of the next row,
												// unless the base line is already beyond the last
												// line.
												if( x > ( sx * cm + ym + chw / 4 ) ) {
													if( rt >= ln ) {
														break;
													}
													x = xs;
													y += sy;
												}
												g.DrawString( rb[i].ToString(), fnt, iBx, x - chw / 2, y, G.sfh );
												x += rpt;
											}
										}
									}
								}
							}
							dw = false;
						}
					}

					// Characters are added only after the closing test above, so the closing mark
					// is never in rb while the reading is drawn.
					if( rbb && cc != G.rb[0] ) {
						rb.Append( cc );
					}

					// rbb is cleared only after the append above, so the closing mark still counts
					// as inside the ruby for this pass.
					if( rbe ) {
						rbb = false;
						rbe = false;
					}

					gcp++;
					if( ( gcp >= G.tsz ) || cc == 0x1a ) {// ファイル末
						break;
					}
				}
				// 行指定
				if( dp ) {
					if( G.ved ) {
						x = sx * ( ln - rn - 1 ) + xs;
						y = sy * rbx[0] + oy;
					} else {
						x = sx * rbx[0] + xs;
						y = sy * rn + oy;
					}
					chPos.X = xs;
					chPos.Y = oy;
					ExtTextOut( txtHdc, x, y, (uint)ETOOptions.ETO_OPAQUE, ref rect, lineb.ToString(), (uint)lineb.Length, dx );
					lineb.Length = 0;
				}
				// Drawing modes and mode 3 go on to the end of the text or of the screen; modes 1
				// and 2 stop as soon as they have found their answer.
				if( ( gcp >= G.tsz ) || ( cc == 0x1a ) || ( !dp && ret ) ) {
					break;
				}
			}
			if( mode == 3 ) {
				// Totals from the full layout: one more than the last paragraph index counted, and
				// one more than the last line index.
				G.rwmx = rsw + 1;
				G.lpmx = rn + 1;
			}
			if( mode == 0 ) {
				// IME overlay: each composition character is drawn on a filled square of side sqr,
				// starting at the cell noted during the walk. Bit 0 of each byte of the attribute
				// string, taken as UTF-16, picks the normal or the inverted colours, and the
				// overlay wraps after G.clm cells.
				if( G.imebf.Length > 0 ) {
					byte[] ib = System.Text.Encoding.Unicode.GetBytes( G.imeatr.ToString() );

					rn = ck;rdy = cp;
					int ibp = 0;
					for( gcp = 0; gcp < G.imebf.Length; gcp++ ) {
						if( ib.Length != 0 ) {
							// A composition longer than its attribute bytes is cut off where the
							// bytes end.
							if( gcp >= ib.Length ) {
								break;
							}
							ibp = ( ib[gcp] & 1 ) > 0 ? 1 : 0;
						}
						if( G.ved ) {
							x = sx * ( ln - rn - 1 ) + xs - (int)(chw * (osVer < 1 ? 0.15f : 0f));
							y = sy * rdy + oy;
						} else {
							x = sx * rdy + xs;
							y = sy * rn + oy;
						}
						g.FillRectangle( iBk[ibp], x - ( G.ved ? sqr : 0 ), y, sqr, sqr );
						g.DrawString( G.imebf[gcp].ToString(), G.font, iCr[ibp], x, y, G.ved ? G.sf : G.sfh );
						rdy++;
						if( rdy >= cm ) {
							rn++;rdy = 0;
						}
					}
					// The composition buffer is emptied after one paint, and the caret moves to
					// the cell after the last composed character.
					G.imebf.Length = 0;
					if( G.ved ) {
						G.cp.X = rn;
						G.cp.Y = rdy;
					} else {
						G.cp.X = rdy;
						G.cp.Y = rn;
					}
				}
				if( G.cur ) {
					_Cursor( g, true );
				}
				fnt.Dispose();
				pen.Dispose();
			}
			// Footer for printed pages: the file name and/or "current/last" page, written 20 units
			// below the last row.
			if( mode == 5 ) {// 印刷レーザーの場合の頁数と制作日付印字
				string ss = "";
				if( PrtEnv.titlf ) {
					ss = getFnames( 1, G.fn ) + "  ";
				}
				if( PrtEnv.pagef ) {
					ss += curPageNumber.ToString() + "/" + lastPageNumber.ToString();
				}
				if( ss.Length > 0 ) {
					g.DrawString( ss, G.font, G.drBr, sx, sy * ( G.ved ? G.clm : G.line ) + oy + 20 );
				}
				fnt.Dispose();
				pen.Dispose();
				muk.Dispose();
			}
			if( dp ) {	// 描画用ブラシの解放
				iBx.Dispose();
				iCr[0].Dispose();
				iCr[1].Dispose();
				iBk[0].Dispose();
				iBk[1].Dispose();
			}
			if( mode == 0 ) {
				// Only screen drawing releases txtHdc, using the form's handle.
				ReleaseDC( G.mf.Handle, txtHdc );
			}
			return ret;
		}
		/// <summary>
		/// Draws the cursor at cell G.cp as a frame, or as an underline when G.curLn is set.
		/// Passing false draws it in the background colour, which erases it. Nothing is drawn when
		/// dToC finds the offsets or the pixel position out of range.
		/// </summary>
		private static void _Cursor( Graphics g, bool onOff ) {
			if( !dToC( false ) ) {	// カーソル座標算出
				return;
			}

			float add = 0;
			if( osVer > 0 ) {
				add = sqr * 0.1f;
			}

			float clm = sqr * 1.2f;
			float ofst = sqr * 0.1f;
			int cpenw = ( G.curLn ? 3 : 2 );
			Pen pen = onOff ? new Pen( G.ccol, cpenw ) : new Pen( G.bcol, cpenw );
			// Vertical and horizontal cursors get different nudges inside the cell, plus an extra
			// sqr * 0.1 when osVer is above 0.
			float x = G.dp.X + ( G.ved ? ( ofst / 2f + add / 1.5f ) : ( -sqr / 8f ) );
			float y = G.dp.Y + ( G.ved ? ( -ofst ) : ( sqr / 20f ) );
			if( !G.curLn ) {	// 枠線
				g.DrawRectangle( pen, x, y, clm, clm );
			} else {			// 下線
				g.DrawLine( pen,
					x + ( G.ved ? ( -ofst + add ) : 0 ),
					y + ( G.ved ? 0 : -ofst ),

					x + ( G.ved ? clm : 0 ),
					y + ( G.ved ? 0 : clm )
					);
			}
			pen.Dispose();
		}

		/// <summary>
		/// Runs on each tick of blkTimer (500 ms). With G.crCyc at 3, blink goes 1, 2, 3, 0, so the
		/// cursor shows on three ticks and is erased on one.
		/// </summary>
		private void blinkExec( Object sender, EventArgs e ) {
			if( G.cur ) {
				blink++;
				if( blink > G.crCyc ) {
					blink = 0;
				}
				bool sw = blink < G.crCyc;
				using( Graphics cg = CreateGraphics() ) {
					_Cursor( cg, sw );
				}
			}
		}

		/// <summary>
		/// With dc true it turns the pixel G.dp into the cell G.cp; otherwise it turns G.cp into
		/// the pixel G.dp. It returns false when the offsets, or the result, fall outside 0 to
		/// 4999.
		/// </summary>
		public static bool dToC( bool dc ) {
			bool ret = false;
			if( ( 0 > G.ofs.X || G.ofs.X >= 5000 || 0 > G.ofs.Y || G.ofs.Y >= 5000 ) ) {
				return ret;
			}
			if( dc ) {// d->c
				if( G.ved ) {
					// Vertical columns count from the right edge. Example: screen width 880,
					// offset 40, pitch 40 and click X 800 give (880 - 800 - 40) / 40 = 1, the
					// second column from the right; integer division drops the remainder.
					G.cp.X = ( G.scr.X - G.dp.X - G.ofs.X ) / G.spn.X;
				} else {
					G.cp.X = ( G.dp.X - G.ofs.X ) / G.spn.X;
				}
				G.cp.Y = ( G.dp.Y - G.ofs.Y ) / G.spn.Y;
			} else { // c->d
				if( G.ved ) {
					// The reverse mapping uses the character origin chPos from the last onDraw,
					// not the grid offset.
					G.dp.X = G.scr.X - G.cp.X * G.spn.X - chPos.X;
				} else {
					G.dp.X = G.cp.X * G.spn.X + chPos.X;
				}
				G.dp.Y = G.cp.Y * G.spn.Y + chPos.Y;
				if( 0 > G.dp.X || G.dp.X >= 5000 || 0 > G.dp.Y || G.dp.Y >= 5000 ) {
					return ret;
				}
			}
			ret = true;
			return ret;
		}
		/// <summary>
		/// Draws the grid under the text from the geometry that onDraw published. G.grid 0 draws
		/// nothing, 1 draws one line per column or row boundary, 2 draws a pair of lines around
		/// each column, and 3 also adds the cross lines that close each cell.
		/// </summary>
		public static void Grid() {
			var g = G.grf;
			int y = G.scr.Y;
			int sx = G.spn.X;
			int sy = G.spn.Y;

			int ox = G.ofs.X;
			var pen = new Pen( G.gcol, 1 );//分割線

			int tp = G.cliRect.Top;//上メニュー占有幅

			int ln = G.line;
			int cm = G.clm;
			int gw = G.gdw + 20;
			int fsz = (int)G.fsz;
			int ss = tp;
			if( G.grid < 1 ) {
				pen.Dispose();
				return;
			}
			int mY = y * G.mrg.Y / 100;
			int sY = sy * cm + mY;
			int h, hs, vs, d, he, ve, gp;
			gp = hs = 0;
			if( G.grid > 1 ) {
				// Gap between the paired lines. Example: pitch 40, font size 16, G.gdw 0 gives gw
				// 20, 16 * 20 / 100 = 3, and (40 - 16 - 3) / 2 = 10.
				gp = ( ( G.ved ? sx : sy ) - fsz - fsz * gw / 100 ) / 2;
				hs = 1;
			}
			// With hs 0 this draws the G.line + 1 boundaries; with pairs, this loop draws the
			// lines just inside one side of each column, offset by gp.
			for( h = ln; h >= hs; h-- ) {
				if( G.ved ) {
					d = sx * h + ox - gp;
					vs = mY + ss;
					he = sx * h + ox - gp;
					ve = sY + ss;
				} else {
					d = ox;
					vs = mY + ss + sy * h - gp;
					he = ox + sx * cm;
					ve = mY + ss + sy * h - gp;
				}
				g.DrawLine( pen, d, vs, he, ve );
			}
			if( G.grid > 1 ) {
				for( h = ln - hs; h >= 0; h-- ) {
					if( G.ved ) {
						d = sx * h + ox + gp;
						vs = mY + ss;
						he = sx * h + ox + gp;
						ve = sY + ss;
					} else {
						d = ox;
						vs = mY + ss + sy * h + gp;
						he = ox + sx * cm;
						ve = mY + ss + sy * h + gp;
					}
					g.DrawLine( pen, d, vs, he, ve );
				}
				if( G.grid > 2 ) {
					for( int i = 0; i <= cm; i++ ) {
						for( h = ln - 1; h >= 0; h-- ) {
							if( G.ved ) {
								d = sx * h + ox + gp;
								vs = sy * i + mY + ss;
								he = sx * ( h + 1 ) + ox - gp;
								ve = sy * i + mY + ss;
							} else {
								d = sx * i + ox;
								vs = mY + ss + sy * h + gp;
								he = sx * i + ox;
								ve = mY + ss + sy * ( h + 1 ) - gp;
							}
							g.DrawLine( pen, d, vs, he, ve );
						}
					}
				}
			}
			pen.Dispose();
		}
		/// <summary>
		/// Reads the settings file into E and copies the global fields and format slot G.frm into
		/// G. It returns false when the file cannot be used and the user declines to convert it,
		/// and Mfm_Load then exits.
		/// </summary>
		private bool loadGlobals() {

			Auto.dayTimeCont(0);
			VcEnv.varsVoice(0);
			osVer = getOsNum();	// 1:win8, 2:win10
			string path = Application.UserAppDataPath;
			path = path.Replace( ".\\", "\\" );	// フォルダ名末尾の点だけを除く (Windows が落とす点。利用者名・会社名の中の点は残す)
			// Keeps everything up to the last backslash, so the file sits in the folder above the
			// per-version data folder and is shared by every version.
			int ofs = path.LastIndexOf( @"\" ) + 1;
			G.apPath = path.Substring( 0, ofs );
			path = G.apPath + envfn;

			Stream str = null;
			bool conv = false;
			if( File.Exists( path ) == false ) {
				firstWake = true;
				E = new E106();
			} else {
				try {
					var bin= new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					str = new FileStream( path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );

					E = (E106)bin.Deserialize( str );
					str.Close();
				} catch {
					if( MSB.Show( "環境設定ファイルが旧バージョン用です。\n新バージョンへの引継ぎ処理を実行します。\n\n「はい」をクリックしてください。",
						"環境読込ＮＧ",
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation )
						== DialogResult.Yes ) {
						conv = true;//「はい」
						E = new E106();
					} else {
						return false;
					}
				}
			}
			if( E == null ) {
				return false;
			}
			if( str != null ) {
				str.Close();
			}

			// A missing ID, or one whose first character is below '0', is replaced by sixteen '0'
			// characters.
			if( E.id == null || E.id[0] < '0' ) {
				E.id = "0000000000000000".ToCharArray();	// 旧版用13→16

			}
			G.id = E.id;
			G.fn = E.fn;
			G.row = E.row;
			G.aschr = E.aschr;
			G.asmin = E.asmin;
			G.aschrCk = E.aschrCk;
			G.asminCk = E.asminCk;
			G.asmuch = E.asmuch;
			G.asrec = E.asrec;

			G.ec_s = E.ec_s;
			// An encoding index below 1 becomes 1.
			if( E.nec_s < 1 ) {
				E.nec_s = 1;	//UTF-8
			}
			G.nec_s = E.nec_s;
			if( E.row < 0 ) {
				E.row = 0;
			}
			G.udf = false;
			G.ntUdf = false;
			G.ntCnt = 0;
			G.newf = false;
			G.rbf = false;
			// Only after conversion are the old display settings copied into slot 0, and that slot
			// is then made the current one.
			if( conv ) {
				loadOldGlobals();
				E.frm = 0;// コピーしたものは1に持って来る
				MSB.Show( "旧環境設定ファイルから、\n書式１を、新バージョンへ、\nコピーしました。" );
			}
			G.frm = E.frm;

			formLoad( G.frm );
			return true;
		}

		/// <summary>
		/// Copies format slot f from the arrays in E into G; f must be a valid index for every
		/// array. A stored rsC of 0 becomes 10. G.rsV gets sixteen fresh three-element rows, so
		/// edits to G do not reach E until formSave runs.
		/// </summary>
		public static void formLoad( int f ) {
			G.MfmRect = E.MfmRect[f];
			G.ved = E.ved[f];
			G.line = E.line[f];
			G.clm = E.clm[f];
			G.gdw = E.gdw[f];
			G.mrg = E.mrg[f];
			G.font = E.font[f];
			G.fntv = E.fntv[f];
			G.tgfnt = E.tgfnt[f];
			G.tgfntv = E.tgfntv[f];
			G.grid = E.grid[f];
			G.ruby = E.ruby[f];
			G.fszF = E.fszF[f];
			G.lineF = E.lineF[f];
			G.clmF = E.clmF[f];
			G.TsbF = E.TsbF[f];
			G.StbF = E.StbF[f];	// ステータスバー
			G.crlF = E.crlF[f];	// 改行表示
			G.curLn = E.curLn[f];
			G.crCyc = E.crCyc[f];
			G.col = E.col[f];
			G.tcol = E.tcol[f];
			G.gcol = E.gcol[f];
			G.ccol = E.ccol[f];
			G.mcol = E.mcol[f];
			G.imecol = E.imecol[f];
			G.imebk = E.imebk[f];
			G.bcol = E.bcol[f];
			G.back = E.back[f];
			G.tilefn = E.tilefn[f];
			G.stchfn = E.stchfn[f];
			G.psz = E.psz[f];
			G.plnd = E.plnd[f];
			G.pmrg = E.pmrg[f];
			G.dan = E.dan[f];

			G.rsF = E.rsF[f];
			G.rsC = E.rsC[f] > 0 ? E.rsC[f] : 10;
			G.rsS = E.rsS[f];
			// Copies into G's existing arrays, which must be at least as long as the stored ones.
			Array.Copy(E.rsN[f], G.rsN, E.rsN[f].Length);
			Array.Copy(E.rsT[f], G.rsT, E.rsT[f].Length);
			for(int i = 0; i < 16; i++) {
				G.rsV[i] = new int[3];
			}
			for(int i = 0; i < 16; i++) {
				G.rsV[i][0] = E.rsV[f][i][0];
				G.rsV[i][1] = E.rsV[f][i][1];
				G.rsV[i][2] = E.rsV[f][i][2];
			}
		}
		/// <summary>
		/// Reverse of formLoad. rsN and rsT are copied element by element, but Array.Copy on rsV
		/// copies the row references, so E and G share those rows until the next formLoad.
		/// </summary>
		public static void formSave( int f ) {
			E.MfmRect[f] = G.MfmRect;
			E.ved[f] = G.ved;
			E.line[f] = G.line;
			E.clm[f] = G.clm;
			E.gdw[f] = G.gdw;
			E.mrg[f] = G.mrg;
			E.font[f] = G.font;
			E.fntv[f] = G.fntv;
			E.tgfnt[f] = G.tgfnt;
			E.tgfntv[f] = G.tgfntv;
			E.grid[f] = G.grid;
			E.ruby[f] = G.ruby;
			E.fszF[f] = G.fszF;
			E.lineF[f] = G.lineF;
			E.clmF[f] = G.clmF;
			E.TsbF[f] = G.TsbF;
			E.StbF[f] = G.StbF;	// ステータスバー
			E.crlF[f] = G.crlF;	// 改行表示
			E.curLn[f] = G.curLn;
			E.crCyc[f] = G.crCyc;
			E.col[f] = G.col;
			E.tcol[f] = G.tcol;
			E.gcol[f] = G.gcol;
			E.ccol[f] = G.ccol;
			E.mcol[f] = G.mcol;
			E.imecol[f] = G.imecol;
			E.imebk[f] = G.imebk;
			E.bcol[f] = G.bcol;
			E.back[f] = G.back;
			E.tilefn[f] = G.tilefn;
			E.stchfn[f] = G.stchfn;
			E.psz[f] = G.psz;
			E.plnd[f] = G.plnd;
			E.pmrg[f] = G.pmrg;
			E.dan[f] = G.dan;

			E.rsF[f] = G.rsF;
			E.rsC[f] = G.rsC;
			E.rsS[f] = G.rsS;
			Array.Copy(G.rsN, E.rsN[f], G.rsN.Length);
			Array.Copy(G.rsT, E.rsT[f], G.rsT.Length);
			Array.Copy(G.rsV, E.rsV[f], G.rsV.Length);
		}
		/// <summary>
		/// Gathers the state into E and writes the file. Auto and VcEnv are called with 1 first,
		/// then the current format is stored in its slot, and binarySave runs last.
		/// </summary>
		private void saveGlobals() {
			Auto.dayTimeCont(1);
			VcEnv.varsVoice(1);
			E.id = G.id;
			E.fn = G.fn;

			E.ec_s = G.ec_s;
			E.nec_s = G.nec_s;
			E.row = G.row;
			E.frm = G.frm;
			formSave( G.frm );
			E.aschr = G.aschr;
			E.asmin = G.asmin;
			E.aschrCk = G.aschrCk;
			E.asminCk = G.asminCk;
			E.asmuch = G.asmuch;
			E.asrec = G.asrec;
			binarySave();
		}

		private void binarySave() {
			var bin = new BinaryFormatter();
			// FileMode.Create replaces the whole file on every save.
			Stream str = new FileStream( G.apPath + envfn, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None );
			bin.Serialize( str, E );
			str.Close();
		}

		/// <summary>
		/// Writes E in SOAP form to Soap.xml in the same folder.
		/// </summary>
		private void soapSave() {
			var soap = new SoapFormatter();
			Stream str = new FileStream( G.apPath + "Soap.xml", System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None );
			soap.Serialize( str, E );
			str.Close();
		}

		/// <summary>
		/// Folder of the running assembly, with a trailing backslash.
		/// </summary>
		public static string GetAppPath() {
			return getFnames( 0, Assembly.GetExecutingAssembly().Location );
		}

		public Mfm() {
			InitializeComponent();

			this.MouseWheel += new MouseEventHandler( this.Mfm_MouseWheel );
			// The scroll bars forward their mouse moves to hSB_MouseMove, which places the preview
			// window.
			hSB.MouseMove += new MouseEventHandler( this.hSB_MouseMove );	// スクロールバーの上のMouseMoveとか必要

			vSB.MouseMove += new MouseEventHandler( this.hSB_MouseMove );	// スクロールバーの上のMouseMoveとか必要

		}

		/// <summary>
		/// Start-up. The order matters: G.mf comes first because static code draws through it,
		/// settings come before any layout, and the text is read before onDraw(3) builds the tables
		/// that G.row and G.cl are looked up in.
		/// </summary>
		private void Mfm_Load( object sender, EventArgs e ) {
			G.mf = this;
			if( !loadGlobals() ) {
				logPost( "起動失敗" );
				string[] msg = { "『原稿作文改』は起動に失敗しました。\n" +
						"環境設定ファイル「GsKai.env」の不具合が考えられます。\n" +
						G.apPath + "\n" +
						"に在る「GsKai.env」を削除してみてください。\n" +
						"改善しない場合は調査致しますので、お手数ですが弊社に「起動失敗」と、ご連絡ください。"

				};
				new Mail( msg ).ShowDialog();

				Environment.Exit( 0 );
				return;
			}
			if( G.ved ) {
				vSB.Visible = false;
			} else {
				hSB.Visible = false;
			}
			backDraw();
			Log.logLdSv(false);//編集時間記録部　最終日時読出し
			G.free = idCheck();

			//起動時環境情報　文書ファイル名取り出し
			string[] args = System.Environment.GetCommandLineArgs();
			// A file named on the command line overrides the one stored in the settings.
			if( args.Length > 1 ) {
				G.fn = args[1];
				MSB.Show( "ファイル指定：" + G.fn, "ファイル指定起動", 2000 );
			}

			// Stored bounds are used only if larger than 100 by 50, so a missing or collapsed
			// rectangle keeps the designer size.
			if( G.MfmRect.Width > 100 && G.MfmRect.Height > 50 ) {
				DesktopBounds = G.MfmRect;
			}
			// Names of 4 characters or fewer are ignored; "a.txt", at 5, is the shortest accepted.
			// Without a usable file the built-in sample is written and opened.
			if( G.fn != null && G.fn.Length > 4 && File.Exists( G.fn ) ) {
				if( ExRead( G.fn, null ) ) {
					G.path = getFnames( 0, G.fn );
				}
			} else {
				smpRead( "小説ｻﾝﾌﾟﾙ" );
			}

			CR = Properties.Resources.CR;
			EOF = Properties.Resources.EOF;

			FlowLayoutPanel flp = new FlowLayoutPanel();
			flp.AutoSize = true;
			flp.FlowDirection = FlowDirection.TopDown;
			imetb = new ImeTx();
			flp.Controls.Add( imetb );
			this.Controls.Add( flp );
			KeyPreview = true;

			// The IME box is sized to zero height so it takes input without being seen.
			imetb.BorderStyle = BorderStyle.None;
			imetb.Size = new Size( 1, 0 );
			flp.Size = new Size( 1, 0 );

			Rectangle rct = ClientRectangle;
			G.cliRect.X = rct.Left;
			G.cliRect.Y = rct.Top + SystemInformation.MenuHeight;
			G.cliRect.Width = rct.Right - rct.Left - ( G.ved ? 0 : vSB.Width );
			G.cliRect.Height = rct.Bottom - ( G.ved ? hSB.Height : 0 );
			// Example: a stored G.row of 3 gives G.cl = G.rw[3], the first line of the fourth
			// paragraph; G.bp becomes that line's first character and onDraw(2) finds its cell.
			onDraw( 3 );
			G.cl = G.rw[G.row];
			G.bp = G.lp[G.cl];
			onDraw( 2 );
			hSbSet();
			G.cur = true;

			genTxFont();
			Und.tbfOpInit();	// 文書操作 undo-redo初期化
			Auto.asvTimerSet();
			Auto.asvTimer.Start();
			if( !G.StbF ) {
				statStrip.Visible = false;	// ステータスバー
			}

			G.selBx = false;
			// Forces onDraw to measure the text again on its first paint.
			getTxtSz = false;
			blkTimer = new System.Windows.Forms.Timer();
			blkTimer.Enabled = true;
			blkTimer.Interval = 500;	// ms = 0.5s
			blkTimer.Tick += new EventHandler( blinkExec );

			ExInvalid( false );
			statDsp( "*" );
		}

		/// <summary>
		/// Recomputes the text area on every paint: below the menu, minus the scroll bar in use and
		/// the status strip. The paging strips are an eighth of the width and height, and the mouse
		/// handlers test against them.
		/// </summary>
		private void Fpaint( object sender, System.Windows.Forms.PaintEventArgs e ) {
			Rectangle rct = ClientRectangle;
			G.cliRect.X = rct.Left;
			G.cliRect.Y = rct.Top + SystemInformation.MenuHeight;
			G.cliRect.Width = rct.Right - rct.Left - ( G.ved ? 0 : vSB.Width );
			G.cliRect.Height = rct.Bottom - ( G.ved ? hSB.Height : 0 );
			if( statStrip.Visible ) {
				G.cliRect.Height -= statStrip.Height;
			}
			G.scrW.X = G.cliRect.Width / 8;
			G.scrW.Y = G.cliRect.Height / 8;
			G.grf = e.Graphics;
			// Logs only when the left edge or the bottom of the form has moved.
			if( Bounds.Left != mfmPt.X || Bounds.Bottom != mfmPt.Y ) {
				C.l( "Fpaint：" + Bounds.Left.ToString() + " " + Bounds.Bottom.ToString() );
				mfmPt.X = Bounds.Left;
				mfmPt.Y = Bounds.Bottom;
			}
			onDraw( 0 );
		}

		/// <summary>
		/// Shows the welcome dialog once, after the first start without a settings file.
		/// </summary>
		private void Mfm_Shown( object sender, System.EventArgs e ) {
			if( firstWake ) {
				var wl = new Wel();
				wl.ShowDialog( this );
				firstWake = false;
			}
		}

		public void Close_Click( object sender, EventArgs e ) {
			Close();
		}

		/// <summary>
		/// With unsaved edits, Yes opens the save dialog and closing goes ahead only if that save
		/// cleared G.udf; Cancel keeps the form open. Otherwise it stops the blink timer, stores
		/// the bounds and paragraph, saves the log and settings, and posts the usage report.
		/// </summary>
		private void Mfm_FormClosing( object sender, FormClosingEventArgs e ) {
			if( G.udf ) {
				DialogResult ret = MSB.Show( "文書が変更されています。\nファイルを保存しますか？\n\n「はい」を選べば保存画面が出ます。", "保存確認",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation );
				if( ret == DialogResult.Yes ) {
					saveFileDialog_Click( null, null );//null, null　必要
				}
				if( ret == DialogResult.Cancel || ( ret == DialogResult.Yes && G.udf ) ) {	// 保存画面を取消した時も閉じない
					e.Cancel = true;
					return;
				}
			}
			if( blkTimer != null ) {
				blkTimer.Stop();
				blkTimer.Dispose();
				blkTimer = null;
			}
			// Without a valid licence a registration dialog is shown; which one depends on whether
			// "phase" appears in the program folder.
			if( !G.free ) {
				if( GetAppPath().IndexOf( "phase" ) > 0 ) {//StoreStartup
					new Store().ShowDialog( this );//ライセンス記録開始
				} else {
					new Id().ShowDialog( this );//ライセンス記録開始
				}
			}
			G.MfmRect = this.DesktopBounds;

			// Finds the paragraph containing the top line: the first paragraph that starts below
			// G.cl, minus one. With G.rw = {0, 3, 7} and G.cl 5 that gives 1. If there is no such
			// paragraph, G.row keeps its old value.
			for( int r = 0; r < G.rwmx; r++ ) {
				if( G.rw[r] > G.cl ) {
					G.row = r - 1;
					break;
				}
			}
			Log.logLdSv(true);
			saveGlobals();
			C.l( "logPost()------------------------" );
			logPost("");
		}
		private void Mfm_ResizeBegin( object sender, System.EventArgs e ) {
			var frm = (Control)sender;
			xb = frm.Size.Width;
			yb = frm.Size.Height;
		}
		/// <summary>
		/// Scales the font, line count and cell count by how far the form grew, but only for those
		/// whose flags are set. Example: 800x600 to 1000x750 is a diagonal of 1000 to 1250, so size
		/// 16 becomes 20, and 20 vertical columns become 20 * 1000 / 800 = 25.
		/// </summary>
		private void Mfm_ResizeEnd( object sender, System.EventArgs e ) {
			var frm = (Control)sender;
			int x = frm.Size.Width;
			int y = frm.Size.Height;
			if( G.fszF ) {
				int a = (int)Math.Sqrt( xb * xb + yb * yb );
				int b = (int)Math.Sqrt( x * x + y * y );
				G.fsz = G.fsz * b / a;
				G.font = new Font( G.font.Name, G.fsz );
				getTxtSz = false;
				genTxFont();
			}
			string s = "";
			int mt = 1500;
			if( G.lineF ) {
				int gl = G.line;
				// Vertical columns follow the width and horizontal rows follow the height; the
				// cell count below uses the other dimension.
				G.line = G.ved ? G.line * x / xb : G.line * y / yb;	// 横書きの行は高さに従う
				if( G.line != gl ) {
					s = "列値変更：" + gl.ToString() + " → " + G.line.ToString();
				}
			}
			if( G.clmF ) {
				int gc = G.clm;
				G.clm = G.ved ? G.clm * y / yb : G.clm * x / xb;
				if( G.clm != gc ) {
					s = s + "\n桁値変更：" + gc.ToString() + " → " + G.clm.ToString();
					// When both counts changed, the message stays up twice as long.
					mt *= 2;
				}
			}
			if( s.Length > 0 ) {
				MSB.Show( s, "確認", mt );
			}
			ExInvalid( true );
		}

		/// <summary>
		/// Scroll handler for both bars. If the thumb is dragged and let go where the drag began,
		/// it jumps to the line under the mouse through hSB_MouseMove and hSB_ValueChanged.
		/// Otherwise a move of the bar in use by fewer than 30 lines sets the top line straight
		/// away.
		/// </summary>
		private void Mfm_Scroll( object sender, ScrollEventArgs e ) {
			if( tsumamiExe ) {// つまみ直下実行時の処理
				tsumamiExe = false;
				return;
			}
			if( G.imeExec ) {
				ImeTx.ImeCancel();
			}

			string est = e.Type.ToString();
			// The event type is matched by name: ThumbTrack saves the start value, and
			// ThumbPosition with the same old value counts as a release without movement.
			if( est.IndexOf( "Thumb" ) > -1 ) {// つまみトレース
				if( est.IndexOf( "Track" ) > -1 ) {	// つまみドラッグ
					thPos = e.OldValue;
				} else if( est.IndexOf( "Position" ) > -1 && e.OldValue == thPos ) {	// つまみ止め
					tsumamiExe = true;
					hSB_MouseMove( null, null );
					C.l( "つまみ内実行 G.cl:" + G.cl.ToString() + " → vLine:" + vLine.ToString() );
					hSB_ValueChanged( null, null );
					return;
				}

			}
			if( sender == ( G.ved ? (object)hSB : vSB ) ) {	// Mono は向き・OldValue を渡さないので送り元で決める
				Point np = new Point( 10, 10 );
				if( G.ved ) {
					SendMessage( hSB.Handle, 0x04DD, 0, ref np );
				} else {
					SendMessage( vSB.Handle, 0x04DD, 0, ref np );
				}
				// Larger jumps are not applied here.
				if( Math.Abs( e.NewValue - ( (ScrollBar)sender ).Value ) < 30 ) {	// Scroll 中の Value は旧値
					if( look != null ) {
						look.Visible = false;
					}
					G.cl = G.ved ? hSB.Value : vSB.Value;
					ExInvalid( false );
				}
			}

		}
		/// <summary>
		/// Keeps the scroll bar in use matched to the layout: the range is 0 to G.lpmx, a large
		/// step is one page of lines and a small step a quarter of one. A top line out of range is
		/// reset to 0 before being shown.
		/// </summary>
		public void hSbSet() {
			if( G.ved ) {
				hSB.Minimum = 0;
				hSB.Maximum = G.lpmx;
				hSB.LargeChange = G.line;
				hSB.SmallChange = G.line / 4;
				if( G.cl < 0 || G.cl > G.lpmx ) {
					G.cl = 0;
				}
				hSB.Value = G.cl;
			} else {
				vSB.Minimum = 0;
				vSB.Maximum = G.lpmx;
				vSB.LargeChange = G.line;
				vSB.SmallChange = G.line / 4;
				if( G.cl < 0 || G.cl > G.lpmx ) {
					G.cl = 0;
				}
				vSB.Value = G.cl;
			}
		}
		/// <summary>
		/// Each wheel notch moves the top line by one, within 0 to G.lpmx - 1; a real move hides
		/// the cursor and clears the mark.
		/// </summary>
		private void Mfm_MouseWheel( object sender, MouseEventArgs eve ) {
			if( G.imeExec ) {
				ImeTx.ImeCancel();
			}

			bool ret = false;
			if( eve.Delta < 0 ) {
				if( G.cl < G.lpmx - 1 ) {
					G.cl++;
					ret = true;
				}
			} else {
				if( G.cl > 0 ) {
					G.cl--;
					ret = true;
				}
			}
			if( ret ) {
				G.cur = false;
				G.mpf = false;
				ExInvalid( false );
			}
			txtCheck();
		}
		/// <summary>
		/// Sets txtChecked once the user has scrolled or clicked; ExRead clears it again when a
		/// file is loaded.
		/// </summary>
		private void txtCheck() {
			if( txtChecked == false ) {
				txtChecked=true;
			}
		}

		/// <summary>
		/// A click in a paging strip turns a page: in vertical layout the left strip goes forward
		/// and the right strip back, in horizontal layout the bottom strip goes forward and the top
		/// strip back. Going back from G.cl 5 with 20 lines per page stops at 0.
		/// </summary>
		private void Mfm_MouseClick( object sender, MouseEventArgs eve ) {
			if( G.imeExec ) {
				ImeTx.ImeCancel();
			}

			int n = G.ved ? eve.Location.X : eve.Location.Y;
			bool ret = false;
			if( ( G.ved && n < G.scrW.X ) || ( !G.ved && n > G.cliRect.Height - G.scrW.Y ) ) {
				if( G.cl < G.lpmx - G.line ) {
					G.cl += G.line;
					ret = true;
				}
			} else if( ( G.ved && n > G.cliRect.Width - G.scrW.X ) || ( !G.ved && n < G.scrW.Y ) ) {
				if( G.cl >= G.line ) {
					G.cl -= G.line;
					ret = true;
				} else if( G.cl > 0 ) {
					G.cl = 0;
					ret = true;
				}
			}
			if( ret ) {
				G.cur = false;
				G.mpf = false;
				ExInvalid( false );
				return;
			}

			// Any other click uses the cell G.cp that MouseDown set and asks onDraw(1) for the
			// character there; the cursor appears only if one exists.
			if( onDraw( 1 ) ) {	// クリック座標からバイト列位置算出
				G.cur = true;
				ExInvalid( false );	// フォーム再表示
			}
		}

		/// <summary>
		/// Starts a drag. The press point becomes a cell, and the mark start is taken only when
		/// that cell holds a character; otherwise the previous cell is put back.
		/// </summary>
		private void Mfm_MouseDown( object sender, MouseEventArgs e ) {
			if( e.Button != MouseButtons.Left ) {
				return;
			}
			Cursor.Current = Cursors.Hand;
			_isDraging = true;
			_diffPoint = e.Location;
			G.mpf = false;	// クリア

			G.dp = _diffPoint;
			Point ocp = G.cp;
			dToC( true );// d->c
			if( onDraw( 1 ) ) {// 文字のある所のみマーク始点を取得する
				G.mps = G.bp;
			} else {
				G.cp = ocp;
			}
			txtCheck();
		}

		/// <summary>
		/// Shows a resize-style cursor over the paging strips. While dragging it moves the mark end
		/// to the character under the mouse, ignoring moves of less than 5 pixels in Y.
		/// </summary>
		private void Mfm_MouseMove( object sender, MouseEventArgs e ) {
			int n = G.ved ? e.Location.X : e.Location.Y;
			if( ( G.ved && ( n < G.scrW.X || ( G.cl > 0 && n > G.cliRect.Width - G.scrW.X ) ) )
				|| ( !G.ved && ( n > G.cliRect.Height - G.scrW.Y || ( G.cl > 0 && n < G.scrW.Y ) ) ) ) {
				Cursor.Current = ( G.ved ? Cursors.SizeWE : Cursors.SizeNS );	// 列移動カーソル
			}
			if( e.Button != MouseButtons.Left ) {
				return;
			}
			if( !_isDraging ) {
				return;
			}
			if( Math.Abs( e.Location.Y - G.dp.Y ) < 5 ) {
				return;
			}
			G.dp = e.Location;
			dToC( true );// d->c
			if( onDraw( 1 ) ) {
				G.mpf = true;
				G.mpe = G.bp;
				ExInvalid( false );
			}
		}

		/// <summary>
		/// Ends the drag once a mark of more than one position exists, and puts its ends in
		/// ascending order.
		/// </summary>
		private void Mfm_MouseUp( object sender, MouseEventArgs e ) {
			Cursor.Current = Cursors.Default;
			if( !_isDraging ) {
				return;
			}
			if( !G.mpf || G.mps == G.mpe ) {
				return;
			}
			_isDraging = false;
			if( G.mps > G.mpe ) {
				Swap( ref G.mps, ref G.mpe );
			}
		}

		public void undo_Click( object sender, EventArgs e ) {
			Und.Undo();

		}
		public void redo_Click( object sender, EventArgs e ) {
			Und.Redo();
		}

		/// <summary>
		/// Cuts the marked range, both ends included: with G.mps 10 and G.mpe 12 it copies and
		/// removes 3 characters through the undo recorder, then lays the text out again.
		/// </summary>
		public void cut_Click( object sender, EventArgs e ) {
			if( G.mpf == false ) {
				MSB.Show( "先に、マークしてください。", "確認", 2000 );
				return;
			}
			if( G.mps > G.mpe ) {
				Swap( ref G.mps, ref G.mpe );
			}
			string s = G.tbf.ToString( G.mps, G.mpe - G.mps + 1 );
			Clipboard.SetText( s );
			Und.tbfOp( G.mps, G.mpe - G.mps + 1, null );
			G.mpf = false;
			ExInvalid( true );
			MSB.Show( s + "\n\nをクリップボードにコピーしました。", "確認", 2000 );
		}


		/// <summary>
		/// Copies the same inclusive range without changing the buffer, and clears the mark.
		/// </summary>
		public void copy_Click( object sender, EventArgs e ) {
			if( G.mpf == false ) {
				MSB.Show( "先に、マークしてください。", "確認", 2000 );
				return;
			}
			if( G.mps > G.mpe ) {
				Swap( ref G.mps, ref G.mpe );
			}
			string s = G.tbf.ToString( G.mps, G.mpe - G.mps + 1 );
			Clipboard.SetText( s );
			MSB.Show( s + "\n\nをクリップボードにコピーしました。", "確認", 2500 );
			G.mpf = false;
		}


		/// <summary>
		/// Inserts the clipboard text at the caret as an undoable change with nothing removed.
		/// </summary>
		public void paste_Click( object sender, EventArgs e ) {
			if( Clipboard.ContainsText() ) {
				string s = Clipboard.GetText();
				Und.tbfOp( G.bp, 0, s );
				ExInvalid( true );
			} else {
				MSB.Show( "クリップボードに\n文字列は在りません。", "確認", 1500 );
			}
		}

		/// <summary>
		/// Accepts drops of files only, as a copy.
		/// </summary>
		private void Mfm_DragEnter( object sender, DragEventArgs e ) {
			if( e.Data.GetDataPresent( DataFormats.FileDrop ) ) {
				e.Effect = DragDropEffects.Copy;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}


		private void contextMenuStrip_Opening( object sender, CancelEventArgs e ) {

		}

		private void contextMenuStrip_Click( object sender, EventArgs e ) {
		}

		/// <summary>
		/// Reads the first dropped file into a separate buffer and shows its opening text. Of the
		/// first 500 characters, if more than 50 are '\n', only 50 characters are shown. On Yes it
		/// becomes the document, with an end marker added if it has none.
		/// </summary>
		private void Mfm_DragDrop( object sender, DragEventArgs e ) {
			string[] s = (string[])e.Data.GetData( DataFormats.FileDrop );

			var sb = new StringBuilder( 41943040 );
			if( ExRead( s[0], sb ) ) {
				int bcnt = sb.Length;
				int len = bcnt > 500 ? 500 : bcnt;
				bcnt = len - ( sb.ToString(0, len) ).Replace( "\n", "" ).Length;	//カウント
				len = bcnt > 50 ? 50 : len;
				if( MSB.Show( sb.ToString( 0, len ) + "……\n\n\u3000\u3000" + "この文書を読込みますか？", s[0],
					MessageBoxButtons.YesNo, MessageBoxIcon.None ) == DialogResult.Yes ) {
					G.fn = s[0];
					G.udf = false;
					G.tbf = sb;
					if( G.tbf.ToString().LastIndexOf( "\x1a" ) < 0 ) {
						G.tbf.Append( "\x1a" );
					}
					G.tsz = G.tbf.Length;
					G.cl = 0;
					G.bp = 0;
					G.newf = false;
					Und.tbfOpInit();	// 文書操作 undo-redo初期化
					ExInvalid( true );
				}
			}
		}
		/// <summary>
		/// Places the preview window next to the mouse along the active bar and maps the mouse
		/// position to a target line in vLine. The horizontal bar runs right to left, so with 1000
		/// lines, width 800 and X 200 the target is 1000 * 600 / 800 = 750.
		/// </summary>
		private void hSB_MouseMove( object sender, System.EventArgs e ) {
			Point mp = this.PointToClient( Cursor.Position );
			if( look != null && !Look.lookBsy ) {
				Look.lookBsy = true;
				look.Visible = true;
				if( G.ved ) {
					if( mp.X > look.Width ) {
						look.Left = mp.X - look.Width;
					} else {
						look.Left = 0;
					}
					look.Top = hSB.Top - look.Height - ( G.StbF ? statStrip.Height : 0 );
					vLine = G.lpmx * ( hSB.Width - mp.X ) / hSB.Width;
				} else {
					if( mp.Y < hSB.Height ) {
						return;
					}
					mp.Y -= hSB.Height;
					if( mp.Y < ( vSB.Height - look.Height ) ) {
						look.Top = mp.Y + hSB.Height;
					} else {
						look.Top = vSB.Height - look.Height + hSB.Height;
					}
					look.Left = vSB.Left - look.Width;
					vLine = G.lpmx * mp.Y / vSB.Height;
				}
				// Mfm_Scroll calls this with a null sender, which sets vLine without updating the
				// preview contents.
				if( sender != null ) {
					Look.l( vLine );
				}
			}
		}
		// スクロールバーで設定
		private void hSB_ValueChanged( object sender, System.EventArgs e ) {
			// Jumps to the pending target line and shows it 5 lines below the top: target 100
			// gives G.cl 95, with the caret on the fifth line at that line's first character.
			if( look != null && G.cl != vLine && vLine > -1 ) {// スクロール目標位置へ文頭移動
				int top = 5;
				G.cl = vLine - top;// 目標行の数行上から表示
				G.cp.X = G.ved ? top : 0;
				G.cp.Y = G.ved ? 0 : top;
				G.bp = G.lp[vLine];
				G.cur = true;
				vLine = -1;
				ExInvalid( false );
				look.Show();
			}
		}

		/// <summary>
		/// On hover, creates the preview window as a child of the main form, sized for six rows of
		/// tag characters; the tag font is measured once.
		/// </summary>
		private void hSB_MouseHover( object sender, System.EventArgs e ) {
			if( getTagSz == false ) {
				getTagChrSize();
				getTagSz = true;
			}
			look = new Look();
			if( G.ved ) {
				look.Width = ( tagSz.X + 4 ) * 6 + 8;
				look.Height = G.mf.Height / 2;
			} else {
				look.Width = G.mf.Width / 2;
				look.Height = ( tagSz.Y + 8 ) * 6 + 8;
			}
			look.TopLevel = false;
			look.Show();
			look.Parent = G.mf;
		}
		/// <summary>
		/// Closes the preview when the mouse leaves, so the next hover creates a new one.
		/// </summary>
		private void hSB_MouseLeave( object sender, System.EventArgs e ) {
			if( look != null ) {
				look.Close();
				look = null;
			}
		}

		/// <summary>
		/// Reads the settings file as the older Globals type and copies its display settings into
		/// slot 0 of E. It returns false if the file is missing or cannot be read that way; E must
		/// already exist.
		/// </summary>
		public static bool loadOldGlobals() {
			string path = Application.UserAppDataPath;
			path = path.Replace( ".\\", "\\" );	// フォルダ名末尾の点だけを除く (Windows が落とす点。利用者名・会社名の中の点は残す)
			int ofs = path.LastIndexOf( @"\" );
			path = path.Substring( 0, ofs + 1 ) + envfn;
			if( !File.Exists( path ) ) {
				return false;
			}
			Globals old = null;
			try {
				var bin = new BinaryFormatter();
				Stream str = new FileStream( path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read );
				old = (Globals)bin.Deserialize( str );
				str.Close();
			} catch( Exception ex ) {
				C.l( ex.ToString() );
				return false;
			}
			C.l( old.fn );
			int f = 0;
			E.MfmRect[f] = old.MfmRect;
			E.ved[f] = old.ved;
			E.line[f] = old.line;
			E.clm[f] = old.clm;
			E.gdw[f] = old.gdw;
			E.mrg[f] = old.mrg;
			E.font[f] = old.font;
			E.fntv[f] = old.fntv;
			E.tgfnt[f] = old.tgfnt;
			E.tgfntv[f] = old.tgfntv;
			E.grid[f] = old.grid;
			E.ruby[f] = old.ruby;
			E.fszF[f] = old.fszF;
			E.lineF[f] = old.lineF;
			E.clmF[f] = old.clmF;
			E.TsbF[f] = old.TsbF;
			E.StbF[f] = old.StbF;
			E.crlF[f] = old.crlF;
			E.curLn[f] = old.curLn;
			E.crCyc[f] = old.crCyc;
			E.col[f] = old.col;
			E.tcol[f] = old.tcol;
			E.gcol[f] = old.gcol;
			E.ccol[f] = old.ccol;
			E.mcol[f] = old.mcol;
			E.imecol[f] = old.imecol;
			E.imebk[f] = old.imebk;
			E.bcol[f] = old.bcol;
			E.back[f] = old.back;
			E.tilefn[f] = old.tilefn;
			E.stchfn[f] = old.stchfn;
			return true;
		}

		// 環境設定ファイル内の版名ダンプ
		public void envRead( string path ) {
			// Diagnostic dump: finds the UTF-8 bytes of the key in the settings file and logs what
			// follows it, reading the byte just before the match as a length.
			string key = "GsKai.";
			int klen = key.Length;
			Encoding enc = Encoding.GetEncoding( "UTF-8" );
			byte[] pat = new byte[klen];
			try {
				pat = enc.GetBytes( key );
			} catch( Exception ) {
			}
			byte[] src;
			try {
				src = File.ReadAllBytes( path );
			} catch {
				MSB.Show( "ENV版名ダンプ\nenvRead()エラー", "エラー", 3000 );
				return;
			}
			int pos = binSearch( src, pat );
			string s = Encoding.UTF8.GetString( src );
			int nlen = src[pos - 1];
			C.l( src.Length.ToString() + " " + klen.ToString() + " " + pos.ToString() + " " + nlen.ToString() + " " + src[pos + klen].ToString() );
			C.l( s.Substring( pos, nlen ) ?? "" );
		}

		/// <summary>
		/// Scans src for the byte sequence pat and returns the index of the match's first byte, or
		/// -1 when the scan finds none.
		/// </summary>
		public static int binSearch( byte[] src, byte[] pat ) {
			int n = 0;
			int plen = pat.Length;
			int ret = -1;
			for( int i = 0; i < src.Length; i++ ) {
				if( src[i] == pat[n] ) {
					n++;
					if( n < plen ) {
						continue;
					}
					ret = i - plen + 1;
					break;
				}
				n = 0;
			}
			return ret;
		}

		/// <summary>
		/// Checks the licence ID in G.id and returns true only when its check digits and key group
		/// match the values derived from its other characters. An ID already known to be invalid
		/// gets replaced, and false is returned.
		/// </summary>
		public static bool idCheck() {
			bool ret = false;
			if( G.id == null ) {
				return ret;
			}
			if( G.id[0] < '0' ) {
				return ret;
			}
			// Apart from '0' and '7', the first character must be the first digit of ID_BASE.
			if( G.id[0] != '0' && G.id[0] != '7' ) {
				if( G.id[0] != ID_BASE.ToString()[0] ) {
					return ret;
				}
			}
			string ids = new string( G.id );
			if( ( G.id[0] & 15 ) == 7 && int.Parse( ids.Substring( 1, 4 ) ) <= 213 ) {
				G.id = "000000000000000\0".ToCharArray();
				MSB.Show( "2019年5月1日迄にMSｽﾄｱから取得された\n登録ID(ﾗｲｾﾝｽｷｰ)は無効となりました。\n\nお手数ですが、ライセンス再登録を実行してください。\nよろしく、お願い致します。", "ライセンス再登録のお願い", 15000 );
				return ret;
			}
			C.l( ids.Substring( 0, 5 ) );
			if( ids.StartsWith( "09820" ) ) {
				G.id = "982000000000000\0".ToCharArray();
				return ret;
			}
			string[] keyTbl = new string[] {
				"3030303030 3030303030 3030303030 3030303030 3030303030 3030303030 3030303030 3030303030",
				"3030303030 3030303030 3030303030 3030303030 3030303030 3030303030 3030303030 3030303030",
				"3030303030 3030303030 3030303030 3030303030 3030303030 3030303030 3030303030 3030303030"
			};
			char[] chk = new char[50];
			ulong seed;
			long sum;
			int n;
			int grp = 0;
			int col;
			// The low four bits of each digit character give its numeric value, the same digits
			// that idCreate reads from its serial number.
			n = G.id[0] & 15;
			if( n > 4 ) {
				n -= 5;
			}
			try {
				seed = (ulong)( n * 10000 + ( G.id[1] & 15 ) * 10 + ( 9 - ( G.id[2] & 15 ) ) * 1000 + ( G.id[3] & 15 ) * 100 + ( 9 - ( G.id[4] & 15 ) ) + G.id[15] );
			} catch( Exception ) {
				return ret;
			}
			sum = (long)( seed * 42949ul % 99991ul ) + 8L;
			Array.Copy( G.id, 10, chk, 0, 5 );
			chk[5] = '\0';
			string s = new string( chk );
			// The five characters from index 10 must equal the computed sum; after that, the hex
			// of characters 5 to 9 must match the table entry picked from that sum.
			if( sum == int.Parse( s ) ) {
				n = (int)( sum % 24L );
				grp = n / 8;
				col = n % 8;
				s = string.Format( "{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}", (int)G.id[5], (int)G.id[6], (int)G.id[7], (int)G.id[8], (int)G.id[9] );
				if( s.Equals( keyTbl[grp].Substring( col * 11, 10 ) ) ) {
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// Builds an ID from ID_BASE plus the number of whole days since a fixed start. The two hex
		/// characters at index 15 of the created string become a single character, which gives a
		/// 16-character ID.
		/// </summary>
		public static void idSetUWP() {
			DateTime bgn = new DateTime( 2018, 10, 1 );
			TimeSpan span = DateTime.Now - bgn;
			double days = Math.Floor( span.TotalDays );
			string ids = idCreate( ID_BASE + (int)days );
			int c = int.Parse( ids.Substring( 15, 2 ), System.Globalization.NumberStyles.HexNumber );
			G.id = string.Concat( ids.Substring( 0, 15 ), ( (char)c ).ToString() ).ToCharArray();
		}

		/// <summary>
		/// Builds an ID string: the serial number, a five-character key from the table, the
		/// checksum padded to five digits, and the year-month value in hex.
		/// </summary>
		private static string idCreate( int serNo ) {
			string[] keyTbl = new string[] {
				"00000 00000 00000 00000 00000 00000 00000 00000",
				"00000 00000 00000 00000 00000 00000 00000 00000",
				"00000 00000 00000 00000 00000 00000 00000 00000"
			};
			DateTime now = DateTime.Now;
			int yy = now.Year - 2000;
			int mm = now.Month;
			int ym;
			// Years up to 6 give a year-month of 0; later years give (years - 7) * 16 + month.
			if( yy > 6 ) {
				ym = ( yy - 7 ) * 16 + mm;
			} else {
				ym = 0;
			}
			string sn = serNo.ToString();
			int n = int.Parse( sn.Substring( 0, 1 ) );
			if( n > 4 ) {
				n -= 5;
			}
			double sum = n * 10000 + int.Parse( sn.Substring( 1, 1 ) ) * 10 + ( 9 - int.Parse( sn.Substring( 2, 1 ) ) ) * 1000 + int.Parse( sn.Substring( 3, 1 ) ) * 100 + ( 9 - int.Parse( sn.Substring( 4, 1 ) ) ) + ym;
			sum = sum * 42949d % 99991d + 8d;
			n = (int)( sum % 24d );
			int grp = n / 8;
			int col = n % 8;
			string key = keyTbl[grp].Substring( col * 6, 5 );
			return sn + key + string.Format( "{0:00000}", sum ) + string.Format( "{0:X}", ym );
		}

		/// <summary>
		/// Handles key presses before the child controls see them. In horizontal layout the arrows
		/// are remapped so that Left and Right act as Up and Down, so one set of cases serves both
		/// orientations. After the switch, any caret move is checked with onDraw(2): Shift extends
		/// the mark from the old position, other moves clear it, and a position with no cell is
		/// undone.
		/// </summary>
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData ) {
			if( msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN ) {
				int obp = G.bp;
				int len = 1;
				bool sel = false;
				Keys key = keyData;
				if( !G.ved ) {// 横書きは方向キーを読替え
					Keys sft = key & Keys.Shift;
					key &= ~Keys.Shift;
					switch( key ) {
					case Keys.Left:
						key = Keys.Up;
						break;
					case Keys.Right:
						key = Keys.Down;
						break;
					case Keys.Up:
						key = Keys.Right;
						break;
					case Keys.Down:
						key = Keys.Left;
						break;
					}
					key |= sft;
				}
				switch( key ) {
				case Keys.Enter:
					// Enter inserts "\r\n", and the caret moves past both characters only if the
					// insert succeeded.
					if( Und.tbfOp( G.bp, 0, "\r\n" ) ) {
						G.bp += 2;
					}
					onDraw( 2 );
					G.mf.ExInvalid( true );
					return true;
				case Keys.Escape:
					return true;
				case Keys.Delete:
					// Delete does nothing on the end marker. A "\r\n" pair is removed as one
					// break, and with a mark set the whole inclusive range is removed instead.
					if( G.bp < G.tsz - 1 ) {
						if( !G.mpf ) {
							if( G.tbf[G.bp] == '\r' && G.tbf[G.bp + 1] == '\n' ) {
								len++;
							}
							Und.tbfOp( G.bp, len, null );
						} else {
							if( G.mps > G.mpe ) {
								Swap( ref G.mps, ref G.mpe );
							}
							Und.tbfOp( G.mps, G.mpe - G.mps + 1, null );
							G.mpf = false;
						}
						ExInvalid( true );
					}
					break;
				case Keys.Back:
					// Backspace also removes "\r\n" as a pair, by stepping back over the '\n' and
					// the '\r'.
					if( G.bp > 0 ) {
						G.bp--;
						if( G.tbf[G.bp] == '\n' && G.bp > 0 && G.tbf[G.bp - 1] == '\r' ) {
							G.bp--;
							len++;
						}
						Und.tbfOp( G.bp, len, null );
						onDraw( 2 );
						ExInvalid( true );
						obp = G.bp;
					}
					break;
				case Keys.Up:
				case Keys.Up | Keys.Shift:
					if( G.bp > 0 ) {
						G.bp--;
						// Up and Down move one character and step over the '\n' of a pair; if the
						// new position has no cell, the move is undone.
						if( G.tbf[G.bp] == '\n' ) {
							G.bp--;
						}
						if( !onDraw( 2 ) ) {
							G.bp++;
						}
						sel = true;
					}
					break;
				case Keys.Down:
				case Keys.Down | Keys.Shift:
					if( G.bp < G.tsz - 1 ) {
						G.bp++;
						if( G.tbf[G.bp] == '\n' ) {
							G.bp++;
						}
						if( !onDraw( 2 ) ) {
							G.bp--;
						}
						sel = true;
					}
					break;
				case Keys.Left:
				case Keys.Left | Keys.Shift:
					if( G.ved ) {
						// Left and Right move one line through the cell G.cp and scroll the top
						// line at the edge; onDraw(1) then finds the character in that cell.
						if( G.cp.X < G.line - 1 ) {
							G.cp.X++;
						} else {
							C.l( G.cl.ToString() + " " + G.lpmx.ToString() + " " + G.line.ToString() );
							if( G.cl < G.lpmx - G.line ) {
								G.cl++;
							}
						}
					} else if( G.cp.Y < G.line - 1 ) {
						G.cp.Y++;
					} else {
						C.l( G.cl.ToString() + " " + G.lpmx.ToString() + " " + G.line.ToString() );
						if( G.cl < G.lpmx - G.line ) {
							G.cl++;
						}
					}
					// If the new line has no character in that cell, the caret goes to the end of
					// the paragraph, or to the start of the previous paragraph's break when moving
					// back.
					if( !onDraw( 1 ) ) {// 行内に文字が無ければ段末へ
						int p = G.bp;
						while( p < G.tsz ) {
							if( p >= G.tsz - 1 ) {
								break;
							}
							p++;
							if( G.tbf[p] == '\r' ) {
								break;
							}
						}
						G.bp = p;
					}
					sel = true;
					break;
				case Keys.Right:
				case Keys.Right | Keys.Shift:
					if( G.ved ) {
						if( G.cp.X > 0 ) {
							G.cp.X--;
						} else {
							C.l( G.cl.ToString() + " " + G.lpmx.ToString() + " " + G.line.ToString() );
							if( G.cl > 0 ) {
								G.cl--;
							}
						}
					} else if( G.cp.Y > 0 ) {
						G.cp.Y--;
					} else {
						C.l( G.cl.ToString() + " " + G.lpmx.ToString() + " " + G.line.ToString() );
						if( G.cl > 0 ) {
							G.cl--;
						}
					}
					if( !onDraw( 1 ) ) {// 行内に文字が無ければ前段末へ
						int p = G.bp;
						while( p > 0 ) {
							p--;
							if( G.tbf[p] == '\r' ) {
								break;
							}
						}
						G.bp = p;
					}
					sel = true;
					break;
				case Keys.Z | Keys.Control:
					Und.Undo();
					break;
				case Keys.Y | Keys.Control:
					Und.Redo();
					break;
				case Keys.Delete | Keys.Shift:
				case Keys.X | Keys.Control:
					cut_Click( null, null );
					break;
				case Keys.Insert | Keys.Control:
				case Keys.C | Keys.Control:
					copy_Click( null, null );
					break;
				case Keys.Insert | Keys.Shift:
				case Keys.V | Keys.Control:
					paste_Click( null, null );
					break;
				}
				// obp still holds the position before the key, so Shift uses it as the mark start.
				if( G.bp != obp ) {
					if( onDraw( 2 ) ) {
						if( sel && ( keyData & Keys.Shift ) != 0 ) {
							this.Text = "マーク処理：" + keyData.ToString();
							if( !G.mpf ) {
								G.mpf = true;
								G.mps = obp;
								G.mpe = G.bp;
							} else {
								G.mpe = G.bp;
							}
						} else {
							G.mpf = false;
						}
						ExInvalid( false );
					} else {
						G.bp = obp;
					}
				}
			}
			// The base call still runs after handled keys, so menu shortcuts keep working.
			return base.ProcessCmdKey( ref msg, keyData );
		}

		/// <summary>
		/// Invalidates the form so it repaints later. When asked, it lays the text out again at
		/// once so the tables and totals are current. It then updates the scroll bar and the title,
		/// for example "name.txt 1,234文字 列:21/300".
		/// </summary>
		public void ExInvalid( bool repoint ) {
			invalExec = true;
			this.Invalidate();
			if( repoint ) {
				onDraw( 3 );
			}
			hSbSet();
			string s = "";
			if( !G.free ) {
				s = s + "[試" + osVer.ToString() + "] ";
			}
			s = s + getFnames( 1, G.fn ) + " " + string.Format( "{0:#,#}", G.tsz ) + "文字 列:" + ( G.cl + 1 ).ToString() + "/" + G.lpmx.ToString();
			if( G.udf ) {
				s += " [編集]";
			}
			s = s + "\u3000書式 " + ( G.frm + 1 ).ToString() + "「" + E.formnm[G.frm] + "」";
			this.Text = s;
			statDsp( "" );
		}

		/// <summary>
		/// Shows the status bar when G.StbF is set. Passing "*" also works out the count of
		/// 400-character pages by laying the text out with 20 cells per line, dividing the line
		/// count by 20 and adding one (95 lines give 5), and then laying it out again with the real
		/// cell count.
		/// </summary>
		public void statDsp( string s2 ) {
			// Auto.asTime is multiplied by 10 and shown as minutes and seconds.
			int sec = Auto.asTime * 10;
			if( G.StbF ) {
				string s = "";
				if( !G.free ) {
					s = "本" + G.dDay.ToString() + "日 累積/制限 " + ( G.dSec / 60 ).ToString() + "/" + 120.ToString() + "分";
				}
				s = s + "（経過時間:" + ( sec / 60 ).ToString() + "分" + ( sec % 60 ).ToString() + "秒 編集累積値:" + Auto.asChg.ToString() + "/" + Und.undChg.ToString() + "文字）\u3000文字数:" + G.tsz.ToString( "#,0" ) + "\u3000行数(改行):" + G.rwmx.ToString( "#,0" );
				if( !s2.Equals( "*" ) ) {
					s += s2;
				} else {
					int clm = G.clm;
					G.clm = 20;
					onDraw( 3 );
					s = s + "\u3000400字詰ﾍﾟｰｼﾞ数:" + ( G.lpmx / 20 + 1 ).ToString( "#,0" );
					G.clm = clm;
					onDraw( 3 );
				}
				statBar.Text = s;
			}
		}

		// mode=0:上書き保存 mode=1:名前を付けて保存 mode=2:指定ファイルへ保存
		public static bool ExWrite( int mode, string fn, FileStream fs, int eno ) {
			// Writes the buffer to fn in encoding G.enc[eno]. Without a licence only the first
			// 4000 characters are kept, up to the next paragraph break, and a note ending in 0x1a
			// is added. Mode 0 writes by path after a backup, mode 1 writes through the caller's
			// stream, and mode 2 creates the file. It returns false only when the user declines to
			// save the shortened text.
			int over = 0;
			bool lim = false;
			if( !G.free ) {
				over = G.tsz - 4000;
				if( over > 0 ) {
					lim = true;
					string msg = "試用中の保存文字数は " + 4000.ToString() + " 文字に制限されており、これを超えた、後端の " + over.ToString() + " 文字が削除されます。\n\n同じ文書名で上書き保存すると元の文書が失われますので、文書名を変更して保存する事をお勧めします。";
					new Limit( new string[] { "保存文字数制限", msg } ).ShowDialog();
				}
			}
			bool ret = false;
			if( eno < 1 ) {
				eno = G.nec_s;
			}
			Encoding enc = Encoding.GetEncoding( G.enc[eno] );
			StreamWriter sw = null;
			switch( mode ) {
			case 0:
				if( lim && MSB.Show( "上書き保存しますか？", "保存確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) != DialogResult.Yes ) {
					return ret;
				}
				backOpe( 0 );
				sw = new StreamWriter( fn, false, enc );
				break;
			case 1:
				// Declining to save the shortened text under the same name closes the stream and
				// puts the backup back; in every other case mode 1 deletes the backup.
				if( lim && G.fn.Equals( fn ) ) {
					if( MSB.Show( "同一名で保存しますか？", "保存確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) != DialogResult.Yes ) {
						if( fs != null ) {
							fs.Close();
						}
						backOpe( 1 );
						return ret;
					}
				} else {
					backOpe( 2 );
				}
				sw = new StreamWriter( fs, enc );
				break;
			case 2:
				fs = new FileStream( fn, FileMode.Create, FileAccess.Write );
				sw = new StreamWriter( fs, enc );
				break;
			}
			if( !lim ) {
				sw.Write( G.tbf );
			} else {
				// Example: with the first '\r' at or after index 4000 at 4012, 4012 characters are
				// written, followed by the note.
				int end = G.tbf.ToString().IndexOf( "\r", 4000 );
				if( end < 0 ) {
					end = 4000;
				}
				string dt = DateTime.Now.ToString() + "、";
				string note = "\r\n※この文書は『原稿作文改』試用中の保存制限に拠り、" + dt + 4000.ToString() + "文字を超える部分が削除されました。\x1a";
				sw.Write( G.tbf.ToString( 0, end ) + note );
			}
			sw.Flush();
			sw.Close();
			if( fs != null ) {
				fs.Close();
			}
			ret = true;
			return ret;
		}

		// mode=0:バックアップ作成 mode=1:バックアップから復元 mode=2:バックアップ削除
		private static void backOpe( int mode ) {
			// Backup next to the document, with the same name and ".bak" instead of the extension,
			// so a.txt gets a.bak. New documents and names with no folder are skipped. Mode 1
			// deletes the current file and moves the backup into its place.
			if( G.newf || getFnames( 0, G.fn ).Length < 3 ) {
				return;
			}
			string bak = getFnames( 0, G.fn ) + getFnames( 2, G.fn ) + ".bak";
			switch( mode ) {
			case 0:
				File.Copy( G.fn, bak, true );
				break;
			case 1:
				if( File.Exists( G.fn ) ) {
					File.Delete( G.fn );
				}
				File.Move( bak, G.fn );
				break;
			case 2:
				if( File.Exists( bak ) ) {
					File.Delete( bak );
				}
				break;
			}
		}

		/// <summary>
		/// Reads a file into G.tbf, or into buf when one is given. The encoding is detected when
		/// G.ec_s is below 1 and taken from G.ec_s otherwise, and is stored in G.ec_f for later
		/// saves. Only the G.tbf path adds the end marker and resets the flags; callers passing buf
		/// must add the marker themselves.
		/// </summary>
		public bool ExRead( string flpath, StringBuilder buf ) {
			bool ret = false;
			if( !File.Exists( flpath ) ) {
				MSB.Show( flpath + "\nは文書ファイルではありません。", "確認", 2000 );
				return ret;
			}
			// Unsaved edits are confirmed even when the text goes into a separate buffer.
			if( G.udf && MSB.Show( flpath + "\nは編集変更されています。\n\n編集を破棄して他の文書を読込みますか？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) != DialogResult.Yes ) {
				return ret;
			}
			int eno = 0;
			if( G.ec_s < 1 ) {
				var fs = new FileStream( flpath, FileMode.Open, FileAccess.Read );
				eno = codeCheck( fs );
				if( eno < 1 ) {
					MSB.Show( flpath + "\n\nこのﾌｧｲﾙは形式(ｴﾝｺｰﾄﾞ)が自動判別出来ない為、\n開けません。\n環境設定の「文書ﾌｧｲﾙ形式」で「自動」以外を選択して、\n「開く」を再操作してみてください", "自動判定不可！", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return ret;
				}
			} else {
				eno = G.ec_s;
			}
			Encoding enc = Encoding.GetEncoding( G.enc[eno] );
			G.ec_f = eno;
			var sr = new StreamReader( flpath, enc );
			if( buf == null ) {
				G.tbf.Length = 0;
				G.tbf.Append( sr.ReadToEnd() );
				if( G.tbf.ToString().LastIndexOf( "\x1a" ) < 0 ) {
					G.tbf.Append( "\x1a" );
				}
				G.tsz = G.tbf.Length;
				G.udf = false;
				G.newf = false;
			} else {
				buf.Length = 0;
				buf.Append( sr.ReadToEnd() );
			}
			sr.Close();
			ret = true;
			txtChecked = false;
			return ret;
		}

		/// <summary>
		/// After a read: lays the text out, moves to the first line of paragraph G.row and puts the
		/// caret on that line's first character. G.tsz is then set to the UTF-8 byte count, which
		/// the next onDraw resets to the character count.
		/// </summary>
		public static void afterExRead() {
			onDraw( 3 );
			G.cl = G.rw[G.row];
			G.bp = G.lp[G.cl];
			onDraw( 2 );
			G.tsz = Encoding.GetEncoding( "utf-8" ).GetByteCount( G.tbf.ToString() );
			Und.tbfOpInit();
		}

		// 文書ファイルのエンコード判定
		public int codeCheck( FileStream fs ) {
			// Reads up to 500 bytes and tries each G.enc entry from index 1: decode, encode again
			// and compare. The first encoding that gives back the same bytes wins. The last two
			// bytes are not compared, since the 500-byte cut may split a multi-byte character.
			// Returns 0 when none matches or an encoding throws.
			int ret = 0;
			int len = 0;
			byte[] buf = new byte[500];
			try {
				len = fs.Read( buf, 0, 500 );
				fs.Close();
			} catch( IOException ) {
			}
			string s = null;
			byte[] bytes = null;
			for( int i = 1; i < G.enc.Length; i++ ) {
				Encoding enc = Encoding.GetEncoding( G.enc[i] );
				try {
					s = enc.GetString( buf );
					bytes = enc.GetBytes( s );
				} catch( Exception ) {
					return 0;
				}
				bool match = true;
				for( int j = 0; j < len; j++ ) {
					if( j < len - 2 && ( j >= bytes.Length || buf[j] != bytes[j] ) ) {
						match = false;
						break;
					}
				}
				if( match ) {
					ret = i;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Writes the named sample text from resources, plus the end marker, as Shift_JIS to the
		/// settings folder, then opens it with ExRead as a normal document at paragraph 0.
		/// </summary>
		public static void smpRead( string smpName ) {
			var sb = new StringBuilder();
			sb.Append( Properties.Resources.ResourceManager.GetObject( smpName, Properties.Resources.Culture ) );
			sb.Append( "\x1a" );
			G.fn = G.apPath + smpName + ".txt";
			var fs = new FileStream( G.fn, FileMode.Create, FileAccess.Write );
			Encoding enc = Encoding.GetEncoding( "Shift_JIS" );
			var sw = new StreamWriter( fs, enc );
			sw.Write( sb );
			sw.Flush();
			fs.Close();
			G.mf.ExRead( G.fn, null );
			G.row = 0;
			Log.logLdSv( true );
		}

		/// <summary>
		/// Background: G.back 0 is a plain colour, 1 tiles G.tilefn, and any other value stretches
		/// G.stchfn. If the image fails to load, the previous background stays.
		/// </summary>
		public static void backDraw() {
			try {
				if( G.back == 0 ) {
					G.mf.BackgroundImage = null;
					G.mf.BackColor = G.bcol;
				} else if( G.back == 1 ) {
					G.mf.BackgroundImageLayout = ImageLayout.Tile;
					G.mf.BackgroundImage = Image.FromFile( G.tilefn );
				} else {
					G.mf.BackgroundImageLayout = ImageLayout.Stretch;
					G.mf.BackgroundImage = Image.FromFile( G.stchfn );
				}
			} catch {
			}
		}

		/// <summary>
		/// Picks the text to look up. The marked range wins and clears the mark. Otherwise a handle
		/// above -1 takes the IME phrase, and -1 takes the rest of the paragraph from the caret; a
		/// leading 《…》 is skipped, and G.bp moves past it.
		/// </summary>
		public static string getWordEx( int handle ) {
			string s = "";
			if( !G.mpf ) {
				if( handle > -1 ) {
					s = getWord( handle );
				} else {
					int len = G.tbf.Length;
					int end = G.tbf.ToString().IndexOf( "\r", G.bp );
					s = G.tbf.ToString( G.bp, ( end < 0 ? len : end ) - G.bp );
					int rs = s.IndexOf( '《' );
					int re = s.IndexOf( '》' );
					if( rs == 0 && re > 0 ) {
						s = s.Substring( re + 1 );
						G.bp += re + 1;
					}
				}
			} else {
				if( G.mps > G.mpe ) {
					Swap( ref G.mps, ref G.mpe );
				}
				s = G.tbf.ToString( G.mps, G.mpe - G.mps + 1 );
				G.mpf = false;
			}
			return s;
		}

		/// <summary>
		/// Gets the IME phrase and cuts it before the first hiragana that is not its first
		/// character, so "漢字です" becomes "漢字"; it is empty when no IME context exists.
		/// </summary>
		public static string getWord( int handle ) {
			string s = "";
			if( imetb != null && ImeTx.hIMC != IntPtr.Zero ) {
				s = imetb.getPhrase( ImeTx.hIMC );
				int pos = -1;
				for( char c = 'ぁ'; c <= 0x309f; c++ ) {
					pos = s.IndexOf( c );
					if( pos > 0 ) {
						s = s.Substring( 0, pos );
					}
				}
			}
			return s;
		}

		/// <summary>
		/// Checks the radio button named after the panel plus the value: panel "p" with value 2
		/// checks "p2".
		/// </summary>
		public static void setRbPn( Panel pn, int val ) {
			( (RadioButton)pn.Controls[pn.Name + val.ToString()] ).Checked = true;
		}

		/// <summary>
		/// Same as setRbPn for a group box.
		/// </summary>
		public static void setRb( GroupBox gb, int val ) {
			( (RadioButton)gb.Controls[gb.Name + val.ToString()] ).Checked = true;
		}

		/// <summary>
		/// Reads back the last character of the checked button's name as a number, so it only works
		/// for values 0 to 9; with none checked it returns 0.
		/// </summary>
		public static int getRb( GroupBox gb ) {
			Control.ControlCollection ctls = gb.Controls;
			string s = "0";
			foreach( Control c in ctls ) {
				if( c is RadioButton && ( (RadioButton)c ).Checked ) {
					s = c.Name;
					s = s.Substring( s.Length - 1 );
					break;
				}
			}
			return int.Parse( s );
		}

		// mode=0:フォルダ mode=1:ファイル名 mode=2:拡張子無しファイル名 mode=3:拡張子
		public static string getFnames( int mode, string fpath ) {
			// Mode 0 adds a backslash to the folder, so "C:\d\a.txt" gives "C:\d\" and a bare name
			// gives "\"; modes 1 to 3 give "a.txt", "a" and ".txt".
			string s = "";
			switch( mode ) {
			case 0:
				s = Path.GetDirectoryName( fpath ) + @"\";
				break;
			case 1:
				s = Path.GetFileName( fpath );
				break;
			case 2:
				s = Path.GetFileNameWithoutExtension( fpath );
				break;
			case 3:
				s = Path.GetExtension( fpath );
				break;
			}
			return s;
		}

		public static void Swap<T>( ref T lhs, ref T rhs ) {
			T tmp = lhs;
			lhs = rhs;
			rhs = tmp;
		}

		/// <summary>
		/// Copies size bytes through a managed buffer.
		/// </summary>
		public static void CopyMemory( IntPtr dst, IntPtr src, int size ) {
			byte[] buf = new byte[size];
			Marshal.Copy( src, buf, 0, size );
			Marshal.Copy( buf, 0, dst, size );
		}

		/// <summary>
		/// Screen position for a dialog placed relative to the text area: 10 right and 12 below the
		/// area top.
		/// </summary>
		public static Point setLocation( int x, int y ) {
			return new Point( x + 10, y + G.cliRect.Y + 12 );
		}

		private void psd_HelpRequest( object sender, EventArgs e ) {
			PrtHelp();
		}
		/// <summary>
		/// These helpers open a topic in the Voice.chm help file, owned by the main form.
		/// </summary>
		public static void PrtHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "PREV.htm" );
		}
		private void pdlg_HelpRequest( object sender, EventArgs e ) {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "PRINT.htm" );
		}
		public static void RbyHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "RUBY.htm" );
		}
		public static void VoiceHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "Voice.htm" );
		}
		public static void VoiceDicHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "VoiceDic.htm" );
		}
		public static void JmpHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "KENTIKAN.htm" );
		}
		public static void IdxHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "IDX.htm" );
		}
		public static void TagHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "TAG.htm" );
		}
		public static void NoteHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "NOTE.htm" );
		}
		public static void RowHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "ROW.htm" );
		}
		public static void SynHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "SYN.htm" );
		}
		public static void LogHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "LOG.htm" );
		}
		public static void BunkoHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "Bunko.htm" );
		}
		public static void EnvHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "ENV.htm" );
		}
		public static void TbHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.Topic, "TB.htm" );
		}
		public static void TbHelpHelp() {
			Help.ShowHelp( G.mf, helpFn, HelpNavigator.TableOfContents );
		}
		public void Help_ToolStripMenuItem_Click( object sender, EventArgs e ) {
			Help.ShowHelp( this, helpFn );
		}
		private void Help_FAQ_Click( object sender, EventArgs e ) {
			Help.ShowHelp( this, helpFn, HelpNavigator.Topic, "F_FAQ.htm" );
		}
		private void Help_ユーザサポート_Click( object sender, EventArgs e ) {
			Help.ShowHelp( this, helpFn, HelpNavigator.Topic, "SUPORT.htm" );
		}
		private void HP_Click( object sender, EventArgs e ) {
			new Web() { url = "https://www.vendor.example/sys/" }.ShowDialog();
		}
		private void 問合せ_Click( object sender, EventArgs e ) {
			string msg = "弊社へのお問合わせは下のボタンを押下して\nフォームからどうぞ。";
			new Mail( new string[] { msg } ).ShowDialog();
		}
		/// <summary>
		/// Shows a different about dialog when the program folder contains "phase".
		/// </summary>
		private void apri_Click( object sender, EventArgs e ) {
			if( GetAppPath().IndexOf( "phase" ) > 0 ) {
				var ab = new AboutUWP();
				ab.ShowDialog( this );
				return;
			}
			var about = new About();
			about.ShowDialog( this );
		}
		private void wel_Click( object sender, EventArgs e ) {
			var wl = new Wel();
			wl.ShowDialog( this );
		}

		// 0:その他 1:win8 2:win10・win11
		public static int getOsNum() {
			// Reads the Caption of Win32_OperatingSystem through WMI: "10" or "11" after the first
			// character gives 2, "8" gives 1, anything else or a failure gives 0.
			int ret = 0;
			try {
				var mc = new ManagementClass( "Win32_OperatingSystem" );
				ManagementObjectCollection moc = mc.GetInstances();
				string cap = "";
				foreach( ManagementObject mo in moc ) {
					cap = mo["Caption"].ToString();
					C.l( cap );
					mo.Dispose();
				}
				moc.Dispose();
				mc.Dispose();
				if( cap.IndexOf( "10" ) > 0 || cap.IndexOf( "11" ) > 0 ) {
					ret = 2;
				} else if( cap.IndexOf( "8" ) > 0 ) {
					ret = 1;
				}
			} catch( Exception ) {
			}
			return ret;
		}

		/// <summary>
		/// Posts a usage report as form fields: OS caption, memory, organisation, machine and user
		/// names, screen size, product version, ID prefix and counters. It returns without a
		/// network. On machines whose name starts with "phase" it asks first. If gathering fails, a
		/// minimal report with only the error text is sent, and both senders wait for the upload
		/// and ignore its errors.
		/// </summary>
		private void logPost( string er ) {
			if( !System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ) {
				return;
			}
			string url = "https://www.vendor.example/post.php";
			try {
				var mc = new ManagementClass( "Win32_OperatingSystem" );
				ManagementObjectCollection moc = mc.GetInstances();
				string os = "";
				string org = "";
				int totalMem = 0;
				int freeMem = 0;
				foreach( ManagementObject mo in moc ) {
					os = mo["Caption"].ToString();
					try {
						org = mo["Organization"].ToString();
					} catch {
						org = "Org:none";
					}
					// WMI reports these in kilobytes; dividing by 1024 gives megabytes.
					totalMem = int.Parse( mo["TotalVisibleMemorySize"].ToString() ) / 1024;
					freeMem = int.Parse( mo["FreePhysicalMemory"].ToString() ) / 1024;
					mo.Dispose();
				}
				moc.Dispose();
				mc.Dispose();
				os = os.Replace( "Microsoft ", "" );
				string machine = Environment.MachineName;
				if( machine.ToLower().StartsWith( "phase" ) && MSB.Show( "logPost() 実行？", "実行確認", MessageBoxButtons.YesNo, MessageBoxIcon.None ) == DialogResult.No ) {
					return;
				}
				string user = Environment.UserName;
				int scrW = Screen.PrimaryScreen.Bounds.Width;
				int scrH = Screen.PrimaryScreen.Bounds.Height;
				// The version is cut from the text of FileVersionInfo, between "ProductVersion:"
				// and the next carriage return, then prefixed with "v.".
				string vinf = FileVersionInfo.GetVersionInfo( Assembly.GetExecutingAssembly().Location ).ToString();
				int vs = vinf.IndexOf( "ProductVersion:" );
				int ve = vinf.IndexOf( "\r", vs );
				string ver = vinf.Substring( vs, ve - vs );
				ver = ver.Replace( "ProductVersion:   ", "v." );
				string mem = freeMem.ToString( "#,0" ) + "/" + totalMem.ToString( "#,0" );
				var wc = new WebClient();
				var ps = new NameValueCollection();
				string ids = new string( G.id );
				ps.Add( "MANUF", "発声作文 " + ids.Substring( 0, 5 ) + " " + er );
				ps.Add( "MODEL", org + "･" + machine + "･" + user );
				ps.Add( "SCR", scrW.ToString() + "x" + scrH.ToString() );
				ps.Add( "OS", os );
				ps.Add( "VER", "「" + ver + "」" );
				ps.Add( "MEM", mem + "MB" );
				ps.Add( "FCT", "v:" + VcEnv.vocCnt.ToString() + " w:" + G.wrCnt.ToString() + ( GetAppPath().IndexOf( "phase" ) > 0 ? " MS" : "" ) );
				System.Threading.Tasks.Task.Factory.StartNew( () => {
					try {
						wc.UploadValues( url, ps );
						wc.Dispose();
					} catch( Exception ) {
					}
				} ).Wait();
			} catch( Exception ) {
				var wc = new WebClient();
				var ps = new NameValueCollection();
				ps.Add( "MANUF", "原作改 " + er );
				System.Threading.Tasks.Task.Factory.StartNew( () => {
					try {
						wc.UploadValues( url, ps );
						wc.Dispose();
					} catch( Exception ) {
					}
				} ).Wait();
			}
		}

		/// <summary>
		/// Measures the inked area of "あいうえお" in G.font on a 100 by 500 bitmap, using G.sf.
		/// </summary>
		public static Rectangle getTxtChrSize( int x, int y ) {
			var bmp = new Bitmap( x, y );
			Graphics g = Graphics.FromImage( bmp );
			Rectangle rc = MeasureStringPrecisely( g, "あいうえお", G.font, bmp.Size, G.sf );
			g.Dispose();
			bmp.Dispose();
			return rc;
		}

		/// <summary>
		/// Measures a 5 by 5 block of characters in the tag font and divides by 5 for the size of
		/// one cell.
		/// </summary>
		public static void getTagChrSize() {
			var bmp = new Bitmap( 500, 500 );
			Graphics g = Graphics.FromImage( bmp );
			Rectangle rc = MeasureStringPrecisely( g, "あいうえお\r\nかきくけこ\r\nさしすせそ\r\nたちつてと\r\n仮名漢字変", G.tgfnt, bmp.Size, G.ved ? G.sf : G.sfh );
			tagSz.X = rc.Width / 5;
			tagSz.Y = rc.Height / 5;
			g.Dispose();
			bmp.Dispose();
		}

		/// <summary>
		/// Draws the text in black on a bitmap matching g, with the same rendering settings, and
		/// returns the box around the pixels that differ from the background colour read at (0, 0)
		/// before drawing.
		/// </summary>
		public static Rectangle MeasureStringPrecisely( Graphics g, string text, Font font, Size proposedSize, StringFormat stringFormat ) {
			var bmp = new Bitmap( proposedSize.Width, proposedSize.Height, g );
			Graphics bg = Graphics.FromImage( bmp );
			bg.TextRenderingHint = g.TextRenderingHint;
			bg.TextContrast = g.TextContrast;
			bg.PixelOffsetMode = g.PixelOffsetMode;
			Color back = bmp.GetPixel( 0, 0 );
			bg.DrawString( text, font, Brushes.Black, new RectangleF( 0f, 0f, proposedSize.Width, proposedSize.Height ), stringFormat );
			bg.Dispose();
			Rectangle rc = MeasureForegroundArea( bmp, back );
			bmp.Dispose();
			return rc;
		}

		/// <summary>
		/// Scans columns from each side and then rows within those columns for pixels that differ
		/// from the background. Width and height are end minus start, so ink in columns 3 to 10
		/// gives a width of 7. With no ink at all it returns Rectangle.Empty.
		/// </summary>
		private static Rectangle MeasureForegroundArea( Bitmap bmp, Color backColor ) {
			int backArgb = backColor.ToArgb();
			int w = bmp.Width;
			int h = bmp.Height;
			int left = -1;
			for( int x = 0; x < w; x++ ) {
				for( int y = 0; y < h; y++ ) {
					if( bmp.GetPixel( x, y ).ToArgb() != backArgb ) {
						left = x;
						break;
					}
				}
				if( 0 <= left ) {
					break;
				}
			}
			if( left < 0 ) {
				return Rectangle.Empty;
			}
			int right = -1;
			for( int x = w - 1; left < x; x-- ) {
				for( int y = 0; y < h; y++ ) {
					if( bmp.GetPixel( x, y ).ToArgb() != backArgb ) {
						right = x;
						break;
					}
				}
				if( 0 <= right ) {
					break;
				}
			}
			if( right < 0 ) {
				right = left;
			}
			int top = -1;
			for( int y = 0; y < h; y++ ) {
				for( int x = left; x <= right; x++ ) {
					if( bmp.GetPixel( x, y ).ToArgb() != backArgb ) {
						top = y;
						break;
					}
				}
				if( 0 <= top ) {
					break;
				}
			}
			if( top < 0 ) {
				return Rectangle.Empty;
			}
			int bottom = -1;
			for( int y = h - 1; top < y; y-- ) {
				for( int x = left; x <= right; x++ ) {
					if( bmp.GetPixel( x, y ).ToArgb() != backArgb ) {
						bottom = y;
						break;
					}
				}
				if( 0 <= bottom ) {
					break;
				}
			}
			if( bottom < 0 ) {
				bottom = top;
			}
			return new Rectangle( left, top, right - left, bottom - top );
		}

		/// <summary>
		/// Uses the top-left pixel as the background colour.
		/// </summary>
		private static Rectangle MeasureForegroundArea( Bitmap bmp ) {
			return MeasureForegroundArea( bmp, bmp.GetPixel( 0, 0 ) );
		}

		/// <summary>
		/// Builds the GDI font that onDraw selects for ExtTextOut. In vertical layout both
		/// escapement and orientation are 2700 tenths of a degree, which turns the text a quarter
		/// turn so that lines run down the page. The weight follows only the Bold style.
		/// </summary>
		public void genTxFont() {
			var font = new Font( G.font.Name, G.font.Size, G.font.Style, G.font.Unit, G.font.GdiCharSet, G.fntv );
			var lf = new LOGFONT();
			font.ToLogFont( lf );
			lf.lfEscapement = G.ved ? 2700 : 0;
			lf.lfOrientation = lf.lfEscapement;
			lf.lfItalic = false;
			lf.lfUnderline = false;
			lf.lfStrikeOut = false;
			if( ( G.font.Style & FontStyle.Bold ) == 0 ) {
				lf.lfWeight = ImeTx.FontWeight.FW_DONTCARE;
			} else {
				lf.lfWeight = ImeTx.FontWeight.FW_BOLD;
			}
			lf.lfCharSet = ImeTx.FontCharSet.DEFAULT_CHARSET;
			lf.lfOutPrecision = ImeTx.FontPrecision.OUT_DEFAULT_PRECIS;
			lf.lfClipPrecision = ImeTx.FontClipPrecision.CLIP_DEFAULT_PRECIS;
			lf.lfQuality = ImeTx.FontQuality.DEFAULT_QUALITY;
			lf.lfPitchAndFamily = ImeTx.FontPitchAndFamily.FIXED_PITCH;
			TxFont = (IntPtr)CreateFontIndirect( lf );
		}

		public StatusStrip statStrip;
		public ToolStripStatusLabel statBar;
		/// <summary>
		/// Origin of the first character cell, set by onDraw on each line; dToC adds it when
		/// turning a cell into a pixel.
		/// </summary>
		private static Point chPos = new Point( 20, 20 );
		/// <summary>
		/// Measured sample area; its width and height set the character size used in onDraw.
		/// </summary>
		private static Rectangle frc = new Rectangle();
		/// <summary>
		/// False makes the next drawing onDraw measure the text font again.
		/// </summary>
		public static bool getTxtSz = false;
		/// <summary>
		/// False makes the next hover over a scroll bar measure the tag font again.
		/// </summary>
		public static bool getTagSz = false;
		/// <summary>
		/// Settings object loaded from and saved to the settings file; each per-format field is an
		/// array indexed by the format number.
		/// </summary>
		public static E106 E = null;
		/// <summary>
		/// Cursor blink timer created in Mfm_Load and stopped and disposed in Mfm_FormClosing.
		/// </summary>
		public static System.Windows.Forms.Timer blkTimer = null;
		/// <summary>
		/// Help file passed to every Help.ShowHelp call in this form.
		/// </summary>
		private static string helpFn = "Voice.chm";

		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mfm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.ファイル = new System.Windows.Forms.ToolStripMenuItem();
			this.newtx = new System.Windows.Forms.ToolStripMenuItem();
			this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.overWrite = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.page = new System.Windows.Forms.ToolStripMenuItem();
			this.prtenv = new System.Windows.Forms.ToolStripMenuItem();
			this.pview = new System.Windows.Forms.ToolStripMenuItem();
			this.print = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.inf = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.終了ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.編集 = new System.Windows.Forms.ToolStripMenuItem();
			this.undo2 = new System.Windows.Forms.ToolStripMenuItem();
			this.redo2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cut2 = new System.Windows.Forms.ToolStripMenuItem();
			this.copy2 = new System.Windows.Forms.ToolStripMenuItem();
			this.paste2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.voice = new System.Windows.Forms.ToolStripMenuItem();
			this.voiceSet = new System.Windows.Forms.ToolStripMenuItem();
			this.Jump = new System.Windows.Forms.ToolStripMenuItem();
			this.Archive = new System.Windows.Forms.ToolStripMenuItem();
			this.EnvTop = new System.Windows.Forms.ToolStripMenuItem();
			this.Env = new System.Windows.Forms.ToolStripMenuItem();
			this.音声入力設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Help_Top = new System.Windows.Forms.ToolStripMenuItem();
			this.about = new System.Windows.Forms.ToolStripMenuItem();
			this.Help_FAQ = new System.Windows.Forms.ToolStripMenuItem();
			this.Help_ユーザサポート = new System.Windows.Forms.ToolStripMenuItem();
			this.HP = new System.Windows.Forms.ToolStripMenuItem();
			this.問合せ = new System.Windows.Forms.ToolStripMenuItem();
			this.wel = new System.Windows.Forms.ToolStripMenuItem();
			this.apri = new System.Windows.Forms.ToolStripMenuItem();
			this.終了 = new System.Windows.Forms.ToolStripMenuItem();
			this.hSB = new System.Windows.Forms.HScrollBar();
			this.RCM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.undo = new System.Windows.Forms.ToolStripMenuItem();
			this.redo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cut = new System.Windows.Forms.ToolStripMenuItem();
			this.copy = new System.Windows.Forms.ToolStripMenuItem();
			this.paste = new System.Windows.Forms.ToolStripMenuItem();
			this.inf2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.contVoice = new System.Windows.Forms.ToolStripMenuItem();
			this.execVoice = new System.Windows.Forms.ToolStripMenuItem();
			this.statStrip = new System.Windows.Forms.StatusStrip();
			this.statBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.vSB = new System.Windows.Forms.VScrollBar();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuStrip.SuspendLayout();
			this.RCM.SuspendLayout();
			this.statStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Font = new System.Drawing.Font("Meiryo UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル,
            this.編集,
            this.Jump,
            this.Archive,
            this.EnvTop,
            this.Help_Top,
            this.終了});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(893, 36);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// ファイル
			// 
			this.ファイル.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newtx,
            this.開くToolStripMenuItem,
            this.overWrite,
            this.saveFileDialog,
            this.toolStripSeparator3,
            this.page,
            this.prtenv,
            this.pview,
            this.print,
            this.toolStripSeparator4,
            this.inf,
            this.toolStripSeparator5,
            this.終了ToolStripMenuItem1});
			this.ファイル.Name = "ファイル";
			this.ファイル.Size = new System.Drawing.Size(88, 32);
			this.ファイル.Text = "ファイル";
			// 
			// newtx
			// 
			this.newtx.Name = "newtx";
			this.newtx.Size = new System.Drawing.Size(284, 32);
			this.newtx.Text = "新規作成";
			this.newtx.Click += new System.EventHandler(this.newtx_Click);
			// 
			// 開くToolStripMenuItem
			// 
			this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
			this.開くToolStripMenuItem.Size = new System.Drawing.Size(284, 32);
			this.開くToolStripMenuItem.Text = "文書を開く...";
			this.開くToolStripMenuItem.Click += new System.EventHandler(this.openFileDialog_Click);
			// 
			// overWrite
			// 
			this.overWrite.Name = "overWrite";
			this.overWrite.Size = new System.Drawing.Size(284, 32);
			this.overWrite.Text = "上書き保存";
			this.overWrite.Click += new System.EventHandler(this.overWrite_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Name = "saveFileDialog";
			this.saveFileDialog.Size = new System.Drawing.Size(284, 32);
			this.saveFileDialog.Text = "名前を付けて保存...";
			this.saveFileDialog.Click += new System.EventHandler(this.saveFileDialog_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(281, 6);
			// 
			// page
			// 
			this.page.Name = "page";
			this.page.Size = new System.Drawing.Size(284, 32);
			this.page.Text = "ページ設定...";
			this.page.Click += new System.EventHandler(this.page_Click);
			// 
			// prtenv
			// 
			this.prtenv.Name = "prtenv";
			this.prtenv.Size = new System.Drawing.Size(284, 32);
			this.prtenv.Text = "印刷補助設定...";
			this.prtenv.Click += new System.EventHandler(this.prtenv_Click);
			// 
			// pview
			// 
			this.pview.Name = "pview";
			this.pview.Size = new System.Drawing.Size(284, 32);
			this.pview.Text = "印刷プレビュー";
			this.pview.Click += new System.EventHandler(this.pview_Click);
			// 
			// print
			// 
			this.print.Name = "print";
			this.print.Size = new System.Drawing.Size(284, 32);
			this.print.Text = "印 刷 ...";
			this.print.Click += new System.EventHandler(this.print_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(281, 6);
			// 
			// inf
			// 
			this.inf.Name = "inf";
			this.inf.Size = new System.Drawing.Size(284, 32);
			this.inf.Text = "文書情報";
			this.inf.Click += new System.EventHandler(this.inf_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(281, 6);
			// 
			// 終了ToolStripMenuItem1
			// 
			this.終了ToolStripMenuItem1.Name = "終了ToolStripMenuItem1";
			this.終了ToolStripMenuItem1.Size = new System.Drawing.Size(284, 32);
			this.終了ToolStripMenuItem1.Text = "終 了";
			this.終了ToolStripMenuItem1.Click += new System.EventHandler(this.Close_Click);
			// 
			// 編集
			// 
			this.編集.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undo2,
            this.redo2,
            this.toolStripSeparator2,
            this.cut2,
            this.copy2,
            this.paste2,
            this.toolStripSeparator11,
            this.voice,
            this.voiceSet});
			this.編集.Name = "編集";
			this.編集.Size = new System.Drawing.Size(77, 32);
			this.編集.Text = "編 集";
			// 
			// undo2
			// 
			this.undo2.Name = "undo2";
			this.undo2.Size = new System.Drawing.Size(255, 32);
			this.undo2.Text = "元に戻す Ctrl+Z";
			this.undo2.Click += new System.EventHandler(this.undo_Click);
			// 
			// redo2
			// 
			this.redo2.Name = "redo2";
			this.redo2.Size = new System.Drawing.Size(255, 32);
			this.redo2.Text = "やり直し Ctrl+Y";
			this.redo2.Click += new System.EventHandler(this.redo_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(252, 6);
			// 
			// cut2
			// 
			this.cut2.Name = "cut2";
			this.cut2.Size = new System.Drawing.Size(255, 32);
			this.cut2.Text = "切取り Ctrl+X";
			this.cut2.Click += new System.EventHandler(this.cut_Click);
			// 
			// copy2
			// 
			this.copy2.Name = "copy2";
			this.copy2.Size = new System.Drawing.Size(255, 32);
			this.copy2.Text = "コピー Ctrl+C";
			this.copy2.Click += new System.EventHandler(this.copy_Click);
			// 
			// paste2
			// 
			this.paste2.Name = "paste2";
			this.paste2.Size = new System.Drawing.Size(255, 32);
			this.paste2.Text = "貼付け Ctrl+V";
			this.paste2.Click += new System.EventHandler(this.paste_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(252, 6);
			// 
			// voice
			// 
			this.voice.Name = "voice";
			this.voice.Size = new System.Drawing.Size(255, 32);
			this.voice.Text = "音声入力";
			this.voice.Click += new System.EventHandler(this.voice_Click);
			// 
			// voiceSet
			// 
			this.voiceSet.Name = "voiceSet";
			this.voiceSet.Size = new System.Drawing.Size(255, 32);
			this.voiceSet.Text = "音声入力設定";
			this.voiceSet.Click += new System.EventHandler(this.voiceSet_Click);
			// 
			// Jump
			// 
			this.Jump.Name = "Jump";
			this.Jump.Size = new System.Drawing.Size(125, 32);
			this.Jump.Text = "検索･置換";
			this.Jump.Click += new System.EventHandler(this.Jump_Click);
			// 
			// Archive
			// 
			this.Archive.Name = "Archive";
			this.Archive.Size = new System.Drawing.Size(114, 32);
			this.Archive.Text = "編集履歴";
			this.Archive.Click += new System.EventHandler(this.Log_Click);
			// 
			// EnvTop
			// 
			this.EnvTop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Env,
            this.音声入力設定ToolStripMenuItem});
			this.EnvTop.Name = "EnvTop";
			this.EnvTop.Size = new System.Drawing.Size(77, 32);
			this.EnvTop.Text = "設 定";
			// 
			// Env
			// 
			this.Env.Name = "Env";
			this.Env.Size = new System.Drawing.Size(230, 32);
			this.Env.Text = "環境設定";
			this.Env.Click += new System.EventHandler(this.Env_Click);
			// 
			// 音声入力設定ToolStripMenuItem
			// 
			this.音声入力設定ToolStripMenuItem.Name = "音声入力設定ToolStripMenuItem";
			this.音声入力設定ToolStripMenuItem.Size = new System.Drawing.Size(230, 32);
			this.音声入力設定ToolStripMenuItem.Text = "音声入力設定";
			this.音声入力設定ToolStripMenuItem.Click += new System.EventHandler(this.voiceSet_Click);
			// 
			// Help_Top
			// 
			this.Help_Top.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.about,
            this.Help_FAQ,
            this.Help_ユーザサポート,
            this.HP,
            this.問合せ,
            this.wel,
            this.apri});
			this.Help_Top.Name = "Help_Top";
			this.Help_Top.Size = new System.Drawing.Size(79, 32);
			this.Help_Top.Text = "ヘルプ";
			// 
			// about
			// 
			this.about.Name = "about";
			this.about.Size = new System.Drawing.Size(262, 32);
			this.about.Text = "概 要";
			this.about.Click += new System.EventHandler(this.Help_ToolStripMenuItem_Click);
			// 
			// Help_FAQ
			// 
			this.Help_FAQ.Name = "Help_FAQ";
			this.Help_FAQ.Size = new System.Drawing.Size(262, 32);
			this.Help_FAQ.Text = "FAQ・よくある質問";
			this.Help_FAQ.Click += new System.EventHandler(this.Help_FAQ_Click);
			// 
			// Help_ユーザサポート
			// 
			this.Help_ユーザサポート.Name = "Help_ユーザサポート";
			this.Help_ユーザサポート.Size = new System.Drawing.Size(262, 32);
			this.Help_ユーザサポート.Text = "ユーザサポート";
			this.Help_ユーザサポート.Click += new System.EventHandler(this.Help_ユーザサポート_Click);
			// 
			// HP
			// 
			this.HP.Name = "HP";
			this.HP.Size = new System.Drawing.Size(262, 32);
			this.HP.Text = "弊社ＨＰ";
			this.HP.Click += new System.EventHandler(this.HP_Click);
			// 
			// 問合せ
			// 
			this.問合せ.Name = "問合せ";
			this.問合せ.Size = new System.Drawing.Size(262, 32);
			this.問合せ.Text = "弊社への問合せ";
			this.問合せ.Click += new System.EventHandler(this.問合せ_Click);
			// 
			// wel
			// 
			this.wel.Name = "wel";
			this.wel.ShowShortcutKeys = false;
			this.wel.Size = new System.Drawing.Size(262, 32);
			this.wel.Text = "ｲﾝｽﾄｰﾙ時案内画面";
			this.wel.Click += new System.EventHandler(this.wel_Click);
			// 
			// apri
			// 
			this.apri.Name = "apri";
			this.apri.Size = new System.Drawing.Size(262, 32);
			this.apri.Text = "本アプリについて";
			this.apri.Click += new System.EventHandler(this.apri_Click);
			// 
			// 終了
			// 
			this.終了.Name = "終了";
			this.終了.Size = new System.Drawing.Size(77, 32);
			this.終了.Text = "終 了";
			this.終了.Click += new System.EventHandler(this.Close_Click);
			// 
			// hSB
			// 
			this.hSB.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hSB.Location = new System.Drawing.Point(0, 608);
			this.hSB.Name = "hSB";
			this.hSB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.hSB.Size = new System.Drawing.Size(893, 36);
			this.hSB.TabIndex = 1;
			this.hSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Mfm_Scroll);
			this.hSB.ValueChanged += new System.EventHandler(this.hSB_ValueChanged);
			this.hSB.MouseLeave += new System.EventHandler(this.hSB_MouseLeave);
			this.hSB.MouseHover += new System.EventHandler(this.hSB_MouseHover);
			// 
			// RCM
			// 
			this.RCM.Font = new System.Drawing.Font("Meiryo UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.RCM.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.RCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undo,
            this.redo,
            this.toolStripSeparator1,
            this.cut,
            this.copy,
            this.paste,
            this.toolStripSeparator6,
            this.inf2,
            this.toolStripSeparator9,
            this.contVoice,
            this.execVoice});
			this.RCM.Name = "contextMenuStrip";
			this.RCM.Size = new System.Drawing.Size(242, 306);
			this.RCM.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			this.RCM.Click += new System.EventHandler(this.contextMenuStrip_Click);
			// 
			// undo
			// 
			this.undo.Name = "undo";
			this.undo.Size = new System.Drawing.Size(241, 32);
			this.undo.Text = "元に戻す Ctrl+Z";
			this.undo.Click += new System.EventHandler(this.undo_Click);
			// 
			// redo
			// 
			this.redo.Name = "redo";
			this.redo.Size = new System.Drawing.Size(241, 32);
			this.redo.Text = "やり直し Ctrl+Y";
			this.redo.Click += new System.EventHandler(this.redo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(238, 6);
			// 
			// cut
			// 
			this.cut.Name = "cut";
			this.cut.Size = new System.Drawing.Size(241, 32);
			this.cut.Text = "切取り Ctrl+X";
			this.cut.Click += new System.EventHandler(this.cut_Click);
			// 
			// copy
			// 
			this.copy.Name = "copy";
			this.copy.Size = new System.Drawing.Size(241, 32);
			this.copy.Text = "コピー Ctrl+C";
			this.copy.Click += new System.EventHandler(this.copy_Click);
			// 
			// paste
			// 
			this.paste.Name = "paste";
			this.paste.Size = new System.Drawing.Size(241, 32);
			this.paste.Text = "貼付け Ctrl+V";
			this.paste.Click += new System.EventHandler(this.paste_Click);
			// 
			// inf2
			// 
			this.inf2.Name = "inf2";
			this.inf2.Size = new System.Drawing.Size(241, 32);
			this.inf2.Text = "文書情報";
			this.inf2.Click += new System.EventHandler(this.inf_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(238, 6);
			// 
			// contVoice
			// 
			this.contVoice.Name = "contVoice";
			this.contVoice.Size = new System.Drawing.Size(241, 32);
			this.contVoice.Text = "音声入力設定";
			this.contVoice.Click += new System.EventHandler(this.voiceSet_Click);
			// 
			// execVoice
			// 
			this.execVoice.Name = "execVoice";
			this.execVoice.Size = new System.Drawing.Size(241, 32);
			this.execVoice.Text = "音声入力";
			this.execVoice.Click += new System.EventHandler(this.voice_Click);
			// 
			// statStrip
			// 
			this.statStrip.AutoSize = false;
			this.statStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.statStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statBar});
			this.statStrip.Location = new System.Drawing.Point(0, 584);
			this.statStrip.Name = "statStrip";
			this.statStrip.Size = new System.Drawing.Size(893, 24);
			this.statStrip.SizingGrip = false;
			this.statStrip.TabIndex = 3;
			this.statStrip.Text = "statStrip";
			// 
			// statBar
			// 
			this.statBar.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.statBar.Name = "statBar";
			this.statBar.Size = new System.Drawing.Size(145, 18);
			this.statBar.Text = "ステータス表示";
			// 
			// vSB
			// 
			this.vSB.Dock = System.Windows.Forms.DockStyle.Right;
			this.vSB.Location = new System.Drawing.Point(857, 36);
			this.vSB.Name = "vSB";
			this.vSB.Size = new System.Drawing.Size(36, 548);
			this.vSB.TabIndex = 4;
			this.vSB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Mfm_Scroll);
			this.vSB.ValueChanged += new System.EventHandler(this.hSB_ValueChanged);
			this.vSB.MouseLeave += new System.EventHandler(this.hSB_MouseLeave);
			this.vSB.MouseHover += new System.EventHandler(this.hSB_MouseHover);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(238, 6);
			// 
			// Mfm
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(893, 644);
			this.ContextMenuStrip = this.RCM;
			this.Controls.Add(this.vSB);
			this.Controls.Add(this.statStrip);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.hSB);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "Mfm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mfm_FormClosing);
			this.Load += new System.EventHandler(this.Mfm_Load);
			this.Shown += new System.EventHandler(this.Mfm_Shown);
			this.ResizeBegin += new System.EventHandler(this.Mfm_ResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.Mfm_ResizeEnd);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Mfm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Mfm_DragEnter);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fpaint);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Mfm_MouseClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Mfm_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Mfm_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Mfm_MouseUp);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.RCM.ResumeLayout(false);
			this.statStrip.ResumeLayout(false);
			this.statStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem ファイル;
		private System.Windows.Forms.ToolStripMenuItem 編集;
		private System.Windows.Forms.ToolStripMenuItem EnvTop;
		private System.Windows.Forms.ToolStripMenuItem 終了;
		private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Help_Top;
		private System.Windows.Forms.ToolStripMenuItem about;
		private System.Windows.Forms.ToolStripMenuItem Help_FAQ;
		private System.Windows.Forms.ToolStripMenuItem Help_ユーザサポート;
		private System.Windows.Forms.ToolStripMenuItem saveFileDialog;
		private System.Windows.Forms.ToolStripMenuItem inf;
		private System.Windows.Forms.ToolStripMenuItem copy;
		private System.Windows.Forms.ToolStripMenuItem paste;
		private System.Windows.Forms.ToolStripMenuItem cut;
		private System.Windows.Forms.ToolStripMenuItem undo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem undo2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem cut2;
		private System.Windows.Forms.ToolStripMenuItem copy2;
		private System.Windows.Forms.ToolStripMenuItem paste2;
		private System.Windows.Forms.ToolStripMenuItem redo2;
		private System.Windows.Forms.ToolStripMenuItem redo;
		private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem overWrite;
		private System.Windows.Forms.ToolStripMenuItem newtx;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem page;
		private System.Windows.Forms.ToolStripMenuItem print;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem pview;
		private System.Windows.Forms.ToolStripMenuItem apri;
		private System.Windows.Forms.ToolStripMenuItem 問合せ;
		private System.Windows.Forms.ToolStripMenuItem contVoice;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem prtenv;
		private System.Windows.Forms.ToolStripMenuItem HP;
		public HScrollBar hSB;
		public VScrollBar vSB;
		private ToolStripMenuItem wel;
		private ToolStripMenuItem execVoice;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem voice;
		private ToolStripMenuItem voiceSet;
		private ToolStripMenuItem Env;
		private ToolStripMenuItem Archive;
		public ContextMenuStrip RCM;
		private ToolStripMenuItem 音声入力設定ToolStripMenuItem;
		private ToolStripMenuItem Jump;
		private ToolStripMenuItem inf2;
		private ToolStripSeparator toolStripSeparator6;
		/// <summary>
		/// idCheck compares against the first digit of this value, and idSetUWP adds the day count
		/// to it.
		/// </summary>
		private const int ID_BASE = 60000;

		/// <summary>
		/// Last left and bottom of the form seen by Fpaint, used to log moves only.
		/// </summary>
		public static Point mfmPt = new Point( -1, -1 );
		/// <summary>
		/// GDI font handle from genTxFont, selected into the device context on every drawing onDraw
		/// call.
		/// </summary>
		public static IntPtr TxFont;
		/// <summary>
		/// When not 0, onDraw mode 0 draws text on one line only: the first if negative, otherwise
		/// the last.
		/// </summary>
		public static int scrVal = 0;
	}
}
