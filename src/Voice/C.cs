/*
 * Sends a line to debug listeners, only in builds where DEBUG is defined.
 */
using System.Diagnostics;

namespace Voice {
	// デバッグ出力
	static class C {
		public static void l( string s ) {
			Debug.WriteLine( s );
		}
	}
}
