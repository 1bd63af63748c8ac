/*
 * Keeps per-user integers through ApplicationSettingsBase. Each property reads and writes its own
 * key, and a key never saved gives its DefaultSettingValue, so rcgEng starts at 1 and the others
 * at 0. Changes reach the user's settings store only when Save is called, as VcEnv.varsVoice does
 * in mode 1.
 */
using System.Configuration;

namespace Voice.Properties {
	// 利用者ごとの設定　使用時間・音声入力
	internal sealed class Settings : ApplicationSettingsBase {
		/// <summary>
		/// Synchronized wraps the single instance so that access from several threads is locked.
		/// </summary>
		public static Settings Default { get; } = (Settings)Synchronized( new Settings() );

		[UserScopedSetting, DefaultSettingValue( "0" )]
		public int dSec { get { return (int)this["dSec"]; } set { this["dSec"] = value; } }

		[UserScopedSetting, DefaultSettingValue( "0" )]
		public int dDay { get { return (int)this["dDay"]; } set { this["dDay"] = value; } }

		[UserScopedSetting, DefaultSettingValue( "0" )]
		public int dDayS { get { return (int)this["dDayS"]; } set { this["dDayS"] = value; } }

		[UserScopedSetting, DefaultSettingValue( "0" )]
		public int dDayC { get { return (int)this["dDayC"]; } set { this["dDayC"] = value; } }

		[UserScopedSetting, DefaultSettingValue( "1" )]
		public int rcgEng { get { return (int)this["rcgEng"]; } set { this["rcgEng"] = value; } }

		[UserScopedSetting, DefaultSettingValue( "0" )]
		public int vocCnt { get { return (int)this["vocCnt"]; } set { this["vocCnt"] = value; } }
	}
}
