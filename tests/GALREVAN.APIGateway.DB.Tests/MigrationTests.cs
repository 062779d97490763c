/*
 * Checks that the migrations build exactly eleven am_ tables on an empty database and that
 * reverting them all removes every one, reading table names straight from PostgreSQL's
 * information_schema.
 */
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Xunit;

namespace GALREVAN.APIGateway.DB.Tests
{
    public class MigrationTests
    {
        [Fact]
        public void InitPostgreBuildsTheElevenTablesAndTakesThemDown()
        {
            using var context = TestDb.NewContext();
            context.Database.EnsureDeleted();
            context.Database.Migrate();
            Assert.Equal(new[] { "am_Api", "am_Application", "am_Category", "am_CategoryMapApplication",
                "am_GlobalConfig", "am_Policy", "am_Subscriber", "am_SubscriberCollection",
                "am_SubscriberMapApi", "am_SubscriberMapApplication", "am_Token" }, AmTables(context));

            // Target "0" reverts every applied migration; later tests recover because
            // TestDb.Migrated migrates again on each call.
            context.GetService<IMigrator>().Migrate("0");
            Assert.Empty(AmTables(context));
        }

        private static string[] AmTables(DbContext context)
        {
            var connection = context.Database.GetDbConnection();
            connection.Open();
            using var command = connection.CreateCommand();
            // The doubled backslash reaches SQL as am\_%, which makes the underscore literal;
            // COLLATE "C" sorts by byte, so the result matches the fixed order of the expected
            // array.
            command.CommandText = "SELECT table_name FROM information_schema.tables " +
                "WHERE table_schema = 'public' AND table_name LIKE 'am\\_%' ORDER BY table_name COLLATE \"C\"";
            using var reader = command.ExecuteReader();
            var tables = new List<string>();
            while (reader.Read()) tables.Add(reader.GetString(0));
            connection.Close();
            return tables.ToArray();
        }
    }
}
