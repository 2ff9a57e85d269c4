/*
 * Defines a region tree node: an integer id plus a link to its parent.
 */
namespace SELBEVAN.DotNetCore.Engine.QpData.Interfaces
{
	public interface IRegionNode
	{
		int Id { get; }

		IRegionNode Parent { get; }
	}
}
