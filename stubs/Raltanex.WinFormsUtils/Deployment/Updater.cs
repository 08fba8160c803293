// Stand-in for the maker's update client in Raltanex.WinFormsUtils and for the vendor's update service (neither
// is available). It reads a product-info file in this plain form from the URL in the environment variable
// DEEPSOUND_UPDATE_URL (a path or a URL on this machine), never from the vendor's host:
//   <ProductInfo><Version>1.5.0.0</Version><DownloadUrl>http://...</DownloadUrl></ProductInfo>
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Raltanex.WinFormsUtils.Deployment
{
    public class ProductInfo
    {
        public Version Version { get; set; }
        public string DownloadUrl { get; set; }
    }

    public class Updater
    {
        public const string URL_VARIABLE = "DEEPSOUND_UPDATE_URL";
        readonly string url;

        public Updater(string url, string guid)
        {
            this.url = url;
        }

        ProductInfo Read()
        {
            string source = Environment.GetEnvironmentVariable(URL_VARIABLE);
            if (string.IsNullOrEmpty(source))
                throw new InvalidOperationException(string.Format("{0} is not set; {1} is not contacted.", URL_VARIABLE, url));
            XElement info = XDocument.Load(source).Root;
            return new ProductInfo { Version = new Version(info.Element("Version").Value), DownloadUrl = info.Element("DownloadUrl").Value };
        }

        static ProductInfo Offer(ProductInfo info)
        {
            if (MessageBox.Show(string.Format("Version {0} is available. Download it now?", info.Version), Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
                    ? new ProcessStartInfo("xdg-open", "\"" + info.DownloadUrl + "\"") { UseShellExecute = false }
                    : new ProcessStartInfo(info.DownloadUrl));
            return info;
        }

        /// <summary>
        /// Returns null when the current version is the newest, else offers the newer one and returns it; failures throw.
        /// </summary>
        public ProductInfo CheckForNewVersionWithGUI(Version currentVersion)
        {
            ProductInfo info = Read();
            return info.Version > currentVersion ? Offer(info) : null;
        }

        /// <summary>
        /// Checks in the background and shows only the offer of a newer version, on the caller's thread.
        /// </summary>
        public void CheckForNewVersionWithGUIAsync(Version currentVersion)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    ProductInfo info = Read();
                    if (info.Version > currentVersion)
                        context.Post(delegate { Offer(info); }, null);
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
