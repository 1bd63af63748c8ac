/*
 * Checks the store purchase when created, calls Mfm.idSetUWP if it is paid, and shows the result.
 */
using Voice.Stubs;

namespace Voice {
	// ストア版ライセンス確認
	public class Store : Dlg {
		public Store() : base( "ストア ライセンス", "" ) {
			if( StoreLicense.IsPaid() ) {
				Mfm.idSetUWP();
				msg.Text = "ライセンスを記録しました。";
			} else {
				msg.Text = "ストアでのご購入が確認出来ません。\n試用のまま使用します。";
			}
		}
	}
}
