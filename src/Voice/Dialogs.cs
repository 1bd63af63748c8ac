/*
 * Small notice dialogs built on Dlg, each passing a caption and body text to its base. The
 * document-info dialog reads the shared state in G, and the inquiry dialog adds a button that
 * opens a browser form on a fixed page.
 */
using System;
using System.Windows.Forms;

namespace Voice {
	// 文書情報
	public class Inf : Dlg {
		/// <summary>
		/// The text is built once, when the dialog is created, so it shows G as it stands then; the
		/// "#,0" format gives 12345 as 12,345, and the encoding name is G.enc indexed by G.ec_f.
		/// </summary>
		public Inf() : base( "文書情報",
			"文書名：" + Mfm.getFnames( 1, G.fn ) +
			"\nフォルダ：" + Mfm.getFnames( 0, G.fn ) +
			"\n形式：" + G.enc[G.ec_f] +
			"\n文字数：" + G.tsz.ToString( "#,0" ) +
			"\n段落数：" + G.rwmx.ToString( "#,0" ) +
			"\n列数：" + G.lpmx.ToString( "#,0" ) ) {
		}
	}

	// 試用制限の案内　{ 題名, 本文 }
	public class Limit : Dlg {
		/// <summary>
		/// s needs at least two items, title then body; a shorter array throws
		/// IndexOutOfRangeException.
		/// </summary>
		public Limit( string[] s ) : base( s[0], s[1] ) {
		}
	}

	// 初回起動時の案内
	public class Wel : Dlg {
		public Wel() : base( "ようこそ",
			"原稿用紙の桝目に縦書きで文章を書くエディタです。\n\n" +
			"・文字は表示されている桝目のカーソル位置に入ります。\n" +
			"・書式（列数・桁数・フォント・色など）は「設定」→「環境設定」で８種類まで登録出来ます。\n" +
			"・｜漢字《かんじ》と書けばルビが付きます。\n" +
			"・試用中は１日120分、保存は4000文字までです。" ) {
		}
	}

	// 本アプリについて
	public class About : Dlg {
		public About() : base( "本アプリについて", Application.ProductName + "\n版 " + Application.ProductVersion ) {
		}
	}

	// 本アプリについて（ストア版）
	public class AboutUWP : Dlg {
		public AboutUWP() : base( "本アプリについて", Application.ProductName + " ストア版\n版 " + Application.ProductVersion ) {
		}
	}

	// 問合せ案内　下のボタンで問合せページ
	public class Mail : Dlg {
		public Mail( string[] lines ) : base( "弊社への問合せ", string.Join( "\n", lines ) ) {
			var b = new Button() { Text = "問合せページ", AutoSize = true };
			// Each click opens a new modal browser form on that page.
			b.Click += ( s, e ) => new Web() { url = "https://www.vendor.example/sys/contact.html" }.ShowDialog();
			btns.Controls.Add( b );
		}
	}

	// 弊社ページ表示
	public class Web : Form {
		public string url;
		public WebBrowser wb = new WebBrowser() { Dock = DockStyle.Fill };

		public Web() {
			Text = "弊社ＨＰ";
			Size = new System.Drawing.Size( 900, 700 );
			Controls.Add( wb );
		}

		/// <summary>
		/// Navigation waits until load because url is assigned by an object initializer, which runs
		/// only after the constructor has finished.
		/// </summary>
		protected override void OnLoad( EventArgs e ) {
			base.OnLoad( e );
			Text = url;
			wb.Navigate( url );
		}
	}
}
