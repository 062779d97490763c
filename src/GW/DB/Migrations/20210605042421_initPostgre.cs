using Microsoft.EntityFrameworkCore.Migrations;

namespace GALREVAN.APIGateway.DB.Migrations
{
    public partial class initPostgre : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "am_CategoryMapApplication");

            migrationBuilder.DropTable(
                name: "am_GlobalConfig");

            migrationBuilder.DropTable(
                name: "am_SubscriberCollection");

            migrationBuilder.DropTable(
                name: "am_SubscriberMapApi");

            migrationBuilder.DropTable(
                name: "am_SubscriberMapApplication");

            migrationBuilder.DropTable(
                name: "am_Category");

            migrationBuilder.DropTable(
                name: "am_Api");

            migrationBuilder.DropTable(
                name: "am_Subscriber");

            migrationBuilder.DropTable(
                name: "am_Token");

            migrationBuilder.DropTable(
                name: "am_Application");

            migrationBuilder.DropTable(
                name: "am_Policy");
        }
    }
}
