/*
 * Removes three nullable user columns, GebruikerId, GebruikerId1 and GebruikerId2, from the to-do
 * table together with their indexes and foreign keys to Gebruikers, and Down puts them back. Up
 * removes every foreign key, then every index, then the columns, so nothing still refers to a
 * column when it goes. Any values held in those columns are discarded by Up and are not recovered
 * by Down.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolveLin.Data.Migrations
{
    /// <inheritdoc />
    public partial class LinkGebruikerToDoCollections : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Foreign keys go first because a column still named by a constraint cannot be
            // dropped. On SQLite, EF Core carries out these constraint and column removals by
            // rebuilding the table.
            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId",
                table: "ToDos");

            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId1",
                table: "ToDos");

            migrationBuilder.DropForeignKey(
                name: "FK_ToDos_Gebruikers_GebruikerId2",
                table: "ToDos");

            migrationBuilder.DropIndex(
                name: "IX_ToDos_GebruikerId",
                table: "ToDos");

            migrationBuilder.DropIndex(
                name: "IX_ToDos_GebruikerId1",
                table: "ToDos");

            migrationBuilder.DropIndex(
                name: "IX_ToDos_GebruikerId2",
                table: "ToDos");

            // Columns go last, once no index or foreign key mentions them.
            migrationBuilder.DropColumn(
                name: "GebruikerId",
                table: "ToDos");

            migrationBuilder.DropColumn(
                name: "GebruikerId1",
                table: "ToDos");

            migrationBuilder.DropColumn(
                name: "GebruikerId2",
                table: "ToDos");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down runs in the reverse order: columns, then their indexes, then the foreign keys.
            // Every column is nullable, so existing to-dos get null and the restore does not fail
            // on rows already present.
            migrationBuilder.AddColumn<int>(
                name: "GebruikerId",
                table: "ToDos",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "GebruikerId1",
                table: "ToDos",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "GebruikerId2",
                table: "ToDos",
                type: "INTEGER",
                nullable: true);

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

            // These keys have no onDelete, so they get no ON DELETE clause, and deleting a user
            // referenced by one of these columns is not cascaded to the to-do.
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
    }
}
