using SolveLin.Data.DataAccess;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

#nullable disable

namespace SolveLin.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(NexusDbContext))]
    [Migration("20251004215637_AddCompletedByToToDo")]
    public class AddCompletedByToToDo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_AangemaaktDoorId",
                table: "ToDos");

            // As with the creator key, this one is dropped and re-added with a new delete rule.
            // The ToegewezenAanId values stay in place.
            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_ToegewezenAanId",
                table: "ToDos");

            migrationBuilder.AddColumn<int>(
                name: "VoltooidDoorId",
                table: "ToDos",
                type: "INTEGER",
                nullable: true);

            // Stored as TEXT like the other date columns in this model. It is nullable, so
            // existing and still-open tasks have no completion time. Nothing in this migration
            // ties it to VoltooidDoorId, so either one can be set without the other.
            migrationBuilder.AddColumn<DateTime>(
                name: "VoltooidOp",
                table: "ToDos",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ToDos_VoltooidDoorId",
                table: "ToDos",
                column: "VoltooidDoorId");

            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_AangemaaktDoorId",
                table: "ToDos",
                column: "AangemaaktDoorId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_ToegewezenAanId",
                table: "ToDos",
                column: "ToegewezenAanId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_VoltooidDoorId",
                table: "ToDos",
                column: "VoltooidDoorId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up in reverse order. All three keys are dropped first, because the key
            // on VoltooidDoorId depends on the index and column that are removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_AangemaaktDoorId",
                table: "ToDos");

            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_ToegewezenAanId",
                table: "ToDos");

            // This key exists only after Up, so unlike the two above it is not recreated later in
            // Down.
            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_VoltooidDoorId",
                table: "ToDos");

            // The index goes before the column it covers.
            migrationBuilder.DropIndex(
                name: "IX_ToDos_VoltooidDoorId",
                table: "ToDos");

            // Dropping the columns discards every recorded completer and completion time. Applying
            // Up again afterwards brings the columns back with null in every row.
            migrationBuilder.DropColumn(
                name: "VoltooidDoorId",
                table: "ToDos");

            migrationBuilder.DropColumn(
                name: "VoltooidOp",
                table: "ToDos");

            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_AangemaaktDoorId",
                table: "ToDos",
                column: "AangemaaktDoorId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_ToegewezenAanId",
                table: "ToDos",
                column: "ToegewezenAanId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId",
                onDelete: ReferentialAction.Cascade);
        }

#pragma warning disable 612, 618
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "9.0.9");

            // Entities are referenced by their full type name as a string. Property, key and table
            // mappings come first for every entity, and relationships follow in a second group of
            // Entity calls further down.
            modelBuilder.Entity("SolveLin.Core.Entities.DagOpmerking", b =>
                {
                    b.Property<int>("DagOpmerkingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // A DateOnly value is stored in a TEXT column, as are the DateTime properties
                    // throughout this model.
                    b.Property<DateOnly>("Datum")
                        .HasColumnType("TEXT");

                    b.Property<string>("Opmerking")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("DagOpmerkingId");

                    b.ToTable("DagOpmerkingen");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Dienst", b =>
                {
                    b.Property<int>("DienstId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EindTijd")
                        .HasColumnType("TEXT");

                    // Nullable, so a Dienst can exist without a Gebruiker. The matching
                    // relationship further down sets neither IsRequired nor a delete rule for it.
                    b.Property<int?>("GebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Opmerkingen")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("StartTijd")
                        .HasColumnType("TEXT");

                    b.HasKey("DienstId");

                    b.HasIndex("GebruikerId");

                    b.ToTable("Diensten");
                });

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

                    // The enum-like Status is stored as its integer value; the seed rows below use
                    // 0 and 1.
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

                    // Seed rows with fixed keys 1 to 3. EF Core tracks HasData rows by key, so
                    // editing these entries in the model leads to insert, update or delete
                    // operations in a later migration. Only the first row sets Geboortedatum; the
                    // others leave the nullable column empty.
                    b.HasData(
                        new
                        {
                            GastId = 1,
                            Familienaam = "Peeters",
                            Geboortedatum = new DateOnly(2005, 1, 7),
                            LaatstGewijzigdOp = new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc),
                            Status = 0,
                            Voornaam = "Anna",
                            Weergavenaam = "Anna"
                        },
                        new
                        {
                            GastId = 2,
                            Familienaam = "Janssens",
                            LaatstGewijzigdOp = new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc),
                            Status = 0,
                            Voornaam = "Tom",
                            Weergavenaam = "Tom"
                        },
                        new
                        {
                            GastId = 3,
                            Familienaam = "Maes",
                            LaatstGewijzigdOp = new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc),
                            Status = 1,
                            Voornaam = "Eva",
                            Weergavenaam = "Eva"
                        });
                });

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

                    // A single Gebruiker is seeded with GebruikerId 1, so on a fresh database this
                    // is the only row that AangemaaktDoorId, ToegewezenAanId or VoltooidDoorId can
                    // reference until more users are added.
                    b.HasData(
                        new
                        {
                            GebruikerId = 1,
                            Email = "jan@voorbeeld.example",
                            Familienaam = "Begeleider",
                            LaatstGewijzigdOp = new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc),
                            PincodeHash = "1234",
                            Rol = 1,
                            Voornaam = "Jan"
                        });
                });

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

                    // The bool is mapped to an INTEGER column.
                    b.Property<bool>("IsConcept")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<int>("NotitieCategorieId")
                        .HasColumnType("INTEGER");

                    // Nullable, unlike AanmaakDatum, so a Notitie can exist without a publication
                    // date.
                    b.Property<DateTime?>("PublicatieDatum")
                        .HasColumnType("TEXT");

                    b.Property<string>("Titel")
                        .HasColumnType("TEXT");

                    b.Property<int>("Zichtbaarheid")
                        .HasColumnType("INTEGER");

                    b.HasKey("NotitieId");

                    b.HasIndex("AuteurId");

                    b.HasIndex("NotitieCategorieId");

                    b.ToTable("Notities");
                });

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

                    // Categories are seeded with keys 1 to 4. A Notitie needs one of them, because
                    // NotitieCategorieId is required in the relationship further down.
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

            modelBuilder.Entity("SolveLin.Core.Entities.Onbeschikbaarheid", b =>
                {
                    b.Property<int>("OnbeschikbaarheidId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EindDateTime")
                        .HasColumnType("TEXT");

                    b.Property<int>("GebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    // Required foreign key to the types seeded below, with keys 1 to 4 available
                    // on a fresh database.
                    b.Property<int>("OnbeschikbaarheidTypeId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("StartDateTime")
                        .HasColumnType("TEXT");

                    b.HasKey("OnbeschikbaarheidId");

                    b.HasIndex("GebruikerId");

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

                    b.Property<int>("ToegewezenAanId")
                        .HasColumnType("INTEGER");

                    // These are the two columns Up adds, both nullable, while the creator and
                    // assignee keys above are plain int.
                    b.Property<int?>("VoltooidDoorId")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("VoltooidOp")
                        .HasColumnType("TEXT");

                    b.HasKey("ToDoId");

                    b.HasIndex("AangemaaktDoorId");

                    b.HasIndex("ToegewezenAanId");

                    // This matches the IX_ToDos_VoltooidDoorId index that Up creates.
                    b.HasIndex("VoltooidDoorId");

                    b.ToTable("ToDos");
                });

            // An optional relationship with no OnDelete call, so EF Core's default for optional
            // relationships (ClientSetNull) applies rather than an explicit cascade or restrict.
            modelBuilder.Entity("SolveLin.Core.Entities.Dienst", b =>
                {
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Gebruiker")
                        .WithMany()
                        .HasForeignKey("GebruikerId");

                    b.Navigation("Gebruiker");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Notitie", b =>
                {
                    // Notities cascade on both keys. Deleting a Gebruiker deletes the notes they
                    // wrote, and deleting a NotitieCategorie deletes the notes in it.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Auteur")
                        .WithMany()
                        .HasForeignKey("AuteurId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.NotitieCategorie", "Categorie")
                        .WithMany()
                        .HasForeignKey("NotitieCategorieId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Auteur");

                    b.Navigation("Categorie");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Onbeschikbaarheid", b =>
                {
                    // Onbeschikbaarheden also cascade, so deleting a Gebruiker or an
                    // OnbeschikbaarheidType removes every Onbeschikbaarheid that references it.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Gebruiker")
                        .WithMany()
                        .HasForeignKey("GebruikerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.OnbeschikbaarheidType", "Type")
                        .WithMany()
                        .HasForeignKey("OnbeschikbaarheidTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Gebruiker");

                    b.Navigation("Type");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.ToDo", b =>
                {
                    // In this block the migration's change shows: all three keys to Gebruikers use
                    // Restrict, matching the ReferentialAction.Restrict keys Up creates, while the
                    // other entities above still cascade.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "AangemaaktDoor")
                        .WithMany()
                        .HasForeignKey("AangemaaktDoorId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "ToegewezenAan")
                        .WithMany()
                        .HasForeignKey("ToegewezenAanId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "VoltooidDoor")
                        .WithMany()
                        .HasForeignKey("VoltooidDoorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AangemaaktDoor");

                    b.Navigation("ToegewezenAan");

                    b.Navigation("VoltooidDoor");
                });
#pragma warning restore 612, 618
        }
    }
}
