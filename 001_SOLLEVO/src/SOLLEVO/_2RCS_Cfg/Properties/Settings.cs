/*
 * Keeps user-scoped options through ApplicationSettingsBase; each property reads and writes the
 * store under a key equal to its own name, so renaming a property without its key loses the stored
 * value.
 */
using System.Configuration;

namespace SOLLEVO._2RCS_Cfg.Properties
{
    /// <summary>
    /// The program options kept between starts (programmSettings, writingForm, updateForm).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance for access from several threads, and Default
        /// always returns this same object.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>Автоматическая перезагрузка регистратора после записи</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ar { get { return (bool)this["ar"]; } set { this["ar"] = value; } }

        /// <summary>Автоматический переход в тех. режим</summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool at { get { return (bool)this["at"]; } set { this["at"] = value; } }

        /// <summary>
        /// With nothing stored yet, the attribute's text is converted to the property type, so the
        /// first read gives true.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool packetCommand { get { return (bool)this["packetCommand"]; } set { this["packetCommand"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string lastPathToFW { get { return (string)this["lastPathToFW"]; } set { this["lastPathToFW"] = value; } }
    }
}
