// Stand-in for the maker's QP content cache tag naming: a tag made from the net name, the site and stage or live.
using SELBEVAN.DotNetCore.Caching.Interfaces;

namespace Stubs
{
	public class QpContentCacheTagNamingProvider : IQpContentCacheTagNamingProvider
	{
		public string GetByNetName(string contentNetName, int siteId, bool isStage)
		{
			return $"{contentNetName}:{siteId}:{(isStage ? "stage" : "live")}";
		}
	}
}
