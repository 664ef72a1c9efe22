using SelraZo.Product;

namespace Wellalin.PICalc.Data
{
	public static class Extensions
	{
		/// <summary>
		/// Exact, case-sensitive match on the category name of the required type.
		/// </summary>
		public static bool IsSkill(this ActivityUsage activity)
		{
			//Check that the type of this activity is in the Skill group
			return activity.RequiredType.Group.Category.Name == "Skill";
		}
	}
}
