/*
 * Creates the Gasten table, which has an autoincrementing integer key, on SQLite in Up, and drops
 * it again in Down. Every column is either INTEGER or TEXT.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolveLin.Data.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Voornaam, Familienaam, Weergavenaam, Status and LaatstGewijzigdOp are required,
            // while Geboortedatum and Opmerkingen allow null. DateOnly and DateTime values are
            // stored as TEXT because SQLite has no separate date type.
            migrationBuilder.CreateTable(
                name: "Gasten",
                columns: table => new
                {
                    GastId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Voornaam = table.Column<string>(type: "TEXT", nullable: false),
                    Familienaam = table.Column<string>(type: "TEXT", nullable: false),
                    Weergavenaam = table.Column<string>(type: "TEXT", nullable: false),
                    Geboortedatum = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    Opmerkingen = table.Column<string>(type: "TEXT", nullable: true),
                    LaatstGewijzigdOp = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // GastId is the only key column, and the Sqlite:Autoincrement annotation above
                    // makes SQLite generate it when an insert leaves it out.
                    table.PrimaryKey("PK_Gasten", x => x.GastId);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards all of its rows, including any seeded guests.
            migrationBuilder.DropTable(
                name: "Gasten");
        }
    }
}
