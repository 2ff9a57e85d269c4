/*
 * Builds a cached region storage for the configured site and stage mode. Build and BuildAsync
 * share one cache key and take their tag and expiry from GetCacheData. Each factory loads flat
 * region records from the repository and passes them to BuildTree. BuildTree makes a node per
 * record, links each node to its parent by id, and wraps the nodes in RegionStorage.
 */
using SELBEVAN.DotNetCore.Caching.Interfaces;
using SELBEVAN.DotNetCore.Engine.Persistent.Interfaces;
using SELBEVAN.DotNetCore.Engine.Persistent.Interfaces.Data;
using SELBEVAN.DotNetCore.Engine.QpData.Interfaces;
using SELBEVAN.DotNetCore.Engine.QpData.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SELBEVAN.DotNetCore.Engine.QpData.Region
{
	public class RegionStorageBuilder : IRegionStorageBuilder
	{
		private readonly QpSiteStructureBuildSettings _buildSettings;

		private readonly QpSiteStructureCacheSettings _cacheSettings;

		private readonly ICompositeCacheProvider _compositeCacheProvider;

		private readonly IQpContentCacheTagNamingProvider _qpContentCacheTagNamingProvider;

		private readonly IRegionRepository _regionRepository;

		/// <summary>
		/// Build and BuildAsync both use this constant key.
		/// </summary>
		private const string BuiltStorageCacheKey = "RegionStorageBuilder.Build";

		public RegionStorageBuilder(
			QpSiteStructureBuildSettings buildSettings,
			QpSiteStructureCacheSettings cacheSettings,
			ICompositeCacheProvider compositeCacheProvider,
			IQpContentCacheTagNamingProvider qpContentCacheTagNamingProvider,
			IRegionRepository regionRepository)
		{
			_buildSettings = buildSettings;
			_cacheSettings = cacheSettings;
			_compositeCacheProvider = compositeCacheProvider;
			_qpContentCacheTagNamingProvider = qpContentCacheTagNamingProvider;
			_regionRepository = regionRepository;
		}

		public IRegionStorage Build()
		{
			var (tags, expireIn) = GetCacheData();

			return _compositeCacheProvider.GetOrAdd(
				BuiltStorageCacheKey,
				tags,
				expireIn,
				() => {
					var regions = _regionRepository.List(_buildSettings.SiteId, _buildSettings.IsStage);
					return BuildTree(regions);
				}
			);
		}

		public Task<IRegionStorage> BuildAsync()
		{
			var (tags, expireIn) = GetCacheData();

			return _compositeCacheProvider.GetOrAddAsync(
				BuiltStorageCacheKey,
				tags,
				expireIn,
				async () => {
					var regions = await _regionRepository.ListAsync(_buildSettings.SiteId, _buildSettings.IsStage);
					return BuildTree(regions);
				}
			);
		}

		/// <summary>
		/// Makes a single cache tag from the QPRegion net name, the site id and the stage flag, and
		/// takes the expiry from the site structure cache period.
		/// </summary>
		private (string[] tags, TimeSpan expireIn) GetCacheData()
		{
			var tags = new[] {
				_qpContentCacheTagNamingProvider.GetByNetName("QPRegion", _buildSettings.SiteId, _buildSettings.IsStage)
			};
			var expireIn = _cacheSettings.SiteStructureCachePeriod;

			return (tags, expireIn);
		}

		private IRegionStorage BuildTree(IEnumerable<RegionPersistentData> plainRegions)
		{
			// The first pass creates one unlinked node per region, keyed by id, so a parent can be
			// found whatever the record order; duplicate region ids throw here.
			var regionTreeNodes = LinkTreeNodes(plainRegions.ToDictionary(region => region.Id, region => (
				Node: new AlterableRegionNode(region.Id),
				ParentId: region.ParentId
			)));

			// LinkTreeNodes is lazy, so parent links are set and missing-parent errors are raised
			// only when RegionStorage enumerates the nodes in its constructor.
			return new RegionStorage(regionTreeNodes);
		}

		/// <summary>
		/// Sets each node's Parent from its ParentId; for example, records (1,null), (2,1) and
		/// (3,2) link 3 to 2 to 1, with 1 as the root.
		/// </summary>
		private static IEnumerable<AlterableRegionNode> LinkTreeNodes(Dictionary<int, (AlterableRegionNode Node, int? ParentId)> regionNodesWithRelations)
		{
			foreach (var regionNodeWithRelation in regionNodesWithRelations) {
				var (regionNode, parentId) = regionNodeWithRelation.Value;

				// A null ParentId marks a root, whose Parent stays null.
				if (parentId.HasValue) {
					// A parent id that is absent from the loaded records stops the whole build.
					if (!regionNodesWithRelations.TryGetValue(parentId.Value, out var parentWithRelation)) {
						throw new InvalidOperationException($"Unable to find region with id '{parentId}' (the parent of region '{regionNode.Id}')");
					}
						
					regionNode.Parent = parentWithRelation.Node;
				}

				yield return regionNode;
			}
		}

		/// <summary>
		/// Mutable node used only while linking; callers see it through IRegionNode, where Parent
		/// is read-only.
		/// </summary>
		private class AlterableRegionNode : IRegionNode
		{
			public int Id { get; }

			public IRegionNode Parent { get; set; }

			public AlterableRegionNode(int id)
			{
				Id = id;
			}
		}
	}
}
