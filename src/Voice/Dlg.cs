/*
 * Lays out the common notice dialog: a one-column table with a wrapping label on top and, below
 * it, a right-to-left row of buttons that starts with a close button. Subclasses reach the label
 * and the row through msg and btns to change the text or add controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Voice {
	// 案内画面の共通部　本文と閉じるボタン
	public class Dlg : Form {
		protected Label msg;
		protected FlowLayoutPanel btns;

		public Dlg( string caption, string text ) {
			Text = caption;
			Font = new Font( "Meiryo UI", 11F );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			// With AutoSize set, a width limit of 640 and a height of 0 make long text wrap at 640
			// pixels and grow downward.
			msg = new Label() { Text = text, AutoSize = true, Margin = new Padding( 20 ), MaximumSize = new Size( 640, 0 ) };
			btns = new FlowLayoutPanel() { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
			var ok = new Button() { Text = "閉じる", DialogResult = DialogResult.OK, AutoSize = true };
			btns.Controls.Add( ok );
			// Enter and Esc both press 閉じる, which closes the dialog with OK.
			AcceptButton = CancelButton = ok;
			var tl = new TableLayoutPanel() { AutoSize = true, ColumnCount = 1, Dock = DockStyle.Fill };
			tl.Controls.Add( msg );
			tl.Controls.Add( btns );
			Controls.Add( tl );
		}
	}
}
