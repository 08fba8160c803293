/*
 * Exposes the application's settings as typed static properties that read and write entries of one
 * ApplicationSettingsBase by string key. Init must run first, because until then the shared
 * reference is null and every property and Save call throws.
 */
using System.Configuration;

namespace Raltanex.DeepSound.Common
{
    /// <summary>
    /// This is manual based universal class for settings.cs.
    /// Based on that, everybody can use the settings to utilize general settings
    /// </summary>
    public class CommonSettings
    {
        /// <summary>
        /// Shared by every property below. Each Init call replaces it.
        /// </summary>
        static ApplicationSettingsBase baseSetting;
        public static void Init(ApplicationSettingsBase baseSetting)
        {
            CommonSettings.baseSetting = baseSetting;
        }

        public static bool MenuEnabled
        {
            // The key must exist in the settings object, and the stored value must be a boolean,
            // or the unboxing cast throws.
            get { return (bool)baseSetting["MenuEnabled"]; }
            set { baseSetting["MenuEnabled"] = value; }
        }

        public static string OutputPath
        {
            get { return (string)baseSetting["OutputPath"]; }
            set { baseSetting["OutputPath"] = value; }
        }

        public static string Drive
        {
            get { return (string)baseSetting["Drive"]; }
            set { baseSetting["Drive"] = value; }
        }

        public static int BufferSize
        {
            get { return (int)baseSetting["BufferSize"]; }
            set { baseSetting["BufferSize"] = value; }
        }

        public static int EncodeQuality
        {
            get { return (int)baseSetting["EncodeQuality"]; }
            set { baseSetting["EncodeQuality"] = value; }
        }

        public static string CurrentLanguage
        {
            get { return (string)baseSetting["CurrentLanguage"]; }
            set { baseSetting["CurrentLanguage"] = value; }
        }


        /// <summary>
        /// Setters change values only in memory. This call writes them to the settings store.
        /// </summary>
        public static void Save()
        {
            baseSetting.Save();
        }


    }
}
