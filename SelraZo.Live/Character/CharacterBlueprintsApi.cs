/*
 * Supplies the character request path, keeping all other behavior of its base class.
 */
namespace SelraZo.Live.Character
{
    public class CharacterBlueprintsApi: Utility.BlueprintsApi
    {
        protected override string RelativePath
        {
            get { return "/char/Blueprints.xml.aspx"; }
        }
    }
}
