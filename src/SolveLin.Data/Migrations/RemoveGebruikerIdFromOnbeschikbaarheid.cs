/*
 * Up detaches Onbeschikbaarheden rows from a single Gebruikers row by removing the GebruikerId
 * foreign key, its index and the column, and Down adds the three back in reverse order. Values in
 * that column are lost on Up, and after Down the column exists again with null in every row.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolveLin.Data.Migrations
{
    /// <inheritdoc />
    public partial class RemoveGebruikerIdFromOnbeschikbaarheid : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint refers to the column, so it is removed before the index and the
            // column.
            migrationBuilder.DropForeignKey(
                name: "FK_Onbeschikbaarheden_Gebruikers_GebruikerId",
                table: "Onbeschikbaarheden");

            migrationBuilder.DropIndex(
                name: "IX_Onbeschikbaarheden_GebruikerId",
                table: "Onbeschikbaarheden");

            // The column goes last, once nothing refers to it.
            migrationBuilder.DropColumn(
                name: "GebruikerId",
                table: "Onbeschikbaarheden");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows can take the new column without a value.
            migrationBuilder.AddColumn<int>(
                name: "GebruikerId",
                table: "Onbeschikbaarheden",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Onbeschikbaarheden_GebruikerId",
                table: "Onbeschikbaarheden",
                column: "GebruikerId");

            // NoAction means deleting a Gebruikers row still referenced here is not cascaded to
            // these rows.
            migrationBuilder.AddForeignKey(
                name: "FK_Onbeschikbaarheden_Gebruikers_GebruikerId",
                table: "Onbeschikbaarheden",
                column: "GebruikerId",
                principalTable: "Gebruikers",
                principalColumn: "GebruikerId",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
