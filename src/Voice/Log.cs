/*
 * Keeps the recent-document list in one static list shared by all Log windows. logLdSv(false)
 * loads it from GsKai.log under G.apPath, _logLdSv moves G.fn to the top with the current time,
 * and logLdSv(true) does that and then writes the list back as tab-separated UTF-8 lines. The
 * window lists the entries and reopens the one chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Voice {
	// 編集履歴　開いた・保存した文書を新しい順に記録
	public class Log : Form {
		private const string logfn = "GsKai.log";
		private static readonly List<string[]> recs = new List<string[]>();	// { 日時, 文書名 }
		private ListBox lb;

		public Log() {
			Text = "編集履歴";
			Font = new Font( "Meiryo UI", 11F );
			Size = new Size( 700, 400 );
			StartPosition = FormStartPosition.CenterParent;
			lb = new ListBox() { Dock = DockStyle.Fill };
			foreach( string[] r in recs ) {
				lb.Items.Add( r[0] + "  " + r[1] );
			}
			lb.DoubleClick += open_Click;
			var op = new Button() { Text = "開 く", Dock = DockStyle.Bottom, Height = 36 };
			op.Click += open_Click;
			Controls.Add( lb );
			Controls.Add( op );
		}

		private void open_Click( object sender, EventArgs e ) {
			if( lb.SelectedIndex < 0 ) {
				return;
			}
			// The list box was filled from recs in the same order, so the selected index is also
			// the record index.
			string fn = recs[lb.SelectedIndex][1];
			if( G.mf.ExRead( fn, null ) ) {
				G.fn = fn;
				G.path = Mfm.getFnames( 0, fn );
				G.row = 0;
				Mfm.afterExRead();
				_logLdSv();
				Close();
			}
		}

		// save=false:履歴ファイル読込み  true:G.fn を記録して書込み
		public static void logLdSv( bool save ) {
			string path = G.apPath + logfn;
			if( !save ) {
				recs.Clear();
				if( File.Exists( path ) ) {
					foreach( string s in File.ReadAllLines( path, Encoding.UTF8 ) ) {
						string[] r = s.Split( '\t' );
						// Only lines that split into exactly two fields, date and name, are kept.
						if( r.Length == 2 ) {
							recs.Add( r );
						}
					}
				}
				return;
			}
			_logLdSv();
			var sb = new StringBuilder();
			foreach( string[] r in recs ) {
				sb.Append( r[0] + "\t" + r[1] + "\n" );
			}
			File.WriteAllText( path, sb.ToString(), Encoding.UTF8 );
		}

		// G.fn を日時付きで先頭に記録
		public static void _logLdSv() {
			// Removing the name first keeps one entry per document, so reopening a listed file
			// moves it to the top.
			recs.RemoveAll( r => r[1] == G.fn );
			recs.Insert( 0, new string[] { DateTime.Now.ToString( "yyyy/MM/dd HH:mm" ), G.fn } );
		}
	}
}
