/*
 * Lookup contract that resolves a region node from its integer id.
 */
namespace SELBEVAN.DotNetCore.Engine.QpData.Interfaces
{
	public interface IRegionStorage
	{
		IRegionNode Find(int id);
	}
}
