/*
 * Wraps a Gast in a toolkit ValueChangedMessage, so receivers read it from Value.
 */
using SolveLin.Core.Entities;

namespace SolveLin.WPF.Messages.Gasten;

public class GastOpgeslagenMessage : CommunityToolkit.Mvvm.Messaging.Messages.ValueChangedMessage<Gast>
{
    public GastOpgeslagenMessage(Gast value) : base(value)
    {
    }
}
