/*
 * Supplies the character endpoint path to the inherited industry-jobs request; all other fetching
 * and parsing behaviour is inherited.
 */
using SelraZo.Live.Generic;
using SelraZo.Product;
using SelraZo.Map;
using SelraZo.SpaceStation;
using SelraZo.Production;

namespace SelraZo.Live.Character
{
  public class CharacterIndustryJobApi : Utility.IndustryJobsApi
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
