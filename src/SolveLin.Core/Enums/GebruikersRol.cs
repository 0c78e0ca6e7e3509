/*
 * Gebruiker.Rol values; an unset Rol defaults to Begeleider, value 0.
 */
namespace SolveLin.Core.Enums
{
	public enum GebruikersRol
	{
		Begeleider,
		Coordinator
	}
}
