/*
 * Holds region nodes in a dictionary keyed by id, so lookups by id are constant-time.
 */
using SELBEVAN.DotNetCore.Engine.QpData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELBEVAN.DotNetCore.Engine.QpData.Region
{
	public class RegionStorage : IRegionStorage
	{
		private readonly IReadOnlyDictionary<int, IRegionNode> _nodes;
		
		public RegionStorage(IEnumerable<IRegionNode> nodes)
		{
			if (nodes == null) {
				throw new ArgumentNullException(nameof(nodes));
			}

			// The input is enumerated once, here, and duplicate ids make ToDictionary throw
			// ArgumentException.
			_nodes = nodes.ToDictionary(node => node.Id);
		}

		public IRegionNode Find(int id)
		{
			// An unknown id returns null rather than throwing.
			return _nodes.TryGetValue(id, out var result) ? result : null;
		}
	}
}
