/*
 * Test helper that opens the real main form in a new temporary folder and answers modal dialogs as
 * they appear. A 30 ms timer records each modal form's type, caption and control texts in Seen and
 * passes them to Rule; when Rule returns a result, the form is closed with it. Menu, Context and
 * Key drive the form, and Call reaches non-public methods by reflection. Tests call Pump after
 * each action, because dialogs and timers run only while messages are processed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace Voice.Tests {
	// テストの手伝い: 作業フォルダでの起動と、出て来たダイアログへの応答
	sealed class App : IDisposable {
		public readonly List<string> Seen = new List<string>();	// 出たダイアログ「型:題名|本文」
		public Mfm Mf;
		private readonly Timer tm = new Timer() { Interval = 30 };
		/// <summary>
		/// Forms already answered, so that a form whose closing is still pending is not recorded or
		/// answered twice.
		/// </summary>
		private readonly HashSet<Form> done = new HashSet<Form>();
		public Func<Form, string, DialogResult?> Rule = ( f, s ) => DialogResult.OK;

		// 新しい作業フォルダ (既定) か dir で主画面を開く
		public App( string dir = null, Func<Form, string, DialogResult?> rule = null ) {
			if( rule != null ) {
				Rule = rule;
			}
			// The tests build their documents under the current directory, so each App gets a
			// folder of its own.
			dir = dir ?? Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "voice-" + Guid.NewGuid().ToString( "N" ) ) ).FullName;
			Directory.SetCurrentDirectory( dir );
			tm.Tick += ( s, e ) => answer();
			tm.Start();
			Mf = new Mfm();
			Mf.Show();
			Pump();
		}

		private void answer() {
			foreach( Form f in Application.OpenForms.Cast<Form>().ToArray() ) {
				// When Rule returns null the form stays open and out of done, so the next tick
				// records it and asks Rule again; FileDialog depends on this, since it clicks the
				// dialog's own button.
				if( !f.Modal || done.Contains( f ) ) {
					continue;
				}
				string s = f.GetType().Name + ":" + f.Text + "|" + Texts( f );
				Seen.Add( s );
				DialogResult? r = Rule( f, s );
				if( r.HasValue ) {
					done.Add( f );
					f.DialogResult = r.Value;
				}
			}
		}

		public static string Texts( Control c ) {
			// Recursive over child controls: a Dlg gives its label text followed by its button
			// texts, and Saw matches against that.
			return string.Join( " ", c.Controls.Cast<Control>().Select( x => x.Text + " " + Texts( x ) ) ).Trim();
		}

		public static void Pump( int n = 20 ) {
			for( int i = 0; i < n; i++ ) {
				Application.DoEvents();
				System.Threading.Thread.Sleep( 10 );
			}
		}

		// Mono のファイル選択画面でファイル名を入れて「開く」「保存」を押す
		public static DialogResult? FileDialog( Form f, string path ) {
			// Relies on the second combo box of the file dialog being the file-name field and on
			// its button reading Open or Save.
			f.Controls.OfType<ComboBox>().ElementAt( 1 ).Text = path;
			f.Controls.OfType<Button>().First( b => b.Text == "Open" || b.Text == "Save" ).PerformClick();
			return null;
		}

		public bool Saw( string part ) {
			return Seen.Any( s => s.Contains( part ) );
		}

		// メニュー項目を押す　例: Menu( "ファイル", "新規作成" )
		public void Menu( params string[] path ) {
			ToolStripItemCollection items = Mf.MainMenuStrip.Items;
			ToolStripItem it = null;
			foreach( string p in path ) {
				it = Find( items, p );
				// Each name after the first is looked up in the drop-down of the item before it;
				// an exact match wins, otherwise the first item whose text starts with the name.
				items = ( it as ToolStripMenuItem ).DropDownItems;
			}
			it.PerformClick();
			Pump();
		}

		static ToolStripItem Find( ToolStripItemCollection items, string text ) {
			var all = items.Cast<ToolStripItem>();
			return all.FirstOrDefault( x => x.Text == text ) ?? all.First( x => x.Text.StartsWith( text ) );
		}

		// 右クリックメニュー
		public void Context( string text ) {
			Find( Mf.RCM.Items, text ).PerformClick();
			Pump();
		}

		// キー入力 (ProcessCmdKey 経由)
		public void Key( Keys k ) {
			// 0x0100 is WM_KEYDOWN; only the key code goes into wParam, while the modifiers reach
			// ProcessCmdKey through keyData.
			var m = Message.Create( Mf.Handle, 0x0100, (IntPtr)(int)( k & Keys.KeyCode ), IntPtr.Zero );
			Call( Mf, "ProcessCmdKey", m, k );
			Pump( 2 );
		}

		// 非公開のメソッド・イベント処理を呼ぶ
		public static object Call( object o, string name, params object[] args ) {
			var t = o as Type ?? o.GetType();
			MethodInfo mi = null;
			// Searches the type and then each base type, because DeclaredOnly returns only the
			// methods declared at that level; the first method with the right name and number of
			// arguments wins, and passing a Type calls a static method.
			for( ; mi == null && t != null; t = t.BaseType ) {
				mi = t.GetMethods( BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly )
					.FirstOrDefault( x => x.Name == name && x.GetParameters().Length == args.Length );
			}
			// Invoke writes ref results such as ProcessCmdKey's Message back into the array, so a
			// copy keeps the caller's array unchanged.
			var a = (object[])args.Clone();
			object r = mi.Invoke( o is Type ? null : o, a );
			return r;
		}

		public void Dispose() {
			if( !Mf.IsDisposed ) {
				Mf.Close();
				Pump();
			}
			tm.Stop();
			tm.Dispose();
			// Mfm_Load が始めた自動保存タイマーは静的なので、フォームを閉じても次のテストで刻み続ける
			Auto.asvTimer?.Stop();
		}
	}
}
