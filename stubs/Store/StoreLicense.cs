// 課金サービス(アプリストア)の代役: 常に「未購入」と答える。購入済みにできるのはテスト自身の呼出しだけ。
namespace Voice.Stubs {
	static class StoreLicense {
		private static bool paid = false;

		public static bool IsPaid() {
			return paid;
		}

		// テスト専用
		internal static void SetPaidForTest( bool p ) {
			paid = p;
		}
	}
}
