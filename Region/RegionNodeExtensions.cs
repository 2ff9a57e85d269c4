/*
 * Extension that walks a region node's parent links upward toward the root.
 */
using SELBEVAN.DotNetCore.Engine.QpData.Interfaces;
using System;
using System.Collections.Generic;

namespace SELBEVAN.DotNetCore.Engine.QpData.Region
{
	public static class RegionNodeExtensions
	{
		/// <summary>
		/// Yields the nearest parent first and never the node itself; as an iterator, it checks for
		/// null only when enumeration starts.
		/// </summary>
		public static IEnumerable<IRegionNode> GetAncestors(this IRegionNode node)
		{
			if (node == null) {
				throw new ArgumentNullException(nameof(node));
			}

			var currentNode = node.Parent;
			while (currentNode != null) {
				yield return currentNode;
				currentNode = currentNode.Parent;
			}
		}
	}
}
