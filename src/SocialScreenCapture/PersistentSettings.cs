using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace FlickrUpload {
	/// <summary>
	/// Storage unit for persistent settings such as OAuth token information.
	/// </summary>
	[Serializable()]
	public partial class SettingStore {
		#region Stored Data

		private Dictionary<string, List<UserSetting>> settingTables = new Dictionary<string, List<UserSetting>>();

		#endregion

		/// <summary>
		/// Initializes a new instance of the SettingStore class.
		/// </summary>
		public SettingStore() {
		}

		#region Instance Functions

		/// <summary>
		/// Retrieves all settings for a given uploader.
		/// </summary>
		/// <param name="tableName">The uploader name of the table beign retrieved.</param>
		/// <returns>Returns a list of all settings. Null if there are no tables associated with the key.</returns>
		public List<UserSetting> GetSettings(string tableName) {
			List<UserSetting> settings = null;
			if (!settingTables.TryGetValue(tableName, out settings)) return null;
			return settings;
		}

		/// <summary>
		/// Determines if a persistent table exists.
		/// </summary>
		/// <param name="tableName">The table to check.</param>
		/// <returns>True if it exists. False otherwise.</returns>
		public bool TableExists(string tableName) {
			List<UserSetting> settings = null;
			if (!settingTables.TryGetValue(tableName, out settings)) return false;
			return true;
		}

		/// <summary>
		/// Adds a setting to a given settings table.
		/// </summary>
		/// <param name="tableName">The table to add the setting to.</param>
		/// <param name="setting">The setting to add.</param>
		public void AddSetting(string tableName, UserSetting setting) {
			List<UserSetting> settings = null;
			if (!settingTables.TryGetValue(tableName, out settings)) return;
			settings.Add(setting);
		}

		/// <summary>
		/// Adds a new table.
		/// </summary>
		/// <param name="tableName">The name of the table.</param>
		public void AddTable(string tableName) {
			settingTables.Add(tableName, new List<UserSetting>());
		}

		/// <summary>
		/// Updates a setting. Adds a new table and setting as necessary.
		/// </summary>
		/// <param name="tableName">The table to update the setting in.</param>
		/// <param name="setting">The setting to update.</param>
		public void UpdateSetting(string tableName, UserSetting setting) {
			if (!TableExists(tableName)) {
				AddTable(tableName);
				AddSetting(tableName, setting);
				return;
			}
			else if (!SettingExists(tableName, setting.SettingName)) {
				AddSetting(tableName, setting);
				return;
			} else {
				RemoveSetting(tableName, setting);
				AddSetting(tableName, setting);
			}
		}

		/// <summary>
		/// Writes the settings to disk.
		/// </summary>
		/// <returns>True if successful</returns>
		public bool Save() {
			FileStream stream = null;

			try {
				stream = File.Open(AppConstants.PersistentFilePath, FileMode.Create);
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, this);
				return true;
			} catch (Exception) {
				throw;
			} finally {
				if (stream != null) stream.Close();
			}
		}

		#endregion

		#region Static Functions

		/// <summary>
		/// Loads a SettingStore object from disk. Assumes the file is formatted properly.
		/// </summary>
		/// <returns>The object of type SettingStore.</returns>
		public static SettingStore Load() {
			FileStream stream = null;

			try {
				stream = File.Open(AppConstants.PersistentFilePath, FileMode.OpenOrCreate);
				if (stream.Length != 0) {
					BinaryFormatter formatter = new BinaryFormatter();
					formatter.Binder = new SettingsBinder();
					return formatter.Deserialize(stream) as SettingStore;
				} else {
					return new SettingStore();
				}
			} catch(Exception) {
				throw;
			} finally {
				if (stream != null) stream.Close();
			}
		}

		#endregion

		/// <summary>
		/// Limits the types that may be read back from the settings file.
		/// </summary>
		private sealed class SettingsBinder : SerializationBinder {
			public override Type BindToType(string assemblyName, string typeName) {
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type)) {
					throw new SerializationException("Unexpected type in settings file: " + typeName);
				}
				return type;
			}

			private static bool IsAllowed(Type type) {
				if (type.IsArray) return IsAllowed(type.GetElementType());
				if (type.IsGenericType) {
					foreach (Type argument in type.GetGenericArguments()) {
						if (!IsAllowed(argument)) return false;
					}
					type = type.GetGenericTypeDefinition();
				}
				if (type.Assembly == typeof(SettingStore).Assembly) return true;
				if (type.Assembly != typeof(object).Assembly) return false;
				if (type.Namespace == "System.Collections.Generic") return true;
				return type.Namespace == "System" && (type.IsValueType || type == typeof(string));
			}
		}
	}
}
