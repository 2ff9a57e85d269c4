// Stand-in for the maker's composite cache provider: an in-memory cache; tags are accepted and not tracked.
using Microsoft.Extensions.Caching.Memory;
using SELBEVAN.DotNetCore.Caching.Interfaces;
using System;
using System.Threading.Tasks;

namespace Stubs
{
	public class MemoryCompositeCacheProvider : ICompositeCacheProvider
	{
		private readonly MemoryCache _cache = new MemoryCache(new MemoryCacheOptions());

		public T GetOrAdd<T>(string cacheKey, string[] tags, TimeSpan expiration, Func<T> getData)
		{
			return _cache.GetOrCreate(cacheKey, entry => getData(), new MemoryCacheEntryOptions { AbsoluteExpirationRelativeToNow = expiration });
		}

		public Task<T> GetOrAddAsync<T>(string cacheKey, string[] tags, TimeSpan expiration, Func<Task<T>> getData)
		{
			return _cache.GetOrCreateAsync(cacheKey, entry => getData(), new MemoryCacheEntryOptions { AbsoluteExpirationRelativeToNow = expiration });
		}
	}
}
