using System.IO;

namespace SolveLin.WPF.Helpers;

public static class DataPaths
{
    public static string AppDataFolder { get; }
    public static string DatabasePath { get; }
    public static string DatabaseTemplatePath { get; }

    /// <summary>
    /// Runs once, on first access to any property, so the folder exists before a path is used.
    /// </summary>
    static DataPaths()
    {
        // Pad naar de gebruikerseigen AppData\Local map
        AppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SolveLin");

        // Zorgt dat de map bestaat
        Directory.CreateDirectory(AppDataFolder);

        // Same file name as the template, but in the per-user folder.
        DatabasePath = Path.Combine(AppDataFolder, "nexus.db");

        // Template uit het app-pakket
        DatabaseTemplatePath = Path.Combine(AppContext.BaseDirectory, "nexus.db");
    }
}
