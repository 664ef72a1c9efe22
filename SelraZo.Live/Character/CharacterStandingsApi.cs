using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Retrieves standings for the specified character
    /// </summary>
    public class CharacterStandingsApi : StandingsApi
    {
        /// <summary>
        /// Only the relative path differs. The shared StandingsApi reads the reply.
        /// </summary>
        protected override string RelativePath { get { return "/char/Standings.xml.aspx"; } }
 
    }
}
