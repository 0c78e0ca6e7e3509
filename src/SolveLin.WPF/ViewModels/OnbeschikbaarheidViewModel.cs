/*
 * Wraps one unavailability entity for display as three read-only strings: a description, a
 * start-to-end time range and a comma-separated list of first names. Each value is recomputed from
 * the wrapped entity on every read, and no change notification is raised.
 */
using SolveLin.Core.Entities;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace SolveLin.WPF.ViewModels
{
    public class OnbeschikbaarheidViewModel : ObservableObject
    {
        private readonly Onbeschikbaarheid _onbeschikbaarheid;

        public string Omschrijving
        {
            get
            {
                // Check op de opzoektabel voor het type naam "Extern"
                if (_onbeschikbaarheid.OnbeschikbaarheidType.Naam == "Extern")
                {
                    // For the type named "Extern" the entity's own description is shown, falling
                    // back to the literal "Extern" only when it is null; an empty description is
                    // returned as is.
                    return _onbeschikbaarheid.Omschrijving ?? "Extern";
                }
                return _onbeschikbaarheid.OnbeschikbaarheidType.Naam;
            }
        }

        /// <summary>
        /// Only hours and minutes appear, for example 09:30 - 11:00, so a span crossing midnight
        /// reads like 22:00 - 01:00.
        /// </summary>
        public string Tijd => $"{_onbeschikbaarheid.StartDateTime:HH:mm} - {_onbeschikbaarheid.EindDateTime:HH:mm}";

        public string GebruikerNaam
        {
            get
            {
                // A null and an empty collection both give the placeholder text.
                if (_onbeschikbaarheid.Gebruikers == null || !_onbeschikbaarheid.Gebruikers.Any())
                {
                    return "Geen deelnemers";
                }
                return string.Join(", ", _onbeschikbaarheid.Gebruikers.Select(g => g.Voornaam));
            }
        }

        public OnbeschikbaarheidViewModel(Onbeschikbaarheid onbeschikbaarheid)
        {
            _onbeschikbaarheid = onbeschikbaarheid;
        }
    }
}
