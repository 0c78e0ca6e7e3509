/*
 * Named category that Notitie references through NotitieCategorieId; Naam is required.
 */
namespace SolveLin.Core.Entities
{
	public class NotitieCategorie
	{
	    public int NotitieCategorieId { get; set; }
	    public required string Naam { get; set; }
	}
}
