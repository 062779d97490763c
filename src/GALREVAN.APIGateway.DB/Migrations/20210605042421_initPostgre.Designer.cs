using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using GALREVAN.APIGateway.Admin.Infrastructure;

namespace GALREVAN.APIGateway.DB.Migrations
{
    [DbContext(typeof(APIMngDbContext))]
    [Migration("20210605042421_initPostgre")]
    public partial class initPostgre : Migration
    {
    }
}
