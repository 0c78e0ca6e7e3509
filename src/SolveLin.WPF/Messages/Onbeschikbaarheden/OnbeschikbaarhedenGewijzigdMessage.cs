/*
 * Carries no data, so receivers react to its type alone.
 */
namespace SolveLin.WPF.Messages.Onbeschikbaarheden;

public class OnbeschikbaarhedenGewijzigdMessage
{
    public OnbeschikbaarhedenGewijzigdMessage()
    {
    }
}
