/*
 * Site id and stage flag handed to the site structure builder.
 */
namespace SELBEVAN.DotNetCore.Engine.QpData.Settings
{
	public class QpSiteStructureBuildSettings
	{
		public int SiteId { get; set; }

		public bool IsStage { get; set; }
	}
}
