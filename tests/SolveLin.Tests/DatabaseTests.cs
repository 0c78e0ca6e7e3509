/*
 * Tests the data layer against real SQLite files: migration output and seeds, round trips of
 * to-dos, notes and absences through separate contexts, and the note editor's default category.
 * Each test's folder is removed in Dispose.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SolveLin.Core.Entities;
using SolveLin.Core.Enums;
using SolveLin.Data.DataAccess;
using SolveLin.WPF.Services;
using SolveLin.WPF.ViewModels;

namespace SolveLin.Tests;

/// <summary>
/// Each test migrates a new database file in its own temporary folder, through the factory the
/// program uses.
/// </summary>
public class DatabaseTests : IDisposable
{
    /// <summary>
    /// CreateTempSubdirectory gives a unique folder per test instance, so tests never share a
    /// database file.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("solvelin-").FullName;
    private readonly string _path;
    private readonly NexusDbContextFactory _factory;

    public DatabaseTests()
    {
        _path = Path.Combine(_folder, "nexus.db");
        _factory = new NexusDbContextFactory("Data Source=" + _path);
        using var db = _factory.CreateDbContext();
        db.Database.Migrate();
    }

    public void Dispose()
    {
        // Pooled connections keep the database file open; clearing them first lets the recursive
        // delete remove it.
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void Migrate_CreatesTheGivenFileWithEveryTableAndTheSeeds()
    {
        // SQLite keeps its -wal and -shm files beside the database.
        Assert.True(File.Exists(_path));
        // Every file in the folder must start with the given path, which proves the connection
        // string's file was the one used.
        Assert.All(Directory.GetFiles(_folder), f => Assert.StartsWith(_path, f));
        // No database may appear under the default name in the working directory.
        Assert.False(File.Exists("nexus.db"));

        using var db = _factory.CreateDbContext();
        Assert.Empty(db.Database.GetPendingMigrations());
        // EF Core maps a scalar SQL query through a column named Value, hence the alias.
        var tabellen = db.Database.SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table'").ToList();
        // The listed tables need only be a subset of what sqlite_master reports, which may hold
        // more, such as the migrations history.
        Assert.Superset(new HashSet<string> { "Gasten", "Gebruikers", "NotitieCategorieen", "Notities", "ToDos", "DagOpmerkingen",
            "Diensten", "OnbeschikbaarheidTypes", "Onbeschikbaarheden", "OnbeschikbaarheidDeelnemers" }, tabellen.ToHashSet());

        // Single also asserts that exactly one user is seeded.
        var sam = db.Gebruikers.Single();
        Assert.Equal(("Sam", "1234", GebruikersRol.Coordinator), (sam.Voornaam, sam.PincodeHash, sam.Rol));
        Assert.Equal(new[] { "Overdracht", "Teamvergadering", "Weekmenu", "Algemeen" },
            db.NotitieCategorieen.OrderBy(c => c.NotitieCategorieId).Select(c => c.Naam));
        Assert.Equal(new[] { "Verlof", "Ziek", "Extern", "Vorming" },
            db.OnbeschikbaarheidTypes.OrderBy(t => t.OnbeschikbaarheidTypeId).Select(t => t.Naam));
    }

    [Fact]
    public void ToDo_WithoutAssignee_SavesAndSavesAgainCompleted()
    {
        // No ToegewezenAanId is set, so the to-do is saved without an assignee; AangemaaktDoorId 1
        // is the seeded user.
        var toDo = new ToDo { Taakomschrijving = "Was doen", AangemaaktDoorId = 1, AanmaakDatum = DateTime.UtcNow };
        using (var db = _factory.CreateDbContext())
        {
            db.ToDos.Add(toDo);
            db.SaveChanges();
        }

        var voltooidOp = new DateTime(2025, 10, 5, 8, 30, 0, DateTimeKind.Utc);
        toDo.Status = ToDoStatus.Voltooid;
        toDo.VoltooidDoorId = 1;
        toDo.VoltooidOp = voltooidOp;
        using (var db = _factory.CreateDbContext())
        {
            db.ToDos.Attach(toDo);
            db.Entry(toDo).State = EntityState.Modified;
            db.SaveChanges();
        }

        using (var db = _factory.CreateDbContext())
        {
            var opgeslagen = db.ToDos.Single();
            Assert.Null(opgeslagen.ToegewezenAanId);
            Assert.Equal((ToDoStatus.Voltooid, 1, voltooidOp), (opgeslagen.Status, opgeslagen.VoltooidDoorId, opgeslagen.VoltooidOp));
            // Counts of one in both collections show that creator and completer resolve to the
            // same seeded user through separate keys.
            var sam = db.Gebruikers.Include(g => g.AangemaakteToDos).Include(g => g.VoltooideToDos).Single();
            Assert.Equal((1, 1), (sam.AangemaakteToDos.Count, sam.VoltooideToDos.Count));
        }
    }

    [Fact]
    public void Notitie_LoadsWithAuteurAndCategorie()
    {
        using (var db = _factory.CreateDbContext())
        {
            // NotitieCategorieId 3 is expected to load as Weekmenu, the third seeded category by
            // id.
            db.Notities.Add(new Notitie { Inhoud = "Rustige nacht", AuteurId = 1, NotitieCategorieId = 3, AanmaakDatum = DateTime.UtcNow });
            db.SaveChanges();
        }

        using (var db = _factory.CreateDbContext())
        {
            var notitie = db.Notities.Include(n => n.Auteur).Include(n => n.Categorie).Single();
            Assert.Equal(("Sam", "Weekmenu"), (notitie.Auteur!.Voornaam, notitie.Categorie!.Naam));
        }
    }

    [Fact]
    public void NotitieEdit_NewNoteSavedWithoutPickingACategorie_GetsTheFirstByName()
    {
        // Logs in seeded user 1 directly rather than through a login dialog.
        var sessie = new SessionManager(null!);
        using (var db = _factory.CreateDbContext())
        {
            sessie.Login(db.Gebruikers.Find(1)!);
        }
        // GeenDialogen throws on every call, so any dialog during the save fails the test with its
        // message.
        var editor = new NotitieEditViewModel(new Notitie { Inhoud = "" }, sessie, new WeakReferenceMessenger(), new GeenDialogen(), _factory);
        editor.Inhoud = "Rustige nacht";
        // No category was picked; by name Algemeen sorts before Overdracht, Teamvergadering and
        // Weekmenu, so it is the one expected.
        editor.PublicerenCommand.Execute(null);

        using (var db = _factory.CreateDbContext())
        {
            Assert.Equal("Algemeen", db.Notities.Include(n => n.Categorie).Single().Categorie!.Naam);
        }
    }

    /// <summary>
    /// A valid save shows no dialog.
    /// </summary>
    private class GeenDialogen : IDialogService
    {
        public Gebruiker? ShowLoginDialog() => throw new InvalidOperationException();
        /// <summary>
        /// Passing the message on makes a validation text visible in the test failure.
        /// </summary>
        public void ShowInfoDialog(string title, string message) => throw new InvalidOperationException(message);
        public bool ShowConfirmationDialog(string title, string message) => throw new InvalidOperationException(message);
        public void ShowNotitieEditDialog(Notitie notitie) => throw new InvalidOperationException();
        public void ShowToDoEditDialog(ToDo toDo) => throw new InvalidOperationException();
    }

    [Fact]
    public void Onbeschikbaarheid_LinkedToTwoGebruikers_LoadsBoth()
    {
        using (var db = _factory.CreateDbContext())
        {
            // Kim is new and is inserted together with the absence, next to the existing seeded
            // user.
            var kim = new Gebruiker { Voornaam = "Kim", Familienaam = "Claes", Email = "kim@voorbeeld.example", PincodeHash = "0000" };
            db.Onbeschikbaarheden.Add(new Onbeschikbaarheid
            {
                OnbeschikbaarheidType = db.OnbeschikbaarheidTypes.Find(1)!,
                StartDateTime = new DateTime(2025, 10, 6, 9, 0, 0),
                EindDateTime = new DateTime(2025, 10, 6, 17, 0, 0),
                Gebruikers = { db.Gebruikers.Find(1)!, kim }
            });
            db.SaveChanges();
        }

        using (var db = _factory.CreateDbContext())
        {
            var onbeschikbaarheid = db.Onbeschikbaarheden.Include(o => o.Gebruikers).Single();
            // Order makes the check independent of the order in which the linked users load.
            Assert.Equal(new[] { "Kim", "Sam" }, onbeschikbaarheid.Gebruikers.Select(g => g.Voornaam).Order());
        }
    }
}
