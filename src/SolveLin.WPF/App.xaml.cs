/*
 * Starts the program: opens a log file in the app data folder, gives a first run a copy of the
 * shipped template database, applies migrations, then registers every service and view model as a
 * singleton and shows the main window resolved from that container. Because they are singletons,
 * all screens share one session, one messenger and one database context factory.
 */
using System.IO;
using System.Windows;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.Helpers;
using SolveLin.WPF.Services;
using SolveLin.WPF.ViewModels;

namespace SolveLin.WPF;

public partial class App : Application
{
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        Log.Logger = new LoggerConfiguration()
            .WriteTo.File(Path.Combine(DataPaths.AppDataFolder, "solvelin.log"))
            .CreateLogger();

        // A new user starts from the template shipped beside the program, when there is one.
        if (!File.Exists(DataPaths.DatabasePath) && File.Exists(DataPaths.DatabaseTemplatePath))
        {
            // Runs only when no database exists yet, so an existing user's data is never replaced
            // by the template.
            File.Copy(DataPaths.DatabaseTemplatePath, DataPaths.DatabasePath);
        }

        var contextFactory = new NexusDbContextFactory("Data Source=" + DataPaths.DatabasePath);
        using (var db = contextFactory.CreateDbContext())
        {
            // Must finish before the main window is resolved, because view models such as
            // VandaagViewModel query the database in their constructors.
            db.Database.Migrate();
        }

        var services = new ServiceCollection();
        services.AddSingleton<INexusDbContextFactory>(contextFactory);
        services.AddSingleton<IMessenger>(WeakReferenceMessenger.Default);
        services.AddSingleton<SessionManager>();
        services.AddSingleton<IDialogService, DialogService>();
        services.AddSingleton<StandaardDienstenService>();
        services.AddSingleton<VandaagViewModel>();
        services.AddSingleton<ToDosViewModel>();
        services.AddSingleton<NotitiesViewModel>();
        services.AddSingleton<PlanningViewModel>();
        services.AddSingleton<ZiekteRegistratieViewModel>();
        services.AddSingleton<MainWindow>();

        MainWindow = services.BuildServiceProvider().GetRequiredService<MainWindow>();
        MainWindow.Show();
    }

    protected override void OnExit(ExitEventArgs e)
    {
        Log.CloseAndFlush();
        base.OnExit(e);
    }
}
