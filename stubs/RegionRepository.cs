// Stand-in for the QP database's region repository: returns the region rows of the site it is constructed with.
using SELBEVAN.DotNetCore.Engine.Persistent.Interfaces;
using SELBEVAN.DotNetCore.Engine.Persistent.Interfaces.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Stubs
{
	public class RegionRepository : IRegionRepository
	{
		private readonly IEnumerable<RegionPersistentData> _regions;

		public RegionRepository(IEnumerable<RegionPersistentData> regions)
		{
			_regions = regions;
		}

		public IEnumerable<RegionPersistentData> List(int siteId, bool isStage)
		{
			return _regions;
		}

		public Task<IEnumerable<RegionPersistentData>> ListAsync(int siteId, bool isStage)
		{
			return Task.FromResult(_regions);
		}
	}
}
