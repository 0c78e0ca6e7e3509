/*
 * Seeds the Gasten table with three guest rows in Up and removes those same rows by primary key in
 * Down. It relies on the Gasten table created by InitialCreate already existing, so it only works
 * after that migration has been applied.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolveLin.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddGuestSeedData : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The GastId values 1 to 3 are given explicitly rather than left to autoincrement, so
            // Down can find the rows again. Geboortedatum and Opmerkingen may be null because
            // those columns are nullable.
            migrationBuilder.InsertData(
                table: "Gasten",
                columns: new[] { "GastId", "Familienaam", "Geboortedatum", "LaatstGewijzigdOp", "Opmerkingen", "Status", "Voornaam", "Weergavenaam" },
                values: new object[,]
                {
                    { 1, "Janssens", new DateOnly(2005, 1, 7), new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc), null, 0, "Emma", "Emma" },
                    { 2, "Peeters", null, new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc), null, 0, "Noah", "Noah" },
                    { 3, "Claes", null, new DateTime(2024, 5, 21, 10, 0, 0, 0, DateTimeKind.Utc), null, 1, "Sofie", "Sofie" }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each DeleteData matches one seeded GastId, so Down leaves any other guest rows in
            // place.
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
        }
    }
}
