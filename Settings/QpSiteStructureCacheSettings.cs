/*
 * Cache lifetime handed to the site structure builder.
 */
using System;

namespace SELBEVAN.DotNetCore.Engine.QpData.Settings
{
	public class QpSiteStructureCacheSettings
	{
		public TimeSpan SiteStructureCachePeriod { get; set; }
	}
}
