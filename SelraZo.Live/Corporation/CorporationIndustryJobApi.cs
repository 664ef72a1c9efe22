/*
 * Reuses IndustryJobsApi and overrides only RelativePath, so requests go to the corporation's
 * industry jobs endpoint.
 */
namespace SelraZo.Live.Corporation
{
    using Utility;

    public class CorporationIndustryJobApi : IndustryJobsApi
    {
        protected override string RelativePath
        {
            get
            {
                return "/corp/IndustryJobs.xml.aspx";
            }
        }
    }
}
