/*
 * A region row: its id and its parent's id, null when it has none.
 */
namespace SELBEVAN.DotNetCore.Engine.Persistent.Interfaces.Data
{
	public class RegionPersistentData
	{
		public int Id { get; set; }

		public int? ParentId { get; set; }
	}
}
