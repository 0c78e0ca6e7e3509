/*
 * Carries no data, so receivers react to its type alone.
 */
namespace SolveLin.WPF.Messages.Gebruikers;

public class GebruikerBewerkingGeannuleerdMessage
{
    public GebruikerBewerkingGeannuleerdMessage()
    {
    }
}
