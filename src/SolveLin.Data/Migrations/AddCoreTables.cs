/*
 * Builds the first version of the staff and planning schema, and Down removes it again. Up first
 * creates the four tables that reference nothing and then the four that hold foreign keys to them.
 * It then seeds one user, four note categories and four absence types, and finally indexes every
 * foreign key column. Down drops the same eight tables, dependents first and the user table last.
 * The user table is the principal of five of the seven foreign keys, so any change to it or to its
 * key column affects every table created after it.
 */
using System;
using SolveLin.Data.DataAccess;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolveLin.Data.Migrations
{
    /// <summary>
    /// Creates the staff, note, to-do, planning and absence tables as they stood before
    /// AddCompletedByToToDo. It has no target model, so InsertData is given its column types.
    /// </summary>
    [DbContext(typeof(NexusDbContext))]
    [Migration("20251004120000_AddCoreTables")]
    public class AddCoreTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Tables that reference nothing are created first and tables with foreign keys after
            // them, so each referenced table already exists when its dependent is declared. Day
            // remarks have no relations at all. Every key carries the Sqlite:Autoincrement
            // annotation, so SQLite never reuses a freed id and always hands out one above the
            // highest ever used.
            migrationBuilder.CreateTable(
                name: "DagOpmerkingen",
                columns: table => new
                {
                    DagOpmerkingId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Datum = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Opmerking = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // DateOnly here and every DateTime column below are stored as TEXT, because
                    // SQLite has no date type, so comparisons on them run on the stored text.
                    table.PrimaryKey("PK_DagOpmerkingen", x => x.DagOpmerkingId);
                });

            migrationBuilder.CreateTable(
                name: "Gebruikers",
                columns: table => new
                {
                    GebruikerId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Voornaam = table.Column<string>(type: "TEXT", nullable: false),
                    Familienaam = table.Column<string>(type: "TEXT", nullable: false),
                    Email = table.Column<string>(type: "TEXT", nullable: false),
                    PincodeHash = table.Column<string>(type: "TEXT", nullable: false),
                    Rol = table.Column<int>(type: "INTEGER", nullable: false),
                    LaatstGewijzigdOp = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Gebruikers", x => x.GebruikerId);
                });

            // Lookup table of note categories whose rows are seeded further down with the fixed
            // ids 1 to 4.
            migrationBuilder.CreateTable(
                name: "NotitieCategorieen",
                columns: table => new
                {
                    NotitieCategorieId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Naam = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_NotitieCategorieen", x => x.NotitieCategorieId);
                });

            // Lookup table of absence types, also seeded below with the fixed ids 1 to 4.
            migrationBuilder.CreateTable(
                name: "OnbeschikbaarheidTypes",
                columns: table => new
                {
                    OnbeschikbaarheidTypeId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Naam = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OnbeschikbaarheidTypes", x => x.OnbeschikbaarheidTypeId);
                });

            // GebruikerId is nullable here, so a shift can exist without any user attached.
            migrationBuilder.CreateTable(
                name: "Diensten",
                columns: table => new
                {
                    DienstId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    GebruikerId = table.Column<int>(type: "INTEGER", nullable: true),
                    StartTijd = table.Column<DateTime>(type: "TEXT", nullable: false),
                    EindTijd = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Opmerkingen = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Diensten", x => x.DienstId);
                    // No onDelete is given, so this key gets no ON DELETE clause and deleting a
                    // user does not cascade to shifts. With foreign key enforcement on, a user
                    // still referenced by a shift cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Diensten_Gebruikers_GebruikerId",
                        column: x => x.GebruikerId,
                        principalTable: "Gebruikers",
                        principalColumn: "GebruikerId");
                });

            // Both user columns are required, so every to-do must point at an existing creator and
            // an existing assignee.
            migrationBuilder.CreateTable(
                name: "ToDos",
                columns: table => new
                {
                    ToDoId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Taakomschrijving = table.Column<string>(type: "TEXT", nullable: false),
                    AangemaaktDoorId = table.Column<int>(type: "INTEGER", nullable: false),
                    ToegewezenAanId = table.Column<int>(type: "INTEGER", nullable: false),
                    Deadline = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    AanmaakDatum = table.Column<DateTime>(type: "TEXT", nullable: false),
                    LaatstGewijzigdOp = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ToDos", x => x.ToDoId);
                    // Both keys to Gebruikers cascade, so deleting a user removes every to-do they
                    // created and every to-do assigned to them. For example, if user 2 creates a
                    // task for user 3, deleting user 3 also deletes that task from user 2's list.
                    table.ForeignKey(
                        name: "FK_ToDos_Gebruikers_AangemaaktDoorId",
                        column: x => x.AangemaaktDoorId,
                        principalTable: "Gebruikers",
                        principalColumn: "GebruikerId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ToDos_Gebruikers_ToegewezenAanId",
                        column: x => x.ToegewezenAanId,
                        principalTable: "Gebruikers",
                        principalColumn: "GebruikerId",
                        onDelete: ReferentialAction.Cascade);
                });

            // IsConcept is a bool stored as INTEGER 0 or 1. Titel and PublicatieDatum are the only
            // nullable columns.
            migrationBuilder.CreateTable(
                name: "Notities",
                columns: table => new
                {
                    NotitieId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AuteurId = table.Column<int>(type: "INTEGER", nullable: false),
                    Titel = table.Column<string>(type: "TEXT", nullable: true),
                    Inhoud = table.Column<string>(type: "TEXT", nullable: false),
                    NotitieCategorieId = table.Column<int>(type: "INTEGER", nullable: false),
                    Zichtbaarheid = table.Column<int>(type: "INTEGER", nullable: false),
                    IsConcept = table.Column<bool>(type: "INTEGER", nullable: false),
                    AanmaakDatum = table.Column<DateTime>(type: "TEXT", nullable: false),
                    PublicatieDatum = table.Column<DateTime>(type: "TEXT", nullable: true),
                    LaatstGewijzigdOp = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Notities", x => x.NotitieId);
                    // Deleting a user cascades to every note they wrote.
                    table.ForeignKey(
                        name: "FK_Notities_Gebruikers_AuteurId",
                        column: x => x.AuteurId,
                        principalTable: "Gebruikers",
                        principalColumn: "GebruikerId",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a category also deletes every note filed under it, so removing one
                    // of the seeded categories wipes its notes.
                    table.ForeignKey(
                        name: "FK_Notities_NotitieCategorieen_NotitieCategorieId",
                        column: x => x.NotitieCategorieId,
                        principalTable: "NotitieCategorieen",
                        principalColumn: "NotitieCategorieId",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Onbeschikbaarheden",
                columns: table => new
                {
                    OnbeschikbaarheidId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    GebruikerId = table.Column<int>(type: "INTEGER", nullable: false),
                    OnbeschikbaarheidTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    StartDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    EindDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Omschrijving = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Onbeschikbaarheden", x => x.OnbeschikbaarheidId);
                    // Both keys cascade, so deleting a user removes their absences and deleting an
                    // absence type removes every absence of that type.
                    table.ForeignKey(
                        name: "FK_Onbeschikbaarheden_Gebruikers_GebruikerId",
                        column: x => x.GebruikerId,
                        principalTable: "Gebruikers",
                        principalColumn: "GebruikerId",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Onbeschikbaarheden_OnbeschikbaarheidTypes_OnbeschikbaarheidTypeId",
                        column: x => x.OnbeschikbaarheidTypeId,
                        principalTable: "OnbeschikbaarheidTypes",
                        principalColumn: "OnbeschikbaarheidTypeId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Values pair with the columns array by position, not by the table's column order, so
            // reordering one array without the other puts data in the wrong column. The single
            // user row gets the explicit id 1 and Rol 1, and its timestamp is marked as UTC.
            migrationBuilder.InsertData(
                table: "Gebruikers",
                columns: new[] { "GebruikerId", "Email", "Familienaam", "LaatstGewijzigdOp", "PincodeHash", "Rol", "Voornaam" },
                columnTypes: new[] { "INTEGER", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER", "TEXT" },
                values: new object[] { 1, "sam@voorbeeld.example", "Begeleider", new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc), "1234", 1, "Sam" });

            // Each row of the two-dimensional array is one record in the order of the columns
            // array, so this inserts four categories with ids 1 to 4. The CA1814 suppression at
            // the top of the file covers this array form. Because the key is AUTOINCREMENT, the
            // next category the application adds gets id 5.
            migrationBuilder.InsertData(
                table: "NotitieCategorieen",
                columns: new[] { "NotitieCategorieId", "Naam" },
                columnTypes: new[] { "INTEGER", "TEXT" },
                values: new object[,]
                {
                    { 1, "Overdracht" },
                    { 2, "Teamvergadering" },
                    { 3, "Weekmenu" },
                    { 4, "Algemeen" }
                });

            // Same form as the categories: four absence types with ids 1 to 4, and later inserts
            // continue from 5.
            migrationBuilder.InsertData(
                table: "OnbeschikbaarheidTypes",
                columns: new[] { "OnbeschikbaarheidTypeId", "Naam" },
                columnTypes: new[] { "INTEGER", "TEXT" },
                values: new object[,]
                {
                    { 1, "Verlof" },
                    { 2, "Ziek" },
                    { 3, "Extern" },
                    { 4, "Vorming" }
                });

            // One index per foreign key column, seven in all, created after the tables and seed
            // rows. They serve lookups by user, category or type, and the referencing-row checks
            // SQLite makes when a principal row is deleted or a delete cascades.
            migrationBuilder.CreateIndex(
                name: "IX_Diensten_GebruikerId",
                table: "Diensten",
                column: "GebruikerId");

            migrationBuilder.CreateIndex(
                name: "IX_Notities_AuteurId",
                table: "Notities",
                column: "AuteurId");

            migrationBuilder.CreateIndex(
                name: "IX_Notities_NotitieCategorieId",
                table: "Notities",
                column: "NotitieCategorieId");

            migrationBuilder.CreateIndex(
                name: "IX_Onbeschikbaarheden_GebruikerId",
                table: "Onbeschikbaarheden",
                column: "GebruikerId");

            migrationBuilder.CreateIndex(
                name: "IX_Onbeschikbaarheden_OnbeschikbaarheidTypeId",
                table: "Onbeschikbaarheden",
                column: "OnbeschikbaarheidTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_ToDos_AangemaaktDoorId",
                table: "ToDos",
                column: "AangemaaktDoorId");

            migrationBuilder.CreateIndex(
                name: "IX_ToDos_ToegewezenAanId",
                table: "ToDos",
                column: "ToegewezenAanId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops run in reverse dependency order: day remarks reference nothing, the four
            // tables with foreign keys go next and the principals go last, so no table is dropped
            // while another still references it. Dropping a table also drops its indexes and seed
            // rows, so Down needs no DropIndex or DeleteData calls.
            migrationBuilder.DropTable(name: "DagOpmerkingen");
            migrationBuilder.DropTable(name: "Diensten");
            migrationBuilder.DropTable(name: "Notities");
            migrationBuilder.DropTable(name: "Onbeschikbaarheden");
            migrationBuilder.DropTable(name: "ToDos");
            migrationBuilder.DropTable(name: "NotitieCategorieen");
            migrationBuilder.DropTable(name: "OnbeschikbaarheidTypes");
            // The user table goes last because shifts, to-dos, notes and absences all referenced
            // it.
            migrationBuilder.DropTable(name: "Gebruikers");
        }
    }
}
