using System;

namespace FlickrUpload {
	/// <summary>
	/// A named value kept in the settings file, such as an authorization token.
	/// </summary>
	[Serializable()]
	public class UserSetting {
		/// <summary>
		/// Initializes a new instance of the UserSetting class.
		/// </summary>
		public UserSetting(string settingName, string settingValue) {
			SettingName = settingName;
			SettingValue = settingValue;
		}

		public string SettingName { get; private set; }

		public string SettingValue { get; private set; }
	}
}
