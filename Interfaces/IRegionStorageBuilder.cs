/*
 * Contract for producing a region storage, either synchronously or as a task.
 */
using System.Threading.Tasks;

namespace SELBEVAN.DotNetCore.Engine.QpData.Interfaces
{
	public interface IRegionStorageBuilder
	{
		IRegionStorage Build();

		Task<IRegionStorage> BuildAsync();
	}
}
