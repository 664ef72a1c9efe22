using System;
using System.IO;
using System.Net;
using System.Xml;

namespace SelraZo.Live
{
    /// <summary>
    /// Settings used by the API calls for their requests and cache files.
    /// </summary>
    public class EveApiConfiguration
    {
        #region Constructors
        /// <summary>
        /// Initializes a new configuration with the default settings.
        /// </summary>
        public EveApiConfiguration()
        {
            this.BaseAddress = "https://api.eveonline.com";
            this.BaseCacheDirectory = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SelraZo.Live"), "Cache");
            this.CacheFileExtension = ".xml";
            this.CacheFormatSettings = new XmlWriterSettings { Indent = true };
            this.UserAgent = EveApiConfiguration.DefaultUserAgent;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the name of the application, appended to the user agent of each request.
        /// </summary>
        public static string ApplicationName { get; set; } = string.Empty;

        /// <summary>
        /// Gets the version that cache files are written with; files of another version are not read.
        /// </summary>
        public static string CompatibleVersion
        {
            get { return "2"; }
        }

        /// <summary>
        /// Gets the user agent of this library.
        /// </summary>
        public static string DefaultUserAgent
        {
            get { return "SelraZo.Live "; }
        }

        /// <summary>
        /// Gets or sets the address that the relative paths of the API calls are appended to.
        /// </summary>
        public string BaseAddress { get; set; }

        /// <summary>
        /// Gets or sets the directory of the cache files.
        /// </summary>
        public string BaseCacheDirectory { get; set; }

        /// <summary>
        /// Gets or sets the extension of the cache files.
        /// </summary>
        public string CacheFileExtension { get; set; }

        /// <summary>
        /// Gets or sets the settings the cache files are written with.
        /// </summary>
        public XmlWriterSettings CacheFormatSettings { get; set; }

        /// <summary>
        /// Gets or sets the proxy of the requests; null uses the system's proxy.
        /// </summary>
        public IWebProxy Proxy { get; set; }

        /// <summary>
        /// Gets or sets the user agent of the requests.
        /// </summary>
        public string UserAgent { get; set; }

        /// <summary>
        /// Gets the user agent followed by the application name, as the requests send it.
        /// </summary>
        public string UserAgentVersion
        {
            get { return this.UserAgent + EveApiConfiguration.ApplicationName; }
        }
        #endregion
    }
}
