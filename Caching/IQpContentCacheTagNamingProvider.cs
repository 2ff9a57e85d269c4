/*
 * Contract that turns a content net name, site and stage flag into a tag.
 */
namespace SELBEVAN.DotNetCore.Caching.Interfaces
{
	public interface IQpContentCacheTagNamingProvider
	{
		string GetByNetName(string contentNetName, int siteId, bool isStage);
	}
}
