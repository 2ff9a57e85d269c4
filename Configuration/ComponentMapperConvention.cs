/*
 * Defines two choices, Name and Attribute; with no explicit values, Name is the default zero.
 */
namespace SELBEVAN.DotNetCore.Engine.QpData.Configuration
{
	public enum ComponentMapperConvention {
		Name,
		Attribute
	}
}
