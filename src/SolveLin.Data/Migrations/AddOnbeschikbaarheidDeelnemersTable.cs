/*
 * Changes the schema in three ways: it makes the user reference of an unavailability optional,
 * adds a link table that ties many users to many unavailabilities, and adds three nullable,
 * indexed user-reference columns to the to-do table. It also removes three seeded guest rows. Down
 * undoes these steps in reverse dependency order, restoring the guest rows and the required,
 * cascading user reference. BuildTargetModel describes the whole model as it stands after Up, and
 * the migration tooling diffs the next model against it. The methods share no state and only
 * record operations or metadata on the builder they receive.
 */
using System;
using SolveLin.Data.DataAccess;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolveLin.Data.Migrations
{
    /// <summary>
    /// The attributes bind this migration to its context type and give it the id under which it is
    /// ordered among migrations and recorded once applied.
    /// </summary>
    [DbContext(typeof(NexusDbContext))]
    [Migration("20251005094456_AddOnbeschikbaarheidDeelnemersTable")]
    public class AddOnbeschikbaarheidDeelnemersTable : Migration
    {
        /// <summary>
        /// Operations run in the listed order. The foreign key on Onbeschikbaarheden is dropped
        /// first and only added back near the end, so its column can be altered while no constraint
        /// covers it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropped so the AlterColumn below can change the column, and re-created further down
            // without a cascade rule.
            migrationBuilder.DropForeignKey(
                name: "FK_Onbeschikbaarheden_Gebruikers_GebruikerId",
                table: "Onbeschikbaarheden");

            // Removes the guest rows with primary key 1, 2 and 3 one at a time. The snapshot below
            // has no seed data for Gast, and Down inserts these same three rows again.
            migrationBuilder.DeleteData(
                table: "Gasten",
                keyColumn: "GastId",
                keyValue: 1);

            migrationBuilder.DeleteData(
                table: "Gasten",
                keyColumn: "GastId",
                keyValue: 2);

            migrationBuilder.DeleteData(
                table: "Gasten",
                keyColumn: "GastId",
                keyValue: 3);

            // Nullable, so existing to-do rows need no value and keep NULL. In the snapshot this
            // column backs the AangemaakteToDos collection on Gebruiker.
            migrationBuilder.AddColumn<int>(
                name: "GebruikerId",
                table: "ToDos",
                type: "INTEGER",
                nullable: true);

            // In the snapshot this column backs the ToegewezenToDos collection on Gebruiker.
            migrationBuilder.AddColumn<int>(
                name: "GebruikerId1",
                table: "ToDos",
                type: "INTEGER",
                nullable: true);

            // In the snapshot this column backs the VoltooideToDos collection on Gebruiker.
            migrationBuilder.AddColumn<int>(
                name: "GebruikerId2",
                table: "ToDos",
                type: "INTEGER",
                nullable: true);

            // Relaxes the column from required to nullable, so an unavailability can be stored
            // without a direct user. Existing values stay as they are, and participants can also
            // be recorded through the link table created next.
            migrationBuilder.AlterColumn<int>(
                name: "GebruikerId",
                table: "Onbeschikbaarheden",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // Holds one row per (user, unavailability) pair, and neither column accepts NULL.
            migrationBuilder.CreateTable(
                name: "OnbeschikbaarheidDeelnemers",
                columns: table => new
                {
                    GebruikersGebruikerId = table.Column<int>(type: "INTEGER", nullable: false),
                    OnbeschikbaarhedenOnbeschikbaarheidId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key makes each pair unique, so linking the same user to the
                    // same unavailability twice fails. Because the user id leads the key, the key
                    // also serves lookups by user.
                    table.PrimaryKey("PK_OnbeschikbaarheidDeelnemers", x => new { x.GebruikersGebruikerId, x.OnbeschikbaarhedenOnbeschikbaarheidId });
                    // Deleting a user removes only that user's link rows. The unavailabilities
                    // themselves stay.
                    table.ForeignKey(
                        name: "FK_OnbeschikbaarheidDeelnemers_Gebruikers_GebruikersGebruikerId",
                        column: x => x.GebruikersGebruikerId,
                        principalTable: "Gebruikers",
                        principalColumn: "GebruikerId",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an unavailability removes all its participant links.
                    table.ForeignKey(
                        name: "FK_OnbeschikbaarheidDeelnemers_Onbeschikbaarheden_OnbeschikbaarhedenOnbeschikbaarheidId",
                        column: x => x.OnbeschikbaarhedenOnbeschikbaarheidId,
                        principalTable: "Onbeschikbaarheden",
                        principalColumn: "OnbeschikbaarheidId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each new to-do column gets its own index, which backs the foreign key added on it
            // below.
            migrationBuilder.CreateIndex(
                name: "IX_ToDos_GebruikerId",
                table: "ToDos",
                column: "GebruikerId");

            migrationBuilder.CreateIndex(
                name: "IX_ToDos_GebruikerId1",
                table: "ToDos",
                column: "GebruikerId1");

            migrationBuilder.CreateIndex(
                name: "IX_ToDos_GebruikerId2",
                table: "ToDos",
                column: "GebruikerId2");

            // Only the second key column needs a separate index, because lookups on the first
            // column are already covered by the primary key.
            migrationBuilder.CreateIndex(
                name: "IX_OnbeschikbaarheidDeelnemers_OnbeschikbaarhedenOnbeschikbaarheidId",
                table: "OnbeschikbaarheidDeelnemers",
                column: "OnbeschikbaarhedenOnbeschikbaarheidId");

            // No onDelete is given, so the action is ReferentialAction.NoAction. Deleting a user
            // no longer removes that user's unavailabilities through the database; Down puts the
            // cascading form back.
            migrationBuilder.AddForeignKey(
                name: "FK_Onbeschikbaarheden_Gebruikers_GebruikerId",
                table: "Onbeschikbaarheden",
                column: "GebruikerId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId");

            // The three to-do foreign keys also use NoAction. Because the columns are nullable, a
            // to-do row may leave any of them NULL.
            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId",
                table: "ToDos",
                column: "GebruikerId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId");

            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId1",
                table: "ToDos",
                column: "GebruikerId1",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId");

            migrationBuilder.AddForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId2",
                table: "ToDos",
                column: "GebruikerId2",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId");
        }

        /// <summary>
        /// Undoes Up in reverse dependency order: constraints first, then the link table, then each
        /// index before the column it covers, and finally the restored data and the cascading key.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removing the non-cascading key here lets the column be made required again, and the
            // key is re-added with Cascade at the end.
            migrationBuilder.DropForeignKey(
                name: "FK_Onbeschikbaarheden_Gebruikers_GebruikerId",
                table: "Onbeschikbaarheden");

            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId",
                table: "ToDos");

            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId1",
                table: "ToDos");

            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId2",
                table: "ToDos");

            // Dropping the link table discards every participant link. Nothing copies those links
            // back into the single GebruikerId column.
            migrationBuilder.DropTable(
                name: "OnbeschikbaarheidDeelnemers");

            migrationBuilder.DropIndex(
                name: "IX_ToDos_GebruikerId",
                table: "ToDos");

            migrationBuilder.DropIndex(
                name: "IX_ToDos_GebruikerId1",
                table: "ToDos");

            migrationBuilder.DropIndex(
                name: "IX_ToDos_GebruikerId2",
                table: "ToDos");

            // These columns can only go after their foreign keys and indexes are gone, and any
            // values stored in them are lost.
            migrationBuilder.DropColumn(
                name: "GebruikerId",
                table: "ToDos");

            migrationBuilder.DropColumn(
                name: "GebruikerId1",
                table: "ToDos");

            migrationBuilder.DropColumn(
                name: "GebruikerId2",
                table: "ToDos");

            // Makes the column required again, with 0 as its column default, before the cascading
            // foreign key is restored on it.
            migrationBuilder.AlterColumn<int>(
                name: "GebruikerId",
                table: "Onbeschikbaarheden",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldNullable: true);

            // Re-inserts the three guest rows deleted by Up under the same keys. Each row of the
            // two-dimensional array follows the column order given above. The null entries fill
            // the optional birth date and remarks, and the status values are 0, 0 and 1.
            migrationBuilder.InsertData(
                table: "Gasten",
                columns: new[] { "GastId", "Familienaam", "Geboortedatum", "LaatstGewijzigdOp", "Opmerkingen", "Status", "Voornaam", "Weergavenaam" },
                values: new object[,]
                {
                    { 1, "Janssens", new DateOnly(2005, 1, 7), new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc), null, 0, "Sofie", "Sofie" },
                    { 2, "Maes", null, new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc), null, 0, "Pieter", "Pieter" },
                    { 3, "Claes", null, new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc), null, 1, "Eva", "Eva" }
                });

            // Restores cascade deletes: removing a user again removes that user's
            // unavailabilities.
            migrationBuilder.AddForeignKey(
                name: "FK_Onbeschikbaarheden_Gebruikers_GebruikerId",
                table: "Onbeschikbaarheden",
                column: "GebruikerId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Builds the model as it is after Up, using entity names as strings so it does not depend
        /// on the current entity classes. It must stay in step with Up, because the next generated
        /// migration is computed from the difference against this model.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.9");

            // The link entity has no class of its own. It is a named entity with two int
            // properties that form its composite key.
            modelBuilder.Entity("GebruikerOnbeschikbaarheid", b =>
                {
                    b.Property<int>("GebruikersGebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OnbeschikbaarhedenOnbeschikbaarheidId")
                        .HasColumnType("INTEGER");

                    b.HasKey("GebruikersGebruikerId", "OnbeschikbaarhedenOnbeschikbaarheidId");

                    b.HasIndex("OnbeschikbaarhedenOnbeschikbaarheidId");

                    // Passing a null schema maps the table to the default schema.
                    b.ToTable("OnbeschikbaarheidDeelnemers", (string)null);
                });

            modelBuilder.Entity("SolveLin.Core.Entities.DagOpmerking", b =>
                {
                    // ValueGeneratedOnAdd leaves the key to be assigned by the database when a row
                    // is inserted. The same pattern recurs for every entity with a single int key
                    // below.
                    b.Property<int>("DagOpmerkingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // DateOnly and DateTime values are stored in TEXT columns throughout this
                    // model.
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

                    // Nullable and indexed, so a shift can exist without a user.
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

            // No HasData is declared here, which matches the guest deletes in Up. A later diff
            // will therefore not insert those rows again.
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

            // The one seeded user row, with key 1, is part of the model. Later diffs emit data
            // operations for it only if its values here change.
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

            // A note needs both an author and a category, and both foreign keys are indexed.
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

                    // The bool is stored in an INTEGER column.
                    b.Property<bool>("IsConcept")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<int>("NotitieCategorieId")
                        .HasColumnType("INTEGER");

                    // Nullable, so a note can have no publication time.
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

                    // Four fixed categories with keys 1 to 4 are seeded. Notes may refer to them
                    // through NotitieCategorieId.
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

                    // Nullable here, matching the AlterColumn in Up.
                    b.Property<int?>("GebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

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

                    // Four fixed unavailability types with keys 1 to 4 are seeded. An
                    // unavailability must refer to a type through its required
                    // OnbeschikbaarheidTypeId.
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

            // A to-do carries six user references, and all six are indexed: AangemaaktDoorId is
            // required, ToegewezenAanId and VoltooidDoorId are optional, and the three nullable
            // GebruikerId columns were added in Up.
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

                    b.Property<int?>("GebruikerId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("GebruikerId1")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("GebruikerId2")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("LaatstGewijzigdOp")
                        .HasColumnType("TEXT");

                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Taakomschrijving")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int?>("ToegewezenAanId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("VoltooidDoorId")
                        .HasColumnType("INTEGER");

                    // Nullable, so a to-do that is not completed has no completion time.
                    b.Property<DateTime?>("VoltooidOp")
                        .HasColumnType("TEXT");

                    b.HasKey("ToDoId");

                    b.HasIndex("AangemaaktDoorId");

                    b.HasIndex("GebruikerId");

                    b.HasIndex("GebruikerId1");

                    b.HasIndex("GebruikerId2");

                    b.HasIndex("ToegewezenAanId");

                    b.HasIndex("VoltooidDoorId");

                    b.ToTable("ToDos");
                });

            // Relationships are declared after all entities because each one refers to other
            // entities by name.
            modelBuilder.Entity("GebruikerOnbeschikbaarheid", b =>
                {
                    // A null navigation is used because the link entity has no class. The
                    // required, cascading settings match the two constraints created in Up.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany()
                        .HasForeignKey("GebruikersGebruikerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("SolveLin.Core.Entities.Onbeschikbaarheid", null)
                        .WithMany()
                        .HasForeignKey("OnbeschikbaarhedenOnbeschikbaarheidId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Dienst", b =>
                {
                    // An optional relationship with no delete behaviour given. GebruikerId may be
                    // NULL, and deleting a user does not remove that user's shifts by cascade.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Gebruiker")
                        .WithMany("Diensten")
                        .HasForeignKey("GebruikerId");

                    b.Navigation("Gebruiker");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.Notitie", b =>
                {
                    // Required and cascading, so deleting a user deletes that user's notes, and
                    // deleting a category deletes its notes.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Auteur")
                        .WithMany("Notities")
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
                    // An optional relationship with no inverse collection on Gebruiker and no
                    // delete rule, matching the NoAction key added in Up.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "Gebruiker")
                        .WithMany()
                        .HasForeignKey("GebruikerId");

                    // Required and cascading, so deleting a type deletes every unavailability of
                    // that type.
                    b.HasOne("SolveLin.Core.Entities.OnbeschikbaarheidType", "OnbeschikbaarheidType")
                        .WithMany()
                        .HasForeignKey("OnbeschikbaarheidTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Gebruiker");

                    b.Navigation("OnbeschikbaarheidType");
                });

            modelBuilder.Entity("SolveLin.Core.Entities.ToDo", b =>
                {
                    // Restrict stops a user from being deleted while any to-do still names that
                    // user as its creator.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "AangemaaktDoor")
                        .WithMany()
                        .HasForeignKey("AangemaaktDoorId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The AangemaakteToDos, ToegewezenToDos and VoltooideToDos collections on
                    // Gebruiker are each bound to one of the three GebruikerId columns. They are
                    // not bound to AangemaaktDoorId, ToegewezenAanId or VoltooidDoorId, whose
                    // navigations have no inverse.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany("AangemaakteToDos")
                        .HasForeignKey("GebruikerId");

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany("ToegewezenToDos")
                        .HasForeignKey("GebruikerId1");

                    b.HasOne("SolveLin.Core.Entities.Gebruiker", null)
                        .WithMany("VoltooideToDos")
                        .HasForeignKey("GebruikerId2");

                    // Optional, so a to-do may have no assignee. Restrict blocks deleting a user
                    // who is still assigned to a to-do.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "ToegewezenAan")
                        .WithMany()
                        .HasForeignKey("ToegewezenAanId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Optional, and Restrict likewise blocks deleting a user who is still recorded
                    // as having completed a to-do.
                    b.HasOne("SolveLin.Core.Entities.Gebruiker", "VoltooidDoor")
                        .WithMany()
                        .HasForeignKey("VoltooidDoorId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("AangemaaktDoor");

                    b.Navigation("ToegewezenAan");

                    b.Navigation("VoltooidDoor");
                });

            // These are the inverse collections declared on Gebruiker. Unavailabilities have no
            // collection here, because both their direct reference and the link table were set up
            // with WithMany() and no name.
            modelBuilder.Entity("SolveLin.Core.Entities.Gebruiker", b =>
                {
                    b.Navigation("AangemaakteToDos");

                    b.Navigation("Diensten");

                    b.Navigation("Notities");

                    b.Navigation("ToegewezenToDos");

                    b.Navigation("VoltooideToDos");
                });
#pragma warning restore 612, 618
        }
    }
}
