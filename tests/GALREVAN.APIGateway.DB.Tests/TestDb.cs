using System;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using GALREVAN.APIGateway.Admin.Infrastructure;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GALREVAN.APIGateway.DB.Tests
{
    // The tests' own database on the server that APIGATEWAY_DB_CONNECTION names.
    public static class TestDb
    {
        public static APIMngDbContext NewContext()
        {
            var connection = new NpgsqlConnectionStringBuilder(
                Environment.GetEnvironmentVariable("APIGATEWAY_DB_CONNECTION")
                ?? "Host=localhost;Username=postgres;Password=postgres")
            { Database = "apigateway_db_tests" };
            return new APIMngDbContext(new DbContextOptionsBuilder<APIMngDbContext>()
                .UseNpgsql(connection.ConnectionString).Options);
        }

        /// <summary>
        /// Set once per process; later calls migrate without dropping, so rows from earlier tests
        /// remain.
        /// </summary>
        private static bool dropped;

        // Migrates the database, dropped once a run so that it holds the schema of this build's migrations.
        public static APIMngDbContext Migrated()
        {
            var context = NewContext();
            if (!dropped)
            {
                context.Database.EnsureDeleted();
                dropped = true;
            }
            context.Database.Migrate();
            return context;
        }
    }
}
