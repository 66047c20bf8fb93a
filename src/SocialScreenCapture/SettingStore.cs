using System.Collections.Generic;

namespace FlickrUpload {
	public partial class SettingStore {
		/// <summary>
		/// Finds a setting by name.
		/// </summary>
		/// <returns>The setting. Null if the table or the setting does not exist.</returns>
		public UserSetting GetSetting(string dictTable, string settingName) {
			List<UserSetting> settings = GetEntries(dictTable);
			if (settings == null) return null;
			return settings.Find(s => s.SettingName == settingName);
		}

		/// <summary>
		/// Determines if a setting exists in a table.
		/// </summary>
		public bool SettingExists(string dictTable, string settingName) {
			return GetSetting(dictTable, settingName) != null;
		}

		/// <summary>
		/// Removes the settings of the same name as the given one from a table.
		/// </summary>
		public void RemoveSetting(string dictTable, UserSetting setting) {
			List<UserSetting> settings = GetEntries(dictTable);
			if (settings != null) settings.RemoveAll(s => s.SettingName == setting.SettingName);
		}
	}
}
