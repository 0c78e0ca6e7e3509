/*
 * Records the Entity Framework Core model, with SQLite column types, so the migrations tooling can
 * compare it with the current entity classes when a new migration is added. BuildModel works in
 * three passes. First each entity gets its columns, key, indexes, table name and seed rows. Then
 * relationships are attached to the dependent entities. Last, the collection navigations on
 * Gebruiker are named. Entities and navigations are referred to by string names, so every HasOne
 * and WithMany name has to match an entity or navigation declared here, and any hand edit changes
 * what the next generated migration contains.
 */
using System;
using SolveLin.Data.DataAccess;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace SolveLin.Data.Migrations
{
    [DbContext(typeof(NexusDbContext))]
    partial class NexusDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Only declares metadata on the builder and touches no database. The b.Navigation calls in
        /// the later passes configure navigations that the HasOne/WithMany calls before them
        /// created, so the relationship blocks must stay ahead of those calls.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The version annotation only records which EF Core release wrote the snapshot; it
            // adds no table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.9");

            // A shared-type entity named by a plain string with no CLR class behind it: the link
            // table between Gebruiker and Onbeschikbaarheid. It has no properties of its own
            // beyond the two foreign keys.
            modelBuilder.Entity("GebruikerOnbeschikbaarheid", b =>
                {
                    // Neither column is generated; both values are copied from the key of the
                    // linked row.
                    b.Property<int>("GebruikersGebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OnbeschikbaarhedenOnbeschikbaarheidId")
                        .HasColumnType("INTEGER");

                    // The composite key allows at most one row per user/unavailability pair, so
                    // inserting the same pair twice fails on the primary key.
                    b.HasKey("GebruikersGebruikerId", "OnbeschikbaarhedenOnbeschikbaarheidId");

                    // Only the second key column gets its own index, because lookups by the first
                    // column can already use the composite key, whose leading column it is.
                    b.HasIndex("OnbeschikbaarhedenOnbeschikbaarheidId");

                    // The null schema argument leaves the table in the default schema.
                    b.ToTable("OnbeschikbaarheidDeelnemers", (string)null);
                });

            // The DateOnly Datum is stored as TEXT, as SQLite has no date type.
            modelBuilder.Entity("SolveLin.Core.Entities.DagOpmerking", b =>
                {
                    // ValueGeneratedOnAdd lets the database assign the key on insert, so new rows
                    // are added with the key left at its default of 0.
                    b.Property<int>("DagOpmerkingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly>("Datum")
                        .HasColumnType("TEXT");

                    // IsRequired makes the column NOT NULL, so saving a DagOpmerking with a null
                    // Opmerking fails.
                    b.Property<string>("Opmerking")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("DagOpmerkingId");

                    b.ToTable("DagOpmerkingen");
                });

            // Shifts with a start and end time and an optional link to a Gebruiker.
            modelBuilder.Entity("SolveLin.Core.Entities.Dienst", b =>
                {
                    b.Property<int>("DienstId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // DateTime values are stored as TEXT, so in SQLite any filter on StartTijd or
                    // EindTijd compares stored strings.
                    b.Property<DateTime>("EindTijd")
                        .HasColumnType("TEXT");

                    // Nullable, so a Dienst can exist without an assigned Gebruiker.
                    b.Property<int?>("GebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Opmerkingen")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("StartTijd")
                        .HasColumnType("TEXT");

                    b.HasKey("DienstId");

                    // Index on the foreign key column, so looking up all shifts of one user does
                    // not scan the table.
                    b.HasIndex("GebruikerId");

                    b.ToTable("Diensten");
                });

            // Gast has no relationships; it is referenced by no foreign key in this model.
            modelBuilder.Entity("SolveLin.Core.Entities.Gast", b =>
                {
                    b.Property<int>("GastId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Familienaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("Geboortedatum")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<string>("Opmerkingen")
                        .HasColumnType("TEXT");

                    // Status is an int column; the meaning of each value is defined outside this
                    // model.
                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Voornaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Weergavenaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("GastId");

                    b.ToTable("Gasten");
                });

            // Gebruiker is the principal of every relationship except the categories and types,
            // and it owns five collection navigations, named in the last pass.
            modelBuilder.Entity("SolveLin.Core.Entities.Gebruiker", b =>
                {
                    b.Property<int>("GebruikerId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Familienaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<string>("PincodeHash")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("Rol")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Voornaam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("GebruikerId");

                    b.ToTable("Gebruikers");

                    // Seeds one row with the fixed key 1. The next migration compares these values
                    // field by field and emits an update for any change, so they must stay
                    // constant; a value computed at run time, such as the current time, would
                    // differ at every diff.
                    b.HasData(
                        new
                        {
                            GebruikerId = 1,
                            Email = "sam@voorbeeld.example",
                            Familienaam = "Begeleider",
                            LaatstGewijzigdOp = new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc),
                            PincodeHash = "1234",
                            Rol = 1,
                            Voornaam = "Sam"
                        });
                });

            // Notitie has two required foreign keys: AuteurId to Gebruiker and NotitieCategorieId
            // to a seeded category.
            modelBuilder.Entity("SolveLin.Core.Entities.Notitie", b =>
                {
                    b.Property<int>("NotitieId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("AanmaakDatum")
                        .HasColumnType("TEXT");

                    b.Property<int>("AuteurId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Inhoud")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // bool values are stored as INTEGER 0 or 1 in SQLite.
                    b.Property<bool>("IsConcept")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<int>("NotitieCategorieId")
                        .HasColumnType("INTEGER");

                    // Nullable, unlike AanmaakDatum and LaatstGewijzigdOp, so a note can have no
                    // publication date.
                    b.Property<DateTime?>("PublicatieDatum")
                        .HasColumnType("TEXT");

                    b.Property<string>("Titel")
                        .HasColumnType("TEXT");

                    b.Property<int>("Zichtbaarheid")
                        .HasColumnType("INTEGER");

                    b.HasKey("NotitieId");

                    // One index per foreign key, for joins and for finding the dependents of a
                    // user or category.
                    b.HasIndex("AuteurId");

                    b.HasIndex("NotitieCategorieId");

                    b.ToTable("Notities");
                });

            // A lookup table whose rows are fixed by seed data, not created by users.
            modelBuilder.Entity("SolveLin.Core.Entities.NotitieCategorie", b =>
                {
                    b.Property<int>("NotitieCategorieId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("NotitieCategorieId");

                    b.ToTable("NotitieCategorieen");

                    // Seeds keys 1 to 4. Notitie.NotitieCategorieId refers to these keys, so
                    // changing or removing a seeded key leaves existing notes pointing at a
                    // missing category.
                    b.HasData(
                        new
                        {
                            NotitieCategorieId = 1,
                            Naam = "Overdracht"
                        },
                        new
                        {
                            NotitieCategorieId = 2,
                            Naam = "Teamvergadering"
                        },
                        new
                        {
                            NotitieCategorieId = 3,
                            Naam = "Weekmenu"
                        },
                        new
                        {
                            NotitieCategorieId = 4,
                            Naam = "Algemeen"
                        });
                });

            // Onbeschikbaarheid gets its type through OnbeschikbaarheidTypeId and its users only
            // through the link table above.
            modelBuilder.Entity("SolveLin.Core.Entities.Onbeschikbaarheid", b =>
                {
                    b.Property<int>("OnbeschikbaarheidId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EindDateTime")
                        .HasColumnType("TEXT");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    // Not nullable: every unavailability must point to one of the seeded types.
                    b.Property<int>("OnbeschikbaarheidTypeId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("StartDateTime")
                        .HasColumnType("TEXT");

                    b.HasKey("OnbeschikbaarheidId");

                    b.HasIndex("OnbeschikbaarheidTypeId");

                    b.ToTable("Onbeschikbaarheden");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.OnbeschikbaarheidType", b =>
                {
                    b.Property<int>("OnbeschikbaarheidTypeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("OnbeschikbaarheidTypeId");

                    b.ToTable("OnbeschikbaarheidTypes");

                    // Seeds types 1 to 4, which required foreign keys refer to, so these keys must
                    // stay stable like the category seeds.
                    b.HasData(
                        new
                        {
                            OnbeschikbaarheidTypeId = 1,
                            Naam = "Verlof"
                        },
                        new
                        {
                            OnbeschikbaarheidTypeId = 2,
                            Naam = "Ziek"
                        },
                        new
                        {
                            OnbeschikbaarheidTypeId = 3,
                            Naam = "Extern"
                        },
                        new
                        {
                            OnbeschikbaarheidTypeId = 4,
                            Naam = "Vorming"
                        });
                });

            modelBuilder.Entity("SolveLin.Core.Entities.ToDo", b =>
                {
                    b.Property<int>("ToDoId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AangemaaktDoorId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("AanmaakDatum")
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("Deadline")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Taakomschrijving")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    // Nullable, so a task can be unassigned.
                    b.Property<int?>("ToegewezenAanId")
                        .HasColumnType("INTEGER");

                    // Nullable, since a task that is not finished has no completer; VoltooidOp
                    // below is nullable as well.
                    b.Property<int?>("VoltooidDoorId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("VoltooidOp")
                        .HasColumnType("TEXT");

                    b.HasKey("ToDoId");

                    b.HasIndex("AangemaaktDoorId");

                    b.HasIndex("ToegewezenAanId");

                    b.HasIndex("VoltooidDoorId");

                    b.ToTable("ToDos");
                });

            // The relationship pass starts here. Both link-table foreign keys are required and use
            // NoAction, so deleting a Gebruiker or Onbeschikbaarheid does not remove its link
            // rows; they have to be deleted first. The null navigation names mean the link entity
            // has no navigation properties.
            modelBuilder.Entity("GebruikerOnbeschikbaarheid", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany()
                        .HasForeignKey("GebruikersGebruikerId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.Onbeschikbaarheid", null)
                        .WithMany()
                        .HasForeignKey("OnbeschikbaarhedenOnbeschikbaarheidId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            // No OnDelete is given for this optional relationship, so the EF Core default for
            // optional relationships, ClientSetNull, applies: tracked shifts get GebruikerId set
            // to null when their user is deleted.
            modelBuilder.Entity("SolveLin.Core.Entities.Dienst", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Gebruiker")
                        .WithMany("Diensten")
                        .HasForeignKey("GebruikerId");

                    b.Navigation("Gebruiker");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Notitie", b =>
                {
                    // Required and NoAction, so a user who is still the author of notes cannot be
                    // deleted without those notes being handled first.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Auteur")
                        .WithMany("Notities")
                        .HasForeignKey("AuteurId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // WithMany() with no name gives NotitieCategorie no collection back to its
                    // notes; the relationship can only be navigated from the Notitie side.
                    b.HasOne("SolveLin.Core.Entities.NotitieCategorie", "Categorie")
                        .WithMany()
                        .HasForeignKey("NotitieCategorieId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("Auteur");

                    b.Navigation("Categorie");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Onbeschikbaarheid", b =>
                {
                    // Same pattern as the category: a required NoAction link to a seeded lookup
                    // row, with no collection on the type side.
                    b.HasOne("SolveLin.Core.Entities.OnbeschikbaarheidType", "OnbeschikbaarheidType")
                        .WithMany()
                        .HasForeignKey("OnbeschikbaarheidTypeId")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    b.Navigation("OnbeschikbaarheidType");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.ToDo", b =>
                {
                    // Each of the three user relationships names its own collection on Gebruiker
                    // in WithMany, which keeps the three foreign keys apart as separate
                    // relationships. Restrict blocks deleting a user while any task still refers
                    // to them in that role.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "AangemaaktDoor")
                        .WithMany("AangemaakteToDos")
                        .HasForeignKey("AangemaaktDoorId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // No IsRequired, so ToegewezenAanId may be null, but a non-null value still
                    // blocks deleting that user under Restrict.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "ToegewezenAan")
                        .WithMany("ToegewezenToDos")
                        .HasForeignKey("ToegewezenAanId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Same rule for the completer: optional, and it blocks deleting the user while
                    // set.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "VoltooidDoor")
                        .WithMany("VoltooideToDos")
                        .HasForeignKey("VoltooidDoorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AangemaaktDoor");

                    b.Navigation("ToegewezenAan");

                    b.Navigation("VoltooidDoor");
                });

            // Names the five collections that the WithMany calls above bound to Gebruiker. Each
            // name here must match one of those WithMany strings exactly.
            modelBuilder.Entity("SolveLin.Core.Entities.Gebruiker", b =>
                {
                    b.Navigation("AangemaakteToDos");

                    b.Navigation("Diensten");

                    b.Navigation("Notities");

                    b.Navigation("ToegewezenToDos");

                    b.Navigation("VoltooideToDos");
                });
        }
    }
}
