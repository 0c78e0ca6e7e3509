/*
 * Carries no data, so receivers react to its type alone.
 */
namespace SolveLin.WPF.Messages.Notities;

public class NotitieOpgeslagenMessage
{
    public NotitieOpgeslagenMessage()
    {
    }
}
