/*
 * Adds two nullable nvarchar(max) string columns, MAHUYEN and MATINH, to the am_Application table.
 * Down removes both, so rolling back discards whatever values they hold.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace GALREVAN.APIGateway.DB.Migrations
{
    public partial class addTinhHuyen : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing rows get NULL and no default value is
            // needed.
            migrationBuilder.AddColumn<string>(
                name: "MAHUYEN",
                table: "am_Application",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MATINH",
                table: "am_Application",
                type: "nvarchar(max)",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each column dropped here matches one added in Up, so Down undoes Up completely.
            migrationBuilder.DropColumn(
                name: "MAHUYEN",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "MATINH",
                table: "am_Application");
        }
    }
}
