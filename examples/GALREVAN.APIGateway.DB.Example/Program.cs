/*
 * Builds an Npgsql-backed management context, applies migrations, and saves a linked graph of
 * policy, application, APIs, subscriber, token, categories and map rows in one SaveChanges call. A
 * second context on the same options then reads the data back and prints it. Last, one API is
 * updated through the first context and re-read to show its timestamps.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using GALREVAN.APIGateway.Admin.Infrastructure;
using GALREVAN.APIGateway.Admin.Infrastructure.Context.AM;

namespace GALREVAN.APIGateway.DB.Example
{
    // Migrates the database, saves a row in each of the eleven sets, reads them back and prints them.
    public class Program
    {
        public static void Main(string[] args)
        {
            // The connection string comes from the first command-line argument, then the
            // environment variable, then a local default.
            var connection = args.FirstOrDefault()
                ?? Environment.GetEnvironmentVariable("APIGATEWAY_DB_CONNECTION")
                ?? "Host=localhost;Username=postgres;Password=postgres;Database=apigateway";
            // Both contexts share these options, so the reader sees the same database the writer
            // filled.
            var options = new DbContextOptionsBuilder<APIMngDbContext>().UseNpgsql(connection).Options;
            using var db = new APIMngDbContext(options);
            // Pending migrations must be applied before any insert, or the tables may not exist.
            db.Database.Migrate();

            var policy = new AmPolicy { Name = "default-policy", RatelimitEnabled = true, RatelimitLimit = 100 }.InitCreate();
            var app = new AmApplication { Name = "orders", BasePath = "/orders", Policy = policy }.InitCreate();
            var list = new AmApi { Name = "list orders", SEQCODE = "ORD-1", Path = "/", HTTPMethod = "GET", Application = app, Policy = policy }.InitCreate();
            var create = new AmApi { Name = "create order", SEQCODE = "ORD-2", Path = "/", HTTPMethod = "POST", Application = app,
                ApiAdvancedConfig = "{\"Timeout\":3000}" }.InitCreate();
            var subscriber = new AmSubscriber { Name = "shop", Email = "shop@example.com" }.InitCreate();
            var token = new AmToken { Name = "shop token", Token = "t0k3n", SecretKey = "s3cr3t",
                IssuedDate = DateTimeOffset.Now, ExpriedDate = DateTimeOffset.Now.AddDays(5) }.InitCreate();
            var parent = new AmCategory { Name = "sales" }.InitCreate();
            var child = new AmCategory { Name = "orders", Parent = parent, Level = 2 }.InitCreate();
            db.AddRange(policy, app, list, create, subscriber, token, parent, child);
            // These rows copy the Id values as they stand before SaveChanges, so they depend on
            // those Ids being set by this point.
            db.AddRange(
                new AmSubscriberMapApplication { ApplicationId = app.Id, SubscriberId = subscriber.Id, TokenId = token.Id }.InitCreate(),
                new AmSubscriberMapApi { ApiId = list.Id, SubscriberId = subscriber.Id, TokenId = token.Id }.InitCreate(),
                new AmCategoryMapApplication { ApplicationId = app.Id, CategoryId = child.Id }.InitCreate(),
                new AmGlobalConfig { BaseUrl = "https://gateway.local", RequestIdKey = "X-Request-Id" }.InitCreate(),
                new AmSubscriberCollection { appname = "shop", domains = "shop.local", seq_codes = "ORD-1;ORD-2" }.InitCreate());
            db.SaveChanges();

            // A fresh context makes the queries hit the database instead of returning instances
            // that db already tracks.
            using var read = new APIMngDbContext(options);
            // The create API has no policy, so its Policy is null and prints as "(none)". Ordering
            // by SEQCODE lists ORD-1 before ORD-2.
            foreach (var api in read.AmApi.Include(a => a.Application).Include(a => a.Policy).Where(a => a.ApplicationId == app.Id).OrderBy(a => a.SEQCODE))
                Console.WriteLine($"API {api.SEQCODE} {api.HTTPMethod} {api.Name}: application {api.Application.Name}, policy {api.Policy?.Name ?? "(none)"}, advanced config {api.ApiAdvancedConfig ?? "(none)"}");
            Console.WriteLine($"application {app.Name}: state {read.AmApplication.Single(a => a.Id == app.Id).State}");
            // Without the Include, Parent would not be loaded and reading Parent.Name would throw.
            Console.WriteLine($"category {child.Name}: parent {read.AmCategory.Include(c => c.Parent).Single(c => c.Id == child.Id).Parent.Name}");
            var savedToken = read.AmToken.Single(t => t.Id == token.Id);
            Console.WriteLine($"token {savedToken.Name}: duration {savedToken.Duration}, enabled {savedToken.Enabled}");
            // These counts cover whole tables, so rows from earlier runs against the same database
            // are included.
            Console.WriteLine($"rows: am_Api {read.AmApi.Count()}, am_Application {read.AmApplication.Count()}, am_Policy {read.AmPolicy.Count()}, " +
                $"am_Subscriber {read.AmSubscriber.Count()}, am_Token {read.AmToken.Count()}, am_SubscriberMapApplication {read.AmSubscriberMapApplication.Count()}, " +
                $"am_SubscriberMapApi {read.AmSubscriberMapApi.Count()}, am_Category {read.AmCategory.Count()}, am_CategoryMapApplication {read.AmCategoryMapApplication.Count()}, " +
                $"am_GlobalConfig {read.AmGlobalConfig.Count()}, am_SubscriberCollection {read.AmSubscriberCollection.Count()}");

            // list is still tracked by db, so this SaveChanges writes whatever InitUpdate changed.
            list.InitUpdate();
            db.SaveChanges();
            // AsNoTracking is needed because read already tracks this row from the earlier query,
            // and a tracked query would hand back that stale instance.
            var updated = read.AmApi.AsNoTracking().Single(a => a.Id == list.Id);
            Console.WriteLine($"API {updated.SEQCODE} updated: created {updated.CreatedOnDate:O}, last modified {updated.LastModifiedOnDate:O}");
        }
    }
}
