/*
 * Named type that Onbeschikbaarheid references through OnbeschikbaarheidTypeId; Naam is required.
 */
namespace SolveLin.Core.Entities
{
	public class OnbeschikbaarheidType
	{
	    public int OnbeschikbaarheidTypeId { get; set; }
	    public required string Naam { get; set; }
	}
}
