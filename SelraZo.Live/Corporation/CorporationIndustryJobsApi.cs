namespace SelraZo.Live.Corporation
{
    /// <summary>
    /// Retrieves all industry jobs for the specified corporation. Must have CorporationManager or higher role.
    /// </summary>
    public class CorporationIndustryJobsApi : SelraZo.Live.Utility.IndustryJobsApi
    {
        /// <summary>
        /// The base class handles parsing. This path needs corporation-level credentials.
        /// </summary>
        protected override string RelativePath { get { return "/corp/IndustryJobs.xml.aspx"; } }
    }
}
