using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolveLin.Data.Migrations
{
    /// <inheritdoc />
    public partial class RelocateOnbeschikbaarheidDeelnemersTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
