/*
 * Contract for listing the region rows of one site, for its stage or live data, either
 * synchronously or as a task.
 */
using SELBEVAN.DotNetCore.Engine.Persistent.Interfaces.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SELBEVAN.DotNetCore.Engine.Persistent.Interfaces
{
	public interface IRegionRepository
	{
		IEnumerable<RegionPersistentData> List(int siteId, bool isStage);

		Task<IEnumerable<RegionPersistentData>> ListAsync(int siteId, bool isStage);
	}
}
