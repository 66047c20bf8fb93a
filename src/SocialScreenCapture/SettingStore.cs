using System.Collections.Generic;

namespace FlickrUpload {
	public partial class SettingStore {
		/// <summary>
		/// Finds a setting by name.
		/// </summary>
		/// <returns>The setting. Null if the table or the setting does not exist.</returns>
		public UserSetting GetSetting(string tableName, string settingName) {
			List<UserSetting> settings = GetSettings(tableName);
			if (settings == null) return null;
			// Names are compared with ==, so the match is exact and case-sensitive; only the first
			// match is returned.
			return settings.Find(s => s.SettingName == settingName);
		}

		/// <summary>
		/// Determines if a setting exists in a table.
		/// </summary>
		public bool SettingExists(string tableName, string settingName) {
			return GetSetting(tableName, settingName) != null;
		}

		/// <summary>
		/// Removes the settings of the same name as the given one from a table.
		/// </summary>
		public void RemoveSetting(string tableName, UserSetting setting) {
			List<UserSetting> settings = GetSettings(tableName);
			// Every entry with that name goes, and only the name of the given setting is used. A
			// missing table is a no-op.
			if (settings != null) settings.RemoveAll(s => s.SettingName == setting.SettingName);
		}
	}
}
