namespace SelraZo.Live.Utility
{
	using System;
	using System.Net;
	using System.IO;
	using System.Xml;
	using System.Globalization;
	using System.Collections.Generic;

	/// <summary>
	/// Base class for all API Classes.
	/// </summary>
	public abstract class EveApiBase
	{
		#region Protected constructors
		protected EveApiBase()
		{
		}
		#endregion Protected constructors

		#region Use DateTime.MinValue as "uninitialized" datetime
		private DateTime updateTime = DateTime.MinValue;
		private DateTime cachedUntil = DateTime.MinValue;
		#endregion Use DateTime.MinValue as "uninitialized" datetime

		/// <summary>
		/// Rounded to whole hours, so a half-hour zone such as +5:30 becomes a 6h offset.
		/// </summary>
		private TimeSpan utcTimeDifferenceClient = new TimeSpan(((int) System.Math.Round((DateTime.Now - DateTime.UtcNow).TotalHours)), 0, 0);
		/// <summary>
		/// TimeSpan.MinValue marks "not yet known" until live or cached data has been read.
		/// </summary>
		private TimeSpan utcTimeDifferenceServer = TimeSpan.MinValue;

		private bool persistData = true;
		private string persistFileName;
		private bool ignoreMemoryCache;
		private List<EveApiError> lastErrors = new List<EveApiError>();

		private string apiVersion = "2";
		protected static CultureInfo transferCulture = new CultureInfo("en-US");

		private bool multiPartRequestIgnore = true;
		#region Character and Corporation Sheets only return partial information for primary listings
		/// <summary>
		/// Behavior can be changed in derived class (only
		/// important when defining as true, the property will
		/// not be reset to  initial value when reusing an API
		/// instance unexpectedly.
		/// </summary>
		public virtual bool MultiPartRequestIgnore
		{
            get
            {
                return multiPartRequestIgnore;
            }
            set
            {
                multiPartRequestIgnore = value;
            }
		}
		#endregion Character and Corporation Sheets only return partial information for primary listings

		#region Static configuration
		private static EveApiConfiguration configuration = new EveApiConfiguration();
		/// <summary>
		/// You can provide some different settings used for requests, this property is shared as one config file is valid accross all
        /// Apis.
		/// </summary>
		public static EveApiConfiguration Configuration
		{
			get
			{
				return configuration;
			}
		}
		#endregion Static configuration
		#region read-only updatetimes
		public DateTime UpdateTime
		{
			get
			{
				return updateTime;
			}
		}

		public DateTime CachedUntil
		{
			get
			{
				return cachedUntil;
			}
		}
		#endregion read-only updatetimes
		#region Time calculations
		public TimeSpan TimeDifferenceClientServer
		{
			get
			{
				// This stays meaningless while the server offset is still TimeSpan.MinValue.
				return UtcTimeDifferenceClient + UtcTimeDifferenceServer;
			}
		}

        public TimeSpan UtcTimeDifferenceClient
		{
			get
			{
				return utcTimeDifferenceClient;
			}
		}

        public TimeSpan UtcTimeDifferenceServer
		{
			get
			{
				return utcTimeDifferenceServer;
			}
		}
		#endregion Time calculations
		#region Peristent cache setttings
		public string PersistFileName
		{
			get
			{
				if (persistFileName == null)
				{
					return DefaultPersistFileName;
				}

				return persistFileName;
			}
			set
			{
				persistFileName = value;
			}
		}

		protected virtual string DefaultPersistFileName
		{
			get
			{
				// The type name plus the configured extension, so each derived API gets its own
				// cache file unless PersistFileName is set.
				return GetType().Name + Configuration.CacheFileExtension;
			}
		}

		public bool PersistData
		{
			get
			{
				return persistData;
			}
			set
			{
				persistData = value;
			}
		}
		#endregion Peristent cache setttings
		#region Memory cache setting
		public bool IgnoreMemoryCache
		{
			get
			{
				return ignoreMemoryCache;
			}
			set
			{
				ignoreMemoryCache = value;
			}
		}
		#endregion Memory cache setting
		#region Error reporting and versioning
		public List<EveApiError> LastErrors
		{
			get
			{
				return lastErrors;
			}
		}

        public string ApiVersion
		{
			get
			{
				return apiVersion;
			}
			set
			{
                apiVersion = value;
			}
		}

		protected virtual string UploadData
		{
			get
			{
				return "version=" + Uri.EscapeDataString(apiVersion);
			}
		}

		protected virtual string MultiPartRequestQuery
		{
			get
			{
				return null;
			}
		}
		#endregion Error reporting and versioning

		#region Update operation setup
		public enum UpdateCharaceristics
		{
			Default,
			OnlineCached,
			OnlineOnly,
			CacheOnly
		}

		protected abstract string RelativePath
		{
			get;
		}

		protected virtual bool MemoryCacheActive
		{
			get
			{
                // cachedUntil starts at DateTime.MinValue, so the memory cache is inactive until
                // the first successful load sets it.
                return !ignoreMemoryCache && !(cachedUntil < DateTime.Now);
			}
		}
		#endregion Update operation setup
		#region References between differnet Api classes
		public virtual void ResolveCoreReferences(DataCore dataCore)
		{
		}

		/// <summary>
		/// Always provide needed ApiInstances, otherwise an ArgumentException will be thrown.
		/// </summary>
		/// <param name="resolveApis">Requested Instances.</param>
		public virtual void ResolveLiveReferences(EveApiBase[] resolveApis)
		{
			// Derived classes call this to reject a null or empty array before picking out the
			// instances they need.
			if (resolveApis == null || resolveApis.Length == 0)
			{
			throw new ArgumentException("Invalid resolve api");
			}
		}
		#endregion References between differnet Api classes
		#region Update public Methods
		/// <summary>
		/// The members hold sequential values, not single bits, so combining them with | gives no
		/// meaningful set. Error, NotUpdated and Updated are aliases of other members.
		/// </summary>
		[Flags]
			public enum UpdateResult
		{
			Unknown = 0,

			ErrorGeneric = 1,

			ErrorFromOnlineUserInputInvalid = 2,

			ErrorFromOnlineAuthenticationFailed = 3,

			ErrorFromOnlineInternalServerError = 4,

			ErrorFromOnlineTemporaryError = 5,

			Error = NotUpdatedLoadedFromCache,

			NotUpdatedCacheActive = 6,

			NotUpdatedLoadedFromCache = 7,

			NotUpdated = NotUpdatedLoadedFromCache,

			UpdatedFromCache = 8,

			UpdatedFromOnline = 9,

			UpdatedFromFallbackCache = 10,

			UpdatedFromFixedFile = 11,

			Updated = UpdatedFromFixedFile,

			Succeded = UpdatedFromFixedFile | NotUpdatedLoadedFromCache
		}

		public UpdateResult UpdateData()
		{
			return UpdateData(UpdateCharaceristics.Default);
		}

		/// <summary>
			/// Function allows to load a specific xml-file pseudo-online. Ignores timebased activity and cache availability, will never report cache related errors. Errors in loading/processing the xml-file will report as normal.
			/// </summary>
		/// <param name="fileName">Relative or absolute path to the xml-file.</param>
		/// <returns>One of the Error oder Not Updated enums.</returns>
		public UpdateResult UpdateData(string fileName)
		{
			// A fixed file ignores expiry. A missing file is recorded as ClientMissingFileError,
			// not as a cache error.
			lastErrors.Clear();
			bool status = UpdateDataFromFile(fileName, true, false);
			if (status == true)
			{
			return UpdateResult.UpdatedFromFixedFile;
			}
			else
			{
			return UpdateResult.ErrorGeneric;
			}
		}

		/// <summary>
		/// Default tries a fresh cache file, then the web, then the cache file even if expired.
		/// OnlineCached skips the expired step. CacheOnly and OnlineOnly use one source each. While
		/// the memory cache is active, no source is touched.
		/// </summary>
		public UpdateResult UpdateData(UpdateCharaceristics updateCharacteristics)
		{
			// Errors are collected per call. The cleared list lets ReportError see only this
			// attempt's failures.
			lastErrors.Clear();
			if (MemoryCacheActive)
			{
			return UpdateResult.NotUpdatedCacheActive;
			}

			bool status;

			// Basic Errors: Authentification, Internal
			// Specific: XML Parse
			// Online: Execute, LoadXml, !call done!, no error in data
			// Offline: Get local data and read it, execute
			switch (updateCharacteristics)
			{
			case UpdateCharaceristics.Default:
				// cache first
				status = UpdateDataFromFile(Path.Combine(configuration.BaseCacheDirectory, PersistFileName), false, true);
				if (status == true)
				{
					return UpdateResult.UpdatedFromCache;
				}

				status = UpdateDataFromWeb();
				if (status == true)
				{
					return UpdateResult.UpdatedFromOnline;
				}

				// expired cache next
				status = UpdateDataFromFile(Path.Combine(configuration.BaseCacheDirectory, PersistFileName), true, true);
				if (status == true)
				{
					return UpdateResult.UpdatedFromFallbackCache;
				}

				return ReportError();

			case UpdateCharaceristics.OnlineCached:
				status = UpdateDataFromFile(Path.Combine(configuration.BaseCacheDirectory, PersistFileName), false, true);
				if (status == true)
				{
					return UpdateResult.UpdatedFromCache;
				}

				status = UpdateDataFromWeb();
				if (status == true)
				{
					return UpdateResult.UpdatedFromOnline;
				}

				return ReportError();

			case UpdateCharaceristics.CacheOnly:
				status = UpdateDataFromFile(Path.Combine(configuration.BaseCacheDirectory, PersistFileName), false, true);
				if (status == true)
				{
					return UpdateResult.UpdatedFromCache;
				}
				else
				{
					return UpdateResult.ErrorGeneric;
				}

			case UpdateCharaceristics.OnlineOnly:
				status = UpdateDataFromWeb();
				if (status == true)
				{
					return UpdateResult.UpdatedFromOnline;
				}
				else
				{
					return ReportError();
				}

			default:
				return UpdateResult.ErrorGeneric;
			}
		}

		/// <summary>
		/// Returns on the first entry that is not None or a cache-file error, even if later entries
		/// differ. It relies on EveApiError ordering the ranges as AuthorisationError &lt; ServerError &lt; ClientError.
		/// Codes below AuthorisationError count as invalid user input.
		/// </summary>
		private UpdateResult ReportError()
		{
			// we will report this first, even when more errors occured, this is allowed by the Enum type
			foreach (EveApiError error in lastErrors)
			{
				// Cache-file errors are passed over, so the online error behind them is reported.
				if (error != EveApiError.None && error != EveApiError.ClientMissingCacheFile && error != EveApiError.ClientCacheFileExpired && error != EveApiError.ClientCacheFileInvalidVersion)
				{
					if (error >= EveApiError.ClientError)
					{
						return UpdateResult.ErrorFromOnlineTemporaryError;
					}
					else if (error >= EveApiError.ServerError)
					{
						return UpdateResult.ErrorFromOnlineInternalServerError;
					}
					else if (error >= EveApiError.AuthorisationError)
					{
						return UpdateResult.ErrorFromOnlineAuthenticationFailed;
					}
					else
					{
						return UpdateResult.ErrorFromOnlineUserInputInvalid;
					}
				}
			}

			return UpdateResult.ErrorGeneric;
		}
		#endregion Update public Methods
		#region Update helpers
		private bool UpdateDataFromWeb()
		{
			bool error = false;

			XmlDocument document = null;
			string data = PerformWebRequest(ref error);
			if (error)
			{
			return false;
			}

			error = !UpdateDataInternal(data, ref document, true, false);
			if (error)
			{
			return false;
			}

			// The loop ends only when MultiPartRequestQuery returns null. A derived class must
			// change that value from within ProcessXMLData, or the requests repeat forever.
			if (!MultiPartRequestIgnore)
			{
				while (MultiPartRequestQuery != null)
				{
					// Query again until no longer necessary to gather all data
					data = PerformWebRequest(ref error);
					if (error)
					{
						break;
					}
					error = !UpdateDataInternal(data, ref document, true, false);
					if (error)
					{
						break;
					}
				}
			}

			// The cache file is written whenever the first page succeeded and PersistData is on,
			// even if a later page broke the loop. The return value still reports that failure.
			if (persistData)
			{
				PersistXMLFile(document);
			}
			return !error;
		}

		/// <summary>
		/// Failure is signalled through the ref flag and a null return. Any exception while
		/// building the request body is recorded as missing authentication data.
		/// </summary>
		private string PerformWebRequest(ref bool error)
		{
			WebClient wc = new WebClient();
			// The service expects a form-encoded POST body such as "version=2" plus any multipart
			// query.
			wc.Headers.Add("content-type", "application/x-www-form-urlencoded");
			wc.Headers.Add("user-agent", configuration.UserAgentVersion);
			Uri getAddress = new Uri(configuration.BaseAddress + RelativePath);

			string uploadString;
			try
			{
				uploadString = UploadData;
				if (MultiPartRequestQuery != null)
				{
					uploadString += MultiPartRequestQuery;
				}
			}
			catch
			{
				lastErrors.Add(EveApiError.ClientMissingAuthenticationDataError);
				error = true;
				return null;
			}

			try
			{
				string data = wc.UploadString(getAddress, uploadString);
				return data;
			}
			catch
			{
				lastErrors.Add(EveApiError.ClientDownloadError);
				error = true;
				return null;
			}
		}

		/// <summary>
		/// isCacheFile only chooses which error to record when the file is absent.
		/// </summary>
		private bool UpdateDataFromFile(string fileName, bool ignoreCacheExpire, bool isCacheFile)
		{
			if (File.Exists(fileName))
			{
				string data;
				using (StreamReader reader = new StreamReader(fileName))
				{
					data = reader.ReadToEnd();
				}

				XmlDocument document = null;
				try
				{
					return UpdateDataInternal(data, ref document, false, ignoreCacheExpire);
				}
				catch (XmlException)
				{
					lastErrors.Add(EveApiError.ClientCacheFileInvalid);
					return false;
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
				return false;
			}
		}

		private bool UpdateDataInternal(string data, ref XmlDocument document, bool liveData, bool ignoreCacheDate)
		{
			XmlDocument result = new XmlDocument();
			// Without a resolver, external DTDs and entities in the response are not fetched.
			result.XmlResolver = null;
			result.LoadXml(data);

			XmlNode rootNode = result.DocumentElement;
			string revision = rootNode.Attributes["version"].Value;
            // Only root version "1" or "2" is accepted. A missing attribute or element throws
            // instead of being recorded.
            if (revision != "1" && revision != "2")
			{
				lastErrors.Add(EveApiError.ClientIncompatibleVersionError);
				return false;
			}

			string updateTimeString = rootNode["currentTime"].InnerText;
			// Both times are moved into client local time here. The server shift is added only for
			// live data below. Cached data already carries it in its stored text.
			updateTime = DateTime.Parse(updateTimeString, transferCulture) + UtcTimeDifferenceClient;
			string cachedUntilString = rootNode["cachedUntil"].InnerText;
			// Kept in a local until the data is accepted, so a rejected file or error reply does not
			// arm the memory cache.
			DateTime cachedUntil = DateTime.Parse(cachedUntilString, transferCulture) + UtcTimeDifferenceClient;

			if (liveData)
			{
				// Finds the server's offset from UTC in whole hours. Example: the server reports
				// 12:00, client UTC is 11:58 and the client offset is +2h. updateTime is 14:00, so
				// diff = 14:00 - 11:58 - 2h = 0:02, which rounds to 0h.
				TimeSpan diff = updateTime - DateTime.UtcNow - UtcTimeDifferenceClient;
				utcTimeDifferenceServer = new TimeSpan(((int) System.Math.Round(diff.TotalHours)), 0, 0);
				updateTime -= utcTimeDifferenceServer;
				cachedUntil -= utcTimeDifferenceServer;
				// Writes back the server-corrected times without the client offset. A cache file
				// read later on a client in another zone then gets that client's own offset added
				// by the parsing above.
				rootNode["currentTime"].InnerText = (updateTime - UtcTimeDifferenceClient).ToString(transferCulture);
				rootNode["cachedUntil"].InnerText = (cachedUntil - UtcTimeDifferenceClient).ToString(transferCulture);

				XmlElement utcTimeDifferenceNode = result.CreateElement("utcTimeDifference");
				utcTimeDifferenceNode.InnerText = utcTimeDifferenceServer.ToString();
				rootNode.AppendChild(utcTimeDifferenceNode);

				XmlElement cacheVersionNode = result.CreateElement("cacheVersion");
				cacheVersionNode.InnerText = EveApiConfiguration.Version;
				rootNode.AppendChild(cacheVersionNode);

				XmlNode errorNode = rootNode["error"];
				if (errorNode != null)
				{
					// The service's numeric error code is cast straight to EveApiError, so the
					// enum values must match the service codes.
					int error = int.Parse(errorNode.Attributes["code"].Value);
					lastErrors.Add((EveApiError) error);
					return false;
				}
			}
			else
			{
				// A cache file must carry the cacheVersion element written for live data, with the
				// current library version. Files from other versions are rejected rather than
				// parsed.
				XmlElement cacheVersionNode = rootNode["cacheVersion"];
				if (cacheVersionNode == null || cacheVersionNode.InnerText != EveApiConfiguration.Version)
				{
					lastErrors.Add(EveApiError.ClientCacheFileInvalidVersion);
					return false;
				}

				// ignore Node checking
				utcTimeDifferenceServer = TimeSpan.Parse(rootNode["utcTimeDifference"].InnerText);
				if (!ignoreCacheDate && cachedUntil < DateTime.Now)
				{
					lastErrors.Add(EveApiError.ClientCacheFileExpired);
					return false;
				}
			}

			// Only the first page is processed with clearExistingData set to true. The result nodes
			// of earlier pages are then copied into this page's document, so the persisted file
			// holds every page.
			this.cachedUntil = cachedUntil;
			ProcessXMLData(rootNode["result"], document == null);
			if (document != null)
			{
				foreach (XmlNode node in document.DocumentElement["result"])
				{
					rootNode["result"].AppendChild(result.ImportNode(node, true));
				}
			}

			document = result;
			return true;
		}

		private void PersistXMLFile(XmlDocument document)
		{
			try
			{
				string cacheBase = configuration.BaseCacheDirectory;
				if (!Directory.Exists(cacheBase))
				{
					Directory.CreateDirectory(cacheBase);
				}
				string fileName = Path.Combine(cacheBase, PersistFileName);

				// FileMode.Create replaces any existing cache file. Any failure, including
				// directory creation, becomes ClientCacheFileCreationError instead of an
				// exception.
				using (FileStream f = new FileStream(fileName, FileMode.Create))
				{
					XmlWriter xw = XmlWriter.Create(f, Configuration.CacheFormatSettings);
					document.WriteTo(xw);
					xw.Close();
					f.Close();
				}
			}
			catch (Exception)
			{
				lastErrors.Add(EveApiError.ClientCacheFileCreationError);
			}
		}
		#endregion Update helpers

		protected abstract void ProcessXMLData(XmlNode resultNode, bool clearExistingData);
	}
}
