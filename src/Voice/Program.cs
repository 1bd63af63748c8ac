/*
 * Starts the main form Mfm on an STA thread, enabling visual styles first.
 */
using System;
using System.Windows.Forms;

namespace Voice {
	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.Run( new Mfm() );
		}
	}
}
