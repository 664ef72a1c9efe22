/*
 * Reuses IndustryJobsApi unchanged and overrides only the relative request path.
 */
using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
	public class CharacterIndustryJobsApi : IndustryJobsApi
	{
		protected override string RelativePath
		{
			get
			{
				return "/char/IndustryJobs.xml.aspx";
			}
		}
	}
}
