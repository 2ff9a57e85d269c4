/*
 * xUnit tests of RegionStorageBuilder over the stub repository and an in-memory cache. They check
 * that Build and BuildAsync link regions to their parents, that a parent id with no row throws
 * with that id quoted, that a second Build returns the same storage, and that GetAncestors rejects
 * a null node.
 */
using SELBEVAN.DotNetCore.Engine.Persistent.Interfaces.Data;
using SELBEVAN.DotNetCore.Engine.QpData.Interfaces;
using SELBEVAN.DotNetCore.Engine.QpData.Region;
using SELBEVAN.DotNetCore.Engine.QpData.Settings;
using Stubs;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
	public class RegionStorageBuilderTests
	{
		/// <summary>
		/// Gives a builder for site 1 over the given rows with a one-minute cache, and a new cache
		/// provider on each call, so no test sees another's cached storage.
		/// </summary>
		private static RegionStorageBuilder CreateBuilder(params (int Id, int? ParentId)[] rows)
		{
			return new RegionStorageBuilder(
				new QpSiteStructureBuildSettings { SiteId = 1 },
				new QpSiteStructureCacheSettings { SiteStructureCachePeriod = TimeSpan.FromMinutes(1) },
				new MemoryCompositeCacheProvider(),
				new QpContentCacheTagNamingProvider(),
				new RegionRepository(rows.Select(row => new RegionPersistentData { Id = row.Id, ParentId = row.ParentId }))
			);
		}

		private static int[] AncestorIds(IRegionNode node)
		{
			return node.GetAncestors().Select(ancestor => ancestor.Id).ToArray();
		}

		[Fact]
		public void Build_LinksEachRegionToItsParent()
		{
			// Region 1 is the root, 2 and 4 are its children and 3 is the child of 2, so 3's
			// ancestors read 2 then 1, nearest first.
			var storage = CreateBuilder((1, null), (2, 1), (3, 2), (4, 1)).Build();

			Assert.Equal(new[] { 2, 1 }, AncestorIds(storage.Find(3)));
			Assert.Equal(new[] { 1 }, AncestorIds(storage.Find(4)));
			Assert.Empty(AncestorIds(storage.Find(1)));
			// An id with no row gives null rather than throwing.
			Assert.Null(storage.Find(5));
		}

		[Fact]
		public async Task BuildAsync_LinksEachRegionToItsParent()
		{
			var storage = await CreateBuilder((1, null), (2, 1), (3, 2)).BuildAsync();

			Assert.Equal(new[] { 2, 1 }, AncestorIds(storage.Find(3)));
		}

		[Fact]
		public void Build_ThrowsWhenParentIsAbsent()
		{
			var exception = Assert.Throws<InvalidOperationException>(() => CreateBuilder((1, null), (2, 7)).Build());

			Assert.Contains("'7'", exception.Message);
		}

		[Fact]
		public void Build_ReturnsCachedStorageOnSecondCall()
		{
			var builder = CreateBuilder((1, null));

			Assert.Same(builder.Build(), builder.Build());
		}

		[Fact]
		public void GetAncestors_ThrowsOnNullNode()
		{
			Assert.Throws<ArgumentNullException>(() => RegionNodeExtensions.GetAncestors(null).ToList());
		}
	}
}
