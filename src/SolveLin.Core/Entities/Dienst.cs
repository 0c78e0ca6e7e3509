/*
 * Stores a time span from StartTijd to EindTijd; because GebruikerId is nullable, a Dienst can
 * exist without any linked Gebruiker.
 */
using System;

namespace SolveLin.Core.Entities
{
	public class Dienst
	{
	    public int DienstId { get; set; }

	    public int? GebruikerId { get; set; }
	    public Gebruiker? Gebruiker { get; set; }
	    public DateTime StartTijd { get; set; }
	    public DateTime EindTijd { get; set; }

	    public string? Opmerkingen { get; set; }
	}
}
