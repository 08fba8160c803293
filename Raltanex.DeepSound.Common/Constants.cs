/*
 * Compile-time constants shared across the application: web and mail links, file names, numeric
 * values, an upgrade identifier, and language codes.
 */
namespace Raltanex.DeepSound.Common
{
    public class Constants
    {
        public const string URL_DONATE = "http://vendor-site.example/Donate.aspx";
        public const string URL_DEEPSOUND = "http://vendor-site.example/DeepSound/";
        public const string URL_SUPPORT_MAIL = "mailto:support@vendor-site.example?subject=Bug:Deepsound 1.4";
        public const string URL_PRODUCTINFO = "http://vendor-site.example/DeepSound/DeepSoundProductInfo.xml";
        /// <summary>
        /// A format pattern; {0} is filled in with string.Format to build a variant file name.
        /// </summary>
        public const string FILE_LICENSE = "License{0}.txt";
                
        public const string FILE_DTICKET = "dticket.xml";
        public const int NET_SHARE_TIMEOUT = 5000;

        public const int UPDATE_INTERVAL = 15;

        public const string GUID_UPGRADE_CODE = "CAE64B26-52CC-4604-AB1E-BD6EA7DA7ECF";

        /// <summary>
        /// This value is a marker rather than a culture name, unlike the two entries below it.
        /// </summary>
        public const string LANG_SYSTEM_DEFAULT = "SystemDefault";
        public const string LANG_SK = "sk-SK";
        public const string LANG_EN = "en-US";
        

    }
}
