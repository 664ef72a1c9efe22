/*
 * Abstract base for statistics APIs. It keeps EveApiBase's default cache file name unchanged.
 */
namespace SelraZo.Live.Utility
{
    public abstract class StatisticsApi : EveApiBase
	{

        protected StatisticsApi() { }

	    protected override string DefaultPersistFileName
	    {
	        get { return base.DefaultPersistFileName; }
	    }
	}
}
