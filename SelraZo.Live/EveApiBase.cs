using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Timers;
using System.Xml;

namespace SelraZo.Live
{
    /// <summary>
    /// Base class that represents an API call to its base address.
    /// </summary>
    public abstract class EveApiBase
    {
        #region Private fields
        private string apiVersion;
        /// <summary>
        /// MinValue leaves CacheTimeRemaining negative until a document has been parsed, so no
        /// cache timer is started before the first load.
        /// </summary>
        private DateTime cachedUntil = DateTime.MinValue;
        private System.Timers.Timer cacheTimer;
        private EveApiConfiguration configuration;
        private static EveApiConfiguration defaultConfiguration;
        private bool ignoreMemoryCache;
        private List<EveApiError> lastErrors;
        protected static TimeSpan maximumEventTime;
        protected static TimeSpan maximumMultiPartTime;
        private bool multiPartRequestIgnore;
        private static DateTime NullTime;
        private bool persistData;
        private string persistFileName;
        protected static CultureInfo transferCulture;
        protected static Encoding transferEncoding;
        private static TimeSpan utcTimeDifference;
        private TimeSpan utcTimeDifferenceClient;
        private TimeSpan utcTimeDifferenceServer;
        private DateTime updateTime = DateTime.MinValue;
        #endregion

        #region Events
        /// <summary>
        /// Occurs when the local caching period (CacheTimeRemaining timespan) has elapsed.
        /// </summary>
        public event EventHandler CachePeriodEnded;
        #endregion

        #region Constructors
        /// <summary>
        /// Values shared by every API call; the offset is rounded to whole hours, so a zone with a
        /// half-hour offset is shifted by a rounded amount.
        /// </summary>
        static EveApiBase()
        {
            EveApiBase.defaultConfiguration = new EveApiConfiguration();
            EveApiBase.maximumEventTime = new TimeSpan(24, 0, 0);
            EveApiBase.maximumMultiPartTime = new TimeSpan(31, 0, 0, 0, 0);
            EveApiBase.transferCulture = new CultureInfo("en-US");
            EveApiBase.transferEncoding = Encoding.UTF8;
            // Example: a local offset of +5:30 has TotalHours 5.5, which rounds to 6 (round half
            // to even), giving an offset of 6:00.
            EveApiBase.utcTimeDifference = new TimeSpan((int)Math.Round((DateTime.Now - DateTime.UtcNow).TotalHours), 0, 0);
            EveApiBase.NullTime = new DateTime();
        }
        /// <summary>
        /// Initializes a new EveApiBase object.
        /// </summary>
        public EveApiBase()
        {
            TimeSpan timeSpan = (DateTime.Now - DateTime.UtcNow);
            this.utcTimeDifferenceClient = new TimeSpan((int)Math.Round(timeSpan.TotalHours), 0, 0);
            // MinValue marks that no server offset is known yet; it is set by a live response or
            // read back from a cache file.
            this.utcTimeDifferenceServer = TimeSpan.MinValue;
            this.persistData = true;
            this.lastErrors = new List<EveApiError>();
			this.apiVersion = "2";
			// Multi-part paging is off by default; only a single request is made until a caller
			// sets this to false.
			this.multiPartRequestIgnore = true;
			this.cacheTimer = new System.Timers.Timer();
			this.cacheTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.cacheTimer_Elapsed);
        }
        #endregion

        #region Private and protected methods
        private static string AttributeValue(XmlNode node, string attributeName)
        {
            // Looks for an attribute first, then a child element with the same name, and returns
            // null when neither exists or the node is null.
            if (node != null)
            {
                if (attributeName == null)
                {
                    return node.InnerText;
                }
                else
                {
                    XmlAttribute xmlAttribute = node.Attributes[attributeName];
                    if (xmlAttribute != null)
                    {
                        return xmlAttribute.Value;
                    }
                    else
                    {
                        // The indexer returns only child elements, so text-only or missing
                        // children fall through to null.
                        if (node[attributeName] == null)
                        {
                            return null;
                        }
                        else
                        {
                            return node[attributeName].InnerText;
                        }
                    }
                }
            }
            return null;
        }
        private void cacheTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped before raising the event so the one-shot expiry is not raised again every
            // interval.
            this.cacheTimer.Stop();
            if (this.CachePeriodEnded != null)
            {
                this.CachePeriodEnded(this, new EventArgs());
            }
        }
        /// <summary>
        /// Converts the server time from EVE to local time
        /// </summary>
        /// <param name="eveTime">Time that need to be converted</param>
        /// <returns>Returns the local time</returns>
        public static DateTime EveToLocalTime(DateTime eveTime)
        {
            // A default DateTime stands for "no time given" and is returned unchanged rather than
            // shifted.
            if (eveTime == NullTime)
            {
                return eveTime;
            }
            return eveTime + EveApiBase.UtcTimeDifference;
        }
        /// <summary>
        /// Any failure while building the post data, including a null AuthenticationData, is
        /// reported as missing authentication data instead of being thrown.
        /// </summary>
        private string PerformWebRequest(ref bool error)
        {
            string postData;
            WebClient client = new WebClient();
            client.Encoding = EveApiBase.transferEncoding;
            client.Headers.Add("content-type", "application/x-www-form-urlencoded");
			// The application name is appended to the configured agent with no separator, so any
			// spacing must come from UserAgent itself.
			client.Headers.Add("user-agent", Configuration.UserAgent + EveApiConfiguration.ApplicationName);
            if (Configuration.Proxy != null)
            {
                client.Proxy = Configuration.Proxy;
            }
            Uri uri = new Uri(Configuration.BaseAddress + RelativePath);
            try
            {
                postData = UploadData;
                // The paging query is appended to every request while it is non-null, so the
                // server can return the next part.
                if (MultiPartRequestQuery != null)
                    postData += MultiPartRequestQuery;
            }
            catch
            {
                lastErrors.Add(EveApiError.ClientMissingAuthenticationDataError);
                error = true;
                return null;
            }
            try
            {
                // Sends the form-encoded data as a POST; any network or HTTP failure is recorded
                // as a download error and null is returned.
                return client.UploadString(uri, postData);
            }
            catch
            {
                lastErrors.Add(EveApiError.ClientDownloadError);
                error = true;
            }
            return null;
        }
        private void PersistXmlFile(XmlDocument document)
        {
            try
            {
                string directory = Configuration.BaseCacheDirectory;
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                // FileMode.Create replaces any earlier cache file for this call.
                using (FileStream fileStream = new FileStream(Path.Combine(directory, PersistFileName), FileMode.Create))
                {
                    XmlWriter xmlWriter = XmlWriter.Create(fileStream, Configuration.CacheFormatSettings);
                    document.WriteTo(xmlWriter);
                    xmlWriter.Close();
                    fileStream.Close();
                }
            }
            catch (Exception)
            {
                // A cache write failure is only recorded; the live update still counts as
                // successful.
                lastErrors.Add(EveApiError.ClientCacheFileCreationError);
            }
        }
        /// <summary>
        /// Processes the result node of the retrieved XML data.
        /// </summary>
        /// <param name="resultNode">The result node.</param>
        /// <param name="clearExistingData">Whether existing data should be cleared.</param>
        protected abstract void ProcessXmlData(XmlNode resultNode, bool clearExistingData);
        /// <summary>
        /// Returns a bool value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the bool value from.</param>
        /// <returns>The retrieved bool value.</returns>
        protected static bool ReadXmlBool(XmlNode node)
        {
            return EveApiBase.ReadXmlBool(node, null);
        }
        /// <summary>
        /// Returns a bool value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the bool value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved bool value.</returns>
        protected static bool ReadXmlBool(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            else
            {
                if (string.Compare(str, "true", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
                else
                {
                    if (string.Compare(str, "false", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return false;
                    }
                    else
                    {
                        // Any text other than true or false must be an integer, and values above
                        // zero count as true; other text throws FormatException.
                        return int.Parse(str, EveApiBase.transferCulture) > 0;
                    }
                }
            }
        }
        /// <summary>
        /// Returns a DateTime value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the DateTime value from.</param>
        /// <returns>The retrieved DateTime value.</returns>
        protected static DateTime ReadXmlDateTime(XmlNode node)
        {
            return EveApiBase.ReadXmlDateTime(node, null);
        }
        /// <summary>
        /// Returns a DateTime value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the DateTime value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved DateTime value.</returns>
        protected static DateTime ReadXmlDateTime(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            if (string.IsNullOrEmpty(str))
            {
                // Missing or empty text gives default(DateTime), which EveToLocalTime passes
                // through unchanged.
                return new DateTime();
            }
            else
            {
                DateTime result = default(DateTime);
                // An unparsable date also ends as default(DateTime) instead of throwing.
                DateTime.TryParse(str, transferCulture, DateTimeStyles.None, out result);
                return result;
            }
        }
        /// <summary>
        /// Returns a decimal value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the decimal value from.</param>
        /// <returns>The retrieved decimal value.</returns>
        protected static decimal ReadXmlDecimal(XmlNode node)
        {
            return EveApiBase.ReadXmlDecimal(node, null);
        }
        /// <summary>
        /// Returns a decimal value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the decimal value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved decimal value.</returns>
        protected static decimal ReadXmlDecimal(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            if (string.IsNullOrEmpty(str))
            {
                // -1 marks a missing value, so callers cannot tell it from a real -1.
                return -1;
            }
            else
            {
                return decimal.Parse(str, EveApiBase.transferCulture);
            }
        }
        /// <summary>
        /// Returns a double value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the double value from.</param>
        /// <returns>The retrieved double value.</returns>
        protected static double ReadXmlDouble(XmlNode node)
        {
            return EveApiBase.ReadXmlDouble(node, null);
        }
        /// <summary>
        /// Returns a double value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the double value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved double value.</returns>
        protected static double ReadXmlDouble(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            if (string.IsNullOrEmpty(str))
            {
                // NaN marks a missing value; NaN never compares equal, so test for it with
                // double.IsNaN.
                return double.NaN;
            }
            else
            {
                return double.Parse(str, EveApiBase.transferCulture);
            }
        }
        /// <summary>
        /// Returns a int value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the int value from.</param>
        /// <returns>The retrieved int value.</returns>
        protected static int ReadXmlInt32(XmlNode node)
        {
            return EveApiBase.ReadXmlInt32(node, null);
        }
        /// <summary>
        /// Returns a int value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the int value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved int value.</returns>
        protected static int ReadXmlInt32(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            if (string.IsNullOrEmpty(str))
            {
                // -1 marks a missing value; ReadXmlInt32Null keeps missing apart from a real -1.
                return -1;
            }
            else
            {
                return int.Parse(str, EveApiBase.transferCulture);
            }
        }
        /// <summary>
        /// Returns a int value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the int value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved int value or null.</returns>
        protected static int? ReadXmlInt32Null(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            if (string.IsNullOrEmpty(str))
                return null;
            else
                return int.Parse(str, EveApiBase.transferCulture);
        }
        /// <summary>
        /// Returns a long value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the long value from.</param>
        /// <returns>The retrieved long value.</returns>
        protected static long ReadXmlInt64(XmlNode node)
        {
            return EveApiBase.ReadXmlInt64(node, null);
        }
        /// <summary>
        /// Returns a long value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the long value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved long value.</returns>
        protected static long ReadXmlInt64(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            if (string.IsNullOrEmpty(str))
            {
                return -1;
            }
            else
            {
                return long.Parse(str, EveApiBase.transferCulture);
            }
        }
        /// <summary>
        /// Returns a IEnumerable value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the IEnumerable value from.</param>
        /// <returns>The retrieved IEnumerable value.</returns>
        protected static List<long> ReadXmlInt64List(XmlNode node)
        {
            return ReadXmlInt64List(node, null);
        }
        /// <summary>
        /// Returns a IEnumerable value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the IEnumerable value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved. (Use a comma separated string)</param>
        /// <returns>The retrieved IEnumerable value.</returns>
        protected static List<long> ReadXmlInt64List(XmlNode node, string attributeName)
        {
            string str = EveApiBase.AttributeValue(node, attributeName);
            // A missing value gives null, as does empty text; callers must handle null rather than
            // an empty list.
            if (str == null)
                return null;
            string[] longIds = str.Split(',');
            if (longIds.Length == 1 && longIds[0].Length == 0)
                return null;
            List<long> result = new List<long>(longIds.Length);
            foreach (string longId in longIds)
            {
                // Each comma-separated part must be a plain integer; spaces after commas or a
                // trailing comma make long.Parse throw.
                result.Add(long.Parse(longId));
            }
            return result;
        }
        /// <summary>
        /// Returns a string value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the string value from.</param>
        /// <returns>The retrieved string value.</returns>
        protected static string ReadXmlString(XmlNode node)
        {
            return EveApiBase.ReadXmlString(node, null);
        }
        /// <summary>
        /// Returns a string value of a XmlNode.
        /// </summary>
        /// <param name="node">The node to retrieve the string value from.</param>
        /// <param name="attributeName">The name of the XmlAttribute, null if the InnerText value should be retrieved.</param>
        /// <returns>The retrieved string value.</returns>
        protected static string ReadXmlString(XmlNode node, string attributeName)
        {
            return EveApiBase.AttributeValue(node, attributeName);
        }
        /// <summary>
        /// Maps the first positive error code to an update result by range; relies on the
        /// EveApiError values being ordered from user input through denial, internal failure and
        /// temporary.
        /// </summary>
        private UpdateResult ReportError()
        {
            foreach (EveApiError error in lastErrors)
            {
                if ((int)error > 0)
                {
                    if (error >= EveApiError.ServerErrorTemporary)
                    {
                        return UpdateResult.ErrorFromOnlineTemporaryError;
                    }
                    else
                    {
                        if (error >= EveApiError.ServerErrorInternalFailure)
                        {
                            return UpdateResult.ErrorFromOnlineInternalServerError;
                        }
                        else
                        {
                            if (error >= EveApiError.ServerErrorRequestDenied)
                            {
                                return UpdateResult.ErrorFromOnlineAuthenticationFailed;
                            }
                            else
                            {
                                return UpdateResult.ErrorFromOnlineUserInputInvalid;
                            }
                        }
                    }
                }
            }
            // Reached when every recorded error is a client-side code at or below zero.
            return UpdateResult.ErrorGeneric;
        }
        private bool UpdateDataFromFile(string fileName, bool ignoreCacheExpire, bool isCacheFile)
        {
            bool result = false;
            if (File.Exists(fileName))
            {
                // Reads the whole file as text; malformed XML is recorded as an invalid file, so a
                // cached mode can still fall back to the server.
                string xmlString;
                using (StreamReader streamReader = new StreamReader(fileName))
                    xmlString = streamReader.ReadToEnd();
                XmlDocument emptyDocument = null;
                // Cache and fixed files are never merged with other parts, so a fresh null
                // document is passed.
                try
                {
                    result = this.UpdateDataInternal(xmlString, ref emptyDocument, false, ignoreCacheExpire);
                }
                catch (XmlException)
                {
                    lastErrors.Add(EveApiError.ClientCacheFileInvalid);
                }
            }
            else
            {
                if (isCacheFile)
                {
                    lastErrors.Add(EveApiError.ClientMissingCacheFile);
                }
                else
                {
                    lastErrors.Add(EveApiError.ClientMissingFileError);
                }
            }
            return result;
        }
        private bool UpdateDataFromWeb()
        {
            bool error = false;
            XmlDocument document = null;
            string data = PerformWebRequest(ref error);
            if (error)
                return false;
            // Parse errors from malformed responses are not caught here and reach the caller of
            // UpdateData.
            error = !UpdateDataInternal(data, ref document, true, false);
            if (error)
                return false;
            if (!MultiPartRequestIgnore)
            {
                // Loops while the subclass still reports a next-part query; each response's rowset
                // is added to the first document.
                while (MultiPartRequestQuery != null)
                {
                    data = PerformWebRequest(ref error);
                    if (error)
                        break;
                    error = !UpdateDataInternal(data, ref document, true, false);
                    if (error)
                        break;
                }
            }
            // Saves the combined document even when a later part failed, so the cache can hold
            // partial paged data, unless PersistData is off.
            if (PersistData)
                this.PersistXmlFile(document);
            if (!error)
            {
                // The timer is armed only for expiries between zero and 24 hours ahead, which
                // keeps the interval within what the Timer accepts.
                if ((CacheTimeRemaining > TimeSpan.Zero) && (CacheTimeRemaining < maximumEventTime))
                {
                    cacheTimer.Interval = CacheTimeRemaining.TotalMilliseconds;
                    cacheTimer.Start();
                }
            }
            return !error;
        }
        private bool UpdateDataInternal(string data, ref XmlDocument document, bool liveData, bool ignoreCacheDate)
        {
            XmlDocument incomingXml = new XmlDocument();
            incomingXml.LoadXml(data);
			XmlNode root = incomingXml.DocumentElement;
            // Any version other than 1 or 2 is rejected before data is read; a missing version
            // attribute throws.
            string version = root.Attributes["version"].Value;
            if (version != "1" && version != "2")
            {
                lastErrors.Add(EveApiError.ClientIncompatibleVersionError);
                return false;
            }
            string currentTime = root["currentTime"].InnerText;
            // Server times are read as UTC and moved to client local time with the client's
            // rounded whole-hour offset.
            updateTime = DateTime.Parse(currentTime, transferCulture, DateTimeStyles.None) + UtcTimeDifferenceClient;
            if (root["cachedUntil"] != null)
            {
                string serverUntilTime = root["cachedUntil"].InnerText;
                cachedUntil = DateTime.Parse(serverUntilTime, transferCulture, DateTimeStyles.None) + UtcTimeDifferenceClient;
            }
            else
            {
                // Without a server expiry the data is treated as cached for 24 hours, and the
                // value is written into the XML so a later cache read finds it.
                cachedUntil = DateTime.Now + new TimeSpan(24, 0, 0);
                XmlElement cachedTime = incomingXml.CreateElement("cachedUntil");
                cachedTime.InnerText = (cachedUntil - UtcTimeDifferenceClient).ToString(transferCulture);
                root.AppendChild(cachedTime);
            }
            if (liveData)
            {
                // Server offset in whole hours from the client clock. Example: server 12:00 UTC
                // read as 14:00 local with client offset +2 and UtcNow 12:00 gives 0.
                TimeSpan serverDiff = (updateTime - DateTime.UtcNow) - UtcTimeDifferenceClient;
                utcTimeDifferenceServer = new TimeSpan((int)Math.Round(serverDiff.TotalHours), 0, 0);
                // Caps live expiry at 24 hours ahead so a long server cache time cannot keep stale
                // data.
                if (cachedUntil > DateTime.Now + new TimeSpan(24, 0, 0))
                {
                    cachedUntil = DateTime.Now + new TimeSpan(24, 0, 0);
                }
                updateTime -= utcTimeDifferenceServer;
                cachedUntil -= utcTimeDifferenceServer;
                // Times are written back as UTC, minus the client offset, so a cache read adding
                // that offset gets the same local values.
                root["currentTime"].InnerText = (updateTime - UtcTimeDifferenceClient).ToString(transferCulture);
                root["cachedUntil"].InnerText = (cachedUntil - UtcTimeDifferenceClient).ToString(transferCulture);
                // Stored so a cache load can restore the server offset without a live request.
                XmlElement serverDifference = incomingXml.CreateElement("utcTimeDifference");
				serverDifference.InnerText = utcTimeDifferenceServer.ToString();
                root.AppendChild(serverDifference);
                // Marks the file with the compatible cache version; cache loads with another
                // version are rejected.
                XmlElement cacheVersion = incomingXml.CreateElement("cacheVersion");
                cacheVersion.InnerText = EveApiConfiguration.CompatibleVersion;
                root.AppendChild(cacheVersion);
                XmlNode errorNode = root["error"];
                if (errorNode != null)
                {
                    if (errorNode.Attributes["code"] != null)
                    {
                        // The server code is cast straight to EveApiError, so unknown codes become
                        // unnamed enum values that ReportError still ranks by number.
                        int errorValue = int.Parse(errorNode.Attributes["code"].Value, transferCulture);
                        lastErrors.Add((EveApiError)errorValue);
                    }
                    else
                    {
                        lastErrors.Add(EveApiError.ServerErrorNotSpecified);
                    }
                    // A server error stops processing before ProcessXmlData, so existing data is
                    // kept.
                    return false;
                }
            }
            else
            {
                XmlElement cacheVersion = root["cacheVersion"];
                if (cacheVersion == null || cacheVersion.InnerText != EveApiConfiguration.CompatibleVersion)
                {
                    lastErrors.Add(EveApiError.ClientCacheFileInvalidVersion);
                    return false;
                }
                XmlElement serverDifference = root["utcTimeDifference"];
                // Throws when the element is missing; files written by the live path always have
                // it.
                utcTimeDifferenceServer = TimeSpan.Parse(serverDifference.InnerText);
                // Expired cache files are rejected unless the caller asks for the fallback, which
                // ignores the expiry.
                if (!ignoreCacheDate && cachedUntil < DateTime.Now)
                {
                    lastErrors.Add(EveApiError.ClientCacheFileExpired);
                    return false;
                }
            }
            // Only the first part is processed with clearing set; later pages add to its data.
            ProcessXmlData(root["result"], document == null);
            if (document != null)
            {
                // Later parts append only the first rowset under result into the document that
                // will be saved.
                string nodes = document.DocumentElement["result"]["rowset"].InnerXml + root["result"]["rowset"].InnerXml;
				document.DocumentElement["result"]["rowset"].InnerXml = nodes;
            }
            else
            {
                document = incomingXml;
            }
            return true;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Completes the building of this EveApiBase instance.
        /// </summary>
        public virtual void ResolveCoreReferences(DataCore dataCore)
        {
        }
        /// <summary>
        /// Completes the building of this EveApiBase instance.
        /// </summary>
        public virtual void ResolveLiveReferences(EveApiBase[] resolveApis)
        {
            // The base only checks its argument; subclasses do the resolving.
            if (resolveApis == null || resolveApis.Length == 0)
            {
                throw new ArgumentException("Invalid resolve api");
            }
        }
        /// <summary>
        /// Updates the data from a API source with the specified UpdateCharaceristics.
        /// </summary>
        /// <returns>Informatio about the update.</returns>
        public UpdateResult UpdateData()
        {
            return UpdateData(UpdateCharaceristics.Default);
        }
        /// <summary>
        /// Updates the data from a API source with the specified UpdateCharaceristics.
        /// </summary>
        /// <param name="updateCharacteristics">The characteristics of the update.</param>
        /// <returns>Informatio about the update.</returns>
        public UpdateResult UpdateData(UpdateCharaceristics updateCharacteristics)
        {
            // Errors are per call, so LastErrors describes only the most recent update.
            lastErrors.Clear();
            switch (updateCharacteristics)
            {
                // Tries a current cache file, then the server, then an expired cache file as a
                // last resort.
                case UpdateCharaceristics.OnlineCachedCacheFallback:
                    if (!UpdateDataFromFile(Path.Combine(Configuration.BaseCacheDirectory, PersistFileName), false, true))
                    {
                        if (UpdateDataFromWeb())
                        {
                            return UpdateResult.UpdatedFromOnline;
                        }
                        else
                        {
                            // Errors from the first attempts stay in LastErrors even when the
                            // fallback succeeds.
                            if (UpdateDataFromFile(Path.Combine(Configuration.BaseCacheDirectory, PersistFileName), true, true))
                            {
								return UpdateResult.UpdatedFromFallbackCache;
                            }
                        }
                    }
                    else 
                    {
                        return UpdateResult.UpdatedFromCache;
                    }
                    break;
                case UpdateCharaceristics.OnlineCached:
                    if (!UpdateDataFromFile(Path.Combine(Configuration.BaseCacheDirectory, PersistFileName), false, true))
                    {
                        if (UpdateDataFromWeb())
                        {
                            return UpdateResult.UpdatedFromOnline;
                        }
                    }
                    else
                    {
                        return UpdateResult.UpdatedFromCache;
                    }
                    break;
                case UpdateCharaceristics.OnlineOnly:
                    if (UpdateDataFromWeb())
                    {
                        return UpdateResult.UpdatedFromOnline;
                    }
                    else
                    {
                        break;
                    }
                case UpdateCharaceristics.CacheOnly:
                    if (UpdateDataFromFile(Path.Combine(Configuration.BaseCacheDirectory, PersistFileName), false, true))
                    {
                        return UpdateResult.UpdatedFromCache;
                    }
                    else
                    {
                        // Cache failures return a generic error instead of going through
                        // ReportError.
                        return UpdateResult.ErrorGeneric;
                    }
                default:
                    return UpdateResult.ErrorGeneric;
            }
            // Reached after online failures; the first server error decides the result.
            return ReportError();
        }
		/// <summary>
		/// Updates the data from a file.
		/// </summary>
		/// <param name="fileName">The file to load from.</param>
		/// <returns>Informatio about the update.</returns>
		public UpdateResult UpdateData(string fileName)
		{
			lastErrors.Clear();
			// A named file is read ignoring its expiry, and errors go to LastErrors without being
			// ranked.
			if (this.UpdateDataFromFile(fileName, true, false))
			{
				return UpdateResult.Updated;
			}
			else
			{
				return UpdateResult.ErrorGeneric;
			}
		}
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the API Version used with each request. The default value is 2. Any other version may break compatibility.
        /// </summary>
        public string ApiVersion
        {
            get { return this.apiVersion; }
            set { this.apiVersion = value; }
        }
        /// <summary>
        /// Gets the day and time the local cached data has expired.
        /// </summary>
        public DateTime CachedUntil
        {
            get { return cachedUntil; }
        }
        /// <summary>
        /// Gets the timespan remaining until the local cached data has expired.
        /// </summary>
        public TimeSpan CacheTimeRemaining
        {
            get
            {
                // Negative once expired, and before any load, since CachedUntil then starts at
                // MinValue.
                return this.CachedUntil - DateTime.Now;
            }
        }
        /// <summary>
        /// Gets the EveApiConfiguration instance used for this EveApiBase object.
        /// </summary>
        public EveApiConfiguration Configuration
        {
            get
            {
                if (this.configuration == null)
                {
                    // Without an instance configuration every call shares the one static default,
                    // so changes to it affect all of them.
                    return EveApiBase.DefaultConfiguration;
                }
                else
                {
                    return this.configuration;
                }
            }
            set
            {
                this.configuration = value;
            }
        }
        /// <summary>
        /// Gets the current EVE server time at the time of this call.
        /// </summary>
        public static DateTime CurrentServerTime
        {
            get { return DateTime.UtcNow; }
        }
        /// <summary>
        /// Gets the default EveApiConfiguration.
        /// </summary>
        public static EveApiConfiguration DefaultConfiguration
        {
            get
            {
                return EveApiBase.defaultConfiguration;
            }
        }
        /// <summary>
        /// Gets the default persist file name for XML caching.
        /// </summary>
        protected virtual string DefaultPersistFileName
        {
            get
            {
                // base.GetType() still returns the runtime type, so each subclass gets its own
                // file name.
                return base.GetType().Name + this.Configuration.CacheFileExtension;
            }
        }
        /// <summary>
        /// Gets or sets whether the internal memory cache is ignored.
        /// </summary>
        public bool IgnoreMemoryCache
        {
            get { return this.ignoreMemoryCache; }
            set { this.ignoreMemoryCache = value; }
        }
        /// <summary>
        /// Gets a list of all errors that occured during the last UpdateData() call.
        /// </summary>
        public List<EveApiError> LastErrors
        {
            get { return this.lastErrors; }
        }
        /// <summary>
        /// When set to false, UpdateDataFromWeb will request a new page from the server if the API call supports multiple pages and there is one.
        /// </summary>
        public virtual bool MultiPartRequestIgnore
        {
            get { return multiPartRequestIgnore; }
            set { multiPartRequestIgnore = value; }
        }
        /// <summary>
        /// A query that is appended to the request on the web provider, if this API has a multi part response.
        /// </summary>
        protected virtual string MultiPartRequestQuery
        {
            get { return null; }
        }
        /// <summary>
        /// Gets or sets the persist data flag.
        /// </summary>
        public bool PersistData
        {
            get { return persistData; }
            set { persistData = value; }
        }
        /// <summary>
        /// Gets or sets the file name used (in combination with the Configuration.BaseCacheDirectory directory) for loading/writing XML caching data.
        /// </summary>
        public string PersistFileName
        {
            get
            {
                if (persistFileName == null)
                {
                    return DefaultPersistFileName;
                }
                else
                {
                    return persistFileName;
                }
            }
            set { persistFileName = value; }
        }
        /// <summary>
        /// Gets the path relative to the base address of this API call.
        /// </summary>
        protected abstract string RelativePath
        {
            get;
        }
        /// <summary>
        /// Gets the time difference between the server time and client time.
        /// </summary>
        public TimeSpan TimeDifferenceClientServer
        {
            // Client offset plus server offset; before any load the server part is
            // TimeSpan.MinValue and this addition overflows.
            get { return UtcTimeDifferenceClient + UtcTimeDifferenceServer; }
        }
        /// <summary>
        /// Gets the day and time the cached data was retrieved from the server (local time).
        /// </summary>
        public DateTime UpdateTime
        {
            get { return updateTime; }
        }
        /// <summary>
        /// Gets the data (e.g. post data) that is sent with the request to the web provider.
        /// </summary>
        protected virtual string UploadData
        {
            get
            {
                // The version is escaped because it is sent in form-encoded post data.
                return "version=" + Uri.EscapeDataString(this.apiVersion);
            }
        }
        /// <summary>
        /// The time difference of the client to UTC time.
        /// </summary>
        public static TimeSpan UtcTimeDifference
        {
            get { return utcTimeDifference; }
        }
        /// <summary>
        /// The time difference of the client to UTC time.
        /// </summary>
        public TimeSpan UtcTimeDifferenceClient
        {
            get { return utcTimeDifferenceClient; }
        }
        /// <summary>
        /// The time difference of the server to UTC time.
        /// </summary>
        public TimeSpan UtcTimeDifferenceServer
        {
            get { return utcTimeDifferenceServer; }
        }
        #endregion

        #region Types
        /// <summary>
        /// Represents a configuration for updating the data of a EveApiBase instance.
        /// </summary>
        public enum UpdateCharaceristics
        {
            /// <summary>
            /// Cache only.
            /// </summary>
            CacheOnly = 3,
            /// <summary>
            /// Default value.
            /// </summary>
            Default = 0,
            /// <summary>
            /// Cached, online.
            /// </summary>
            OnlineCached = 1,
            /// <summary>
            /// Cached, online, then cache.
            /// </summary>
            OnlineCachedCacheFallback = 0,
            /// <summary>
            /// Online.
            /// </summary>
            OnlineOnly = 2
        }
        /// <summary>
        /// Represents the result of a update call.
        /// </summary>
        [FlagsAttribute()]
        public enum UpdateResult
        {
            /// <summary>
            /// Cache active.
            /// </summary>
            CacheActive = 15,
            /// <summary>
            /// Some kind of error occured.
            /// </summary>
            Error = 7,
            /// <summary>
            /// The login details were wrong, permissions were missing...
            /// </summary>
            ErrorFromOnlineAuthenticationFailed = 3,
            /// <summary>
            /// A internal server error occured.
            /// </summary>
            ErrorFromOnlineInternalServerError = 4,
            /// <summary>
            /// A temporary error.
            /// </summary>
            ErrorFromOnlineTemporaryError = 5,
            /// <summary>
            /// The user input was invalid.
            /// </summary>
            ErrorFromOnlineUserInputInvalid = 2,
            /// <summary>
            /// An unkown error occured.
            /// </summary>
            ErrorGeneric = 1,
            /// <summary>
            /// Not updated.
            /// </summary>
            NotUpdated = 7,
            /// <summary>
            /// Not updated from cache (still active).
            /// </summary>
            NotUpdatedCacheActive = 6,
            /// <summary>
            /// Not updated, loaded from cache.
            /// </summary>
            NotUpdatedLoadedFromCache = 7,
            /// <summary>
            /// Everything was OK and data was updated.
            /// </summary>
            Succeded = 15,
            /// <summary>
            /// Unknown reason.
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Updated.
            /// </summary>
            Updated = 11,
            /// <summary>
            /// Active cache data (no need to update).
            /// </summary>
            UpdatedFromCache = 8,
            /// <summary>
            /// Last successful cache update.
            /// </summary>
            UpdatedFromFallbackCache = 10,
            /// <summary>
            /// Loaded from a fixed file on disk.
            /// </summary>
            UpdatedFromFixedFile = 11,
            /// <summary>
            /// Live data loaded.
            /// </summary>
            UpdatedFromOnline = 9
        }
        #endregion

        #region Nested Classes
        /// <summary>
        /// Concrete only so the base can be instantiated; processing or requesting throws
        /// NotSupportedException.
        /// </summary>
        internal class EveApiBaseHolder : EveApiBase
        {
            #region Public methods
            protected override void ProcessXmlData(XmlNode resultNode, bool clearExistingData)
            {
                throw new NotSupportedException();
            }
            #endregion

            #region Protected properties
            protected override string RelativePath
            {
                get { throw new NotSupportedException(); }
            }
            #endregion
        }
        #endregion
    }
}
