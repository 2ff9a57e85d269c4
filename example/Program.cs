/*
 * Reads region rows from standard input, one per line as an id and an optional parent id. It
 * builds region storage for site 1 over those rows with a one-minute cache. Then, for each id
 * given on the command line, it prints that region's ancestor ids, nearest first, or "not found".
 */
using SELBEVAN.DotNetCore.Engine.Persistent.Interfaces.Data;
using SELBEVAN.DotNetCore.Engine.QpData.Region;
using SELBEVAN.DotNetCore.Engine.QpData.Settings;
using Stubs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Example
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var regions = new List<RegionPersistentData>();
			string line;
			while ((line = Console.ReadLine()) != null) {
				var ids = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
				// A second number on the line is the parent id, and any further numbers are
				// ignored; for example, "3 2" makes region 3 a child of 2.
				regions.Add(new RegionPersistentData { Id = ids[0], ParentId = ids.Length > 1 ? ids[1] : null });
			}

			var storage = new RegionStorageBuilder(
				new QpSiteStructureBuildSettings { SiteId = 1 },
				new QpSiteStructureCacheSettings { SiteStructureCachePeriod = TimeSpan.FromMinutes(1) },
				new MemoryCompositeCacheProvider(),
				new QpContentCacheTagNamingProvider(),
				new RegionRepository(regions)
			).Build();

			foreach (var id in args.Select(int.Parse)) {
				var node = storage.Find(id);
				Console.WriteLine(node == null ? $"{id}: not found" : $"{id}: {string.Join(" ", node.GetAncestors().Select(ancestor => ancestor.Id))}");
			}
		}
	}
}
