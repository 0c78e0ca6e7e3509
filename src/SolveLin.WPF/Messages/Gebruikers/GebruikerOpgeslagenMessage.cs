/*
 * Wraps a Gebruiker in a toolkit ValueChangedMessage, so receivers read it from Value.
 */
using SolveLin.Core.Entities;

namespace SolveLin.WPF.Messages.Gebruikers;
public class GebruikerOpgeslagenMessage : CommunityToolkit.Mvvm.Messaging.Messages.ValueChangedMessage<Gebruiker>
{
    public GebruikerOpgeslagenMessage(Gebruiker value) : base(value)
    {
    }
}
