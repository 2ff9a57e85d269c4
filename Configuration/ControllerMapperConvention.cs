/*
 * Offers the same two choices, Name and Attribute; the enum's default value is Name.
 */
namespace SELBEVAN.DotNetCore.Engine.QpData.Configuration
{
	public enum ControllerMapperConvention {
		Name,
		Attribute
	}
}
