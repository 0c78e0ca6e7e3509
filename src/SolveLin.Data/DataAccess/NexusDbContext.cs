/*
 * Defines the EF Core context over a SQLite database for the app's entities, wires their
 * relationships and seeds fixed lookup rows. The connection comes from options passed to the
 * constructor, or from the fallback in OnConfiguring when none were given. OnModelCreating builds
 * the model that the migrations snapshot mirrors, so each mapping or seed change here must be
 * followed by a new migration.
 */
using SolveLin.Core.Entities;
using SolveLin.Core.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;   

namespace SolveLin.Data.DataAccess
{
    public class NexusDbContext : DbContext
    {
        /// <summary>
        /// Table names come from these DbSet property names by convention, and the snapshot records
        /// the same names (Gebruikers, Gasten, and so on), so renaming a property renames its table
        /// in the next migration.
        /// </summary>
        public DbSet<Gebruiker> Gebruikers { get; set; }
        public DbSet<Gast> Gasten { get; set; }
        public DbSet<NotitieCategorie> NotitieCategorieen { get; set; }
        public DbSet<Notitie> Notities { get; set; }
        public DbSet<ToDo> ToDos { get; set; }
        public DbSet<DagOpmerking> DagOpmerkingen { get; set; }
        public DbSet<OnbeschikbaarheidType> OnbeschikbaarheidTypes { get; set; }
        public DbSet<Onbeschikbaarheid> Onbeschikbaarheden { get; set; }
        /// <summary>
        /// Dienst's link to Gebruiker is not configured in OnModelCreating. EF finds it by
        /// convention from the navigation pair, with a nullable key and EF's default delete
        /// behavior.
        /// </summary>
        public DbSet<Dienst> Diensten { get; set; }

        /// <summary>
        /// With this constructor no options are supplied, so OnConfiguring falls back to the local
        /// nexus.db file.
        /// </summary>
        public NexusDbContext()
        {
        }

        /// <summary>
        /// Options passed here make IsConfigured true, so the fallback in OnConfiguring is skipped.
        /// </summary>
        public NexusDbContext(DbContextOptions<NexusDbContext> options) : base(options)
        {
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Only the design-time tools get here unconfigured; the program passes its own path
            // through NexusDbContextFactory. This path is relative to the working directory.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseSqlite("Data Source=nexus.db");
            }
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            modelBuilder.Entity<ToDo>()
                .HasOne(t => t.AangemaaktDoor)
                .WithMany(g => g.AangemaakteToDos)
                .HasForeignKey(t => t.AangemaaktDoorId)
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<ToDo>()
                .HasOne(t => t.ToegewezenAan)
                .WithMany(g => g.ToegewezenToDos)
                .HasForeignKey(t => t.ToegewezenAanId)
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<ToDo>()
                .HasOne(t => t.VoltooidDoor)
                .WithMany(g => g.VoltooideToDos)
                .HasForeignKey(t => t.VoltooidDoorId)
                .OnDelete(DeleteBehavior.Restrict);

            // This join table name is what the snapshot records. Renaming it here requires a
            // migration.
            modelBuilder.Entity<Onbeschikbaarheid>()
                .HasMany(o => o.Gebruikers)
                .WithMany(g => g.Onbeschikbaarheden)
                .UsingEntity(
                    "GebruikerOnbeschikbaarheid",
                    r => r.HasOne(typeof(Gebruiker)).WithMany().HasForeignKey("GebruikersGebruikerId").OnDelete(DeleteBehavior.NoAction),
                    l => l.HasOne(typeof(Onbeschikbaarheid)).WithMany().HasForeignKey("OnbeschikbaarhedenOnbeschikbaarheidId").OnDelete(DeleteBehavior.NoAction),
                    j => j.ToTable("OnbeschikbaarheidDeelnemers"));

            // A user who is the author of notes cannot be deleted while those notes still exist.
            modelBuilder.Entity<Notitie>()
                .HasOne(n => n.Auteur)
                .WithMany(g => g.Notities)
                .HasForeignKey(n => n.AuteurId)
                .OnDelete(DeleteBehavior.NoAction);

            // WithMany() without an argument means NotitieCategorie has no collection back to its
            // notes, and a category that is still in use cannot be deleted.
            modelBuilder.Entity<Notitie>()
                .HasOne(n => n.Categorie)
                .WithMany()
                .HasForeignKey(n => n.NotitieCategorieId)
                .OnDelete(DeleteBehavior.NoAction);

            modelBuilder.Entity<Onbeschikbaarheid>()
                .HasOne(o => o.OnbeschikbaarheidType)
                .WithMany()
                .HasForeignKey(o => o.OnbeschikbaarheidTypeId)
                .OnDelete(DeleteBehavior.NoAction);

            // HasData needs the explicit key and a constant time. The seeded user's values must
            // stay identical to the snapshot to avoid spurious migrations.
            modelBuilder.Entity<Gebruiker>().HasData(
            new Gebruiker
            {
                GebruikerId = 1,
                Voornaam = "Sam",
                Familienaam = "Begeleider",
                Email = "sam@voorbeeld.example",
                PincodeHash = "1234",
                Rol = GebruikersRol.Coordinator,
                LaatstGewijzigdOp = new DateTime(2024, 5, 21, 10, 0, 0, DateTimeKind.Utc)
            }
            );
            // The category and absence type ids are fixed because data elsewhere refers to them by
            // number.
            modelBuilder.Entity<NotitieCategorie>().HasData(
                new NotitieCategorie { NotitieCategorieId = 1, Naam = "Overdracht" },
                new NotitieCategorie { NotitieCategorieId = 2, Naam = "Teamvergadering" },
                new NotitieCategorie { NotitieCategorieId = 3, Naam = "Weekmenu" },
                new NotitieCategorie { NotitieCategorieId = 4, Naam = "Algemeen" }
            );
            // Absence types are seeded with fixed ids 1 to 4, matching the snapshot, so
            // Onbeschikbaarheid rows can reference them as soon as the migration has run.
            modelBuilder.Entity<OnbeschikbaarheidType>().HasData(
            new OnbeschikbaarheidType { OnbeschikbaarheidTypeId = 1, Naam = "Verlof" },
            new OnbeschikbaarheidType { OnbeschikbaarheidTypeId = 2, Naam = "Ziek" },
            new OnbeschikbaarheidType { OnbeschikbaarheidTypeId = 3, Naam = "Extern" },
            new OnbeschikbaarheidType { OnbeschikbaarheidTypeId = 4, Naam = "Vorming" }
);


        }
    }
}
