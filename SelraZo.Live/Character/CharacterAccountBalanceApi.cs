using SelraZo.Live.Utility;

namespace SelraZo.Live.Character
{
    /// <summary>
    /// Retrieves account balance information for the specified character
    /// </summary>
    public class CharacterAccountBalanceApi : AccountBalanceApi
    {
        /// <summary>
        /// This is the path relative to the service root. The base class does all the parsing.
        /// </summary>
        protected override string RelativePath { get { return "/char/AccountBalance.xml.aspx"; } } 
    }
}
