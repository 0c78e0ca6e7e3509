/*
 * Values for Gast.Status, numbered 0 to 2 in declaration order.
 */
namespace SolveLin.Core.Enums
{
	public enum GastStatus
	{
		Actief,
		Tijdelijk,
		Gearchiveerd
	}
}
