/*
 * Moves the database schema forward and back with Entity Framework Core: Up trims am_Application,
 * renames one of its columns, and adds nullable text columns to am_Token and am_Api, while Down
 * reverses each step in the opposite order. The partial class pairs with the BuildTargetModel
 * snapshot above, which describes the schema that exists after Up has run. Data in the dropped
 * columns is not moved anywhere, so running Down brings those columns back but not their values.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace GALREVAN.APIGateway.DB.Migrations
{
    public partial class refactorDB : Migration
    {
        /// <summary>
        /// Applies the forward change. The eight drops that open it discard those columns' data
        /// permanently, so any values still needed from them must be copied out before this runs.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CAPTRIENKHAI",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "LINHVUCID",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "MADVHC",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "MAHUYEN",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "MALINHVUC",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "MAMAUDICHVU",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "MANHOMDULIEU",
                table: "am_Application");

            migrationBuilder.DropColumn(
                name: "NHOMDULIEUID",
                table: "am_Application");

            // Renaming instead of dropping keeps each row's MATINH value, which is then read as
            // MetadataContent; RenameColumn changes only the name, not the column's type.
            migrationBuilder.RenameColumn(
                name: "MATINH",
                table: "am_Application",
                newName: "MetadataContent");

            // Nullable, so existing am_Token rows simply get null in each of the four new columns
            // and no default value is needed.
            migrationBuilder.AddColumn<string>(
                name: "AllowedHost",
                table: "am_Token",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "AllowedIp",
                table: "am_Token",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "BlockedHost",
                table: "am_Token",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "BlockedIp",
                table: "am_Token",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MetadataContent",
                table: "am_Api",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <summary>
        /// Undoes Up in reverse order: the columns Up added are dropped first, then the rename is
        /// reverted, and then the dropped columns are recreated empty.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "AllowedHost",
                table: "am_Token");

            migrationBuilder.DropColumn(
                name: "AllowedIp",
                table: "am_Token");

            migrationBuilder.DropColumn(
                name: "BlockedHost",
                table: "am_Token");

            migrationBuilder.DropColumn(
                name: "BlockedIp",
                table: "am_Token");

            migrationBuilder.DropColumn(
                name: "MetadataContent",
                table: "am_Api");

            // Only the am_Application column is renamed back; the am_Api MetadataContent column is
            // in a different table and was already dropped above.
            migrationBuilder.RenameColumn(
                name: "MetadataContent",
                table: "am_Application",
                newName: "MATINH");

            // A non-nullable column added to a table that may already hold rows needs a default,
            // so every existing row gets 0 here rather than its earlier value.
            migrationBuilder.AddColumn<int>(
                name: "CAPTRIENKHAI",
                table: "am_Application",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "LINHVUCID",
                table: "am_Application",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Restored text columns are nullable, so existing rows hold null in MADVHC and in the
            // other string columns re-added below.
            migrationBuilder.AddColumn<string>(
                name: "MADVHC",
                table: "am_Application",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MAHUYEN",
                table: "am_Application",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MALINHVUC",
                table: "am_Application",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "MAMAUDICHVU",
                table: "am_Application",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "MANHOMDULIEU",
                table: "am_Application",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "NHOMDULIEUID",
                table: "am_Application",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }
    }
}
