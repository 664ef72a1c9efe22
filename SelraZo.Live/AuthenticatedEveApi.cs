using System;

namespace SelraZo.Live
{
    /// <summary>
    /// Base class that represents an API call to its base address that needs a login.
    /// </summary>
    public abstract class AuthenticatedEveApi : EveApiBase
    {
        #region Protected constructors
        /// <summary>
        /// Initializes a new instance of the AuthenticatedEveApi class.
        /// </summary>
        protected AuthenticatedEveApi()
            : base()
        {
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the authentication data used to log into the Eve API.
        /// </summary>
        public AuthenticationData AuthenticationData { get; set; }
        #endregion

        #region Protected properties
        protected override string DefaultPersistFileName
        {
            // Key and character id are part of the name so different keys and characters never
            // share a cache file; throws if AuthenticationData is null.
            get { return this.GetType().Name + "." + this.AuthenticationData.KeyID + "." + this.AuthenticationData.CharacterID + this.Configuration.CacheFileExtension; }
        }
        protected override string UploadData
        {
            get
            {
                // A character id of 0 means a key-level call, so the characterID field is left
                // out.
                if (this.AuthenticationData.CharacterID != 0)
                {
                    // Each value is escaped so characters such as & or = in the code cannot split
                    // the form fields.
                    return base.UploadData + "&keyID=" + Uri.EscapeDataString(this.AuthenticationData.KeyID.ToString()) + "&vCode=" + Uri.EscapeDataString(this.AuthenticationData.VCode) + "&characterID=" + Uri.EscapeDataString(this.AuthenticationData.CharacterID.ToString());
                }
                else
                {
                    return base.UploadData + "&keyID=" + Uri.EscapeDataString(this.AuthenticationData.KeyID.ToString()) + "&vCode=" + Uri.EscapeDataString(this.AuthenticationData.VCode);
                }
            }
        }
        #endregion
    }
}
