using System;

namespace SelraZo.DataDecoder
{
	/// <summary>
	/// Maps decoded objects to the EveObjects table classes.
	/// </summary>
	public static class EveObjectCreator
	{
		/// <summary>
		/// Gets the EveObjects table class whose name the decoded object's name ends in, e.g.
		/// "config.Units" gives Units; null when none fits.
		/// </summary>
		/// <param name="name">The decoded object name</param>
		public static Type GetTypeForEveObjectTypeName(string name)
		{
			if(name == null)
				return null;

			Type result = null;
			foreach(Type type in typeof(EveObjects.EveObject).Assembly.GetTypes())
			{
				if(type.IsAbstract || !type.IsSubclassOf(typeof(EveObjects.EveObject)))
					continue;
				// The longest fitting class name wins.
				if(name.EndsWith(type.Name, StringComparison.OrdinalIgnoreCase) && (result == null || type.Name.Length > result.Name.Length))
					result = type;
			}
			return result;
		}
	}
}
