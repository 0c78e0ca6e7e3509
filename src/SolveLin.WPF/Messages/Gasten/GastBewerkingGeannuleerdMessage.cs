/*
 * Carries no data, so receivers react to its type alone.
 */
namespace SolveLin.WPF.Messages.Gasten;

public class GastBewerkingGeannuleerdMessage
{
    public GastBewerkingGeannuleerdMessage()
    {
    }
}
