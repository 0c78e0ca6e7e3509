using System.IO;
using System.Text.Json;

namespace SolveLin.WPF.Services
{
    public class StandaardDienstenService
    {
        private readonly Dictionary<string, Dictionary<DayOfWeek, List<string>>> _roosters = new();

        public StandaardDienstenService()
        {
            try
            {
                // Read beside the program, whatever folder it is started from.
                string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "standaard-diensten.json"));

                var opties = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                var ruw = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, List<string>>>>(json, opties);

                if (ruw == null) return;

                // Cultuurspecifiek voor Nederlandse/Belgische dag-namen
                var cultuur = new System.Globalization.CultureInfo("nl-BE");

                foreach (var rooster in ruw)
                {
                    var roosterNaam = rooster.Key;
                    var dagenDict = rooster.Value;

                    // Initialiseer de dienst-dictionary voor dit rooster
                    var dienstenPerDag = new Dictionary<DayOfWeek, List<string>>();

                    // Loop door alle 7 dagen, van maandag tot en met zondag
                    for (int i = 0; i < 7; i++)
                    {
                        var dag = (DayOfWeek)((1 + i) % 7);

                        // Haal de dagnaam op uit de .NET cultuur (kleine letters: "maandag", "dinsdag")
                        var dagNaamStandaard = cultuur.DateTimeFormat.GetDayName(dag);

                        // Zoek de diensten op met de dagnaam beginnend met een hoofdletter
                        if (dagenDict.TryGetValue(char.ToUpper(dagNaamStandaard[0]) + dagNaamStandaard.Substring(1),
                                out var diensten))
                        {
                            dienstenPerDag[dag] = diensten;
                        }
                    }

                    _roosters[roosterNaam] = dienstenPerDag;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Fout bij laden standaard-diensten.json: {ex.Message}");
            }
        }

        public List<string> GetVoorDag(DayOfWeek dag, string roosterType = "Schoolweek")
        {
            if (_roosters.TryGetValue(roosterType, out var week) &&
                week.TryGetValue(dag, out var diensten))
            {
                return diensten;
            }

            return new List<string>();
        }
    }
}
