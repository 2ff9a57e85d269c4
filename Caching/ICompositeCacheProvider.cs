/*
 * Contract for getting a value by key, or making it with getData, under tags and an expiration.
 */
using System;
using System.Threading.Tasks;

namespace SELBEVAN.DotNetCore.Caching.Interfaces
{
	public interface ICompositeCacheProvider
	{
		T GetOrAdd<T>(string cacheKey, string[] tags, TimeSpan expiration, Func<T> getData);

		Task<T> GetOrAddAsync<T>(string cacheKey, string[] tags, TimeSpan expiration, Func<Task<T>> getData);
	}
}
