/*
 * Stores a Notitie with required Inhoud and optional Titel, tied to an author Gebruiker through
 * AuteurId and to a NotitieCategorie through NotitieCategorieId. AanmaakDatum is non-nullable,
 * while PublicatieDatum may be null beside the IsConcept flag.
 */
using SolveLin.Core.Enums;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolveLin.Core.Entities
{
	public class Notitie
	{
	    public int NotitieId { get; set; }

	    public int AuteurId { get; set; }
	    public Gebruiker? Auteur { get; set; }

	    public string? Titel { get; set; }
	    public required string Inhoud { get; set; }

	    public int NotitieCategorieId { get; set; }
	    public NotitieCategorie? Categorie { get; set; }

	    public NotitieZichtbaarheid Zichtbaarheid { get; set; }
	    public bool IsConcept { get; set; }
	    public DateTime AanmaakDatum { get; set; }
	    public DateTime? PublicatieDatum { get; set; }
		public DateTime LaatstGewijzigdOp { get; set; }
	}
}
