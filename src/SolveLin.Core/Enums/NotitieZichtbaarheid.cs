/*
 * Notitie.Zichtbaarheid values; an unset field defaults to Vandaag, value 0.
 */
namespace SolveLin.Core.Enums
{
	public enum NotitieZichtbaarheid
	{
		Vandaag,
		DezeWeek,
		Blijvend
	}
}
