/*
 * Round-trips the admin entities through a PostgreSQL database. Each test builds entities with
 * InitCreate, writes them through Save, and reads them back in a fresh context, so the values
 * checked come from the database rather than from a change tracker. Writes go through
 * TestDb.Migrated, which migrates on every call, so the tables exist whatever order the tests run
 * in; reads use TestDb.NewContext. The assertions cover navigations, defaults, join rows,
 * timestamps and the schema's constraints.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using GALREVAN.APIGateway.Admin.Infrastructure;
using GALREVAN.APIGateway.Admin.Infrastructure.Context.AM;
using Xunit;

namespace GALREVAN.APIGateway.DB.Tests
{
    public class APIMngDbContextTests
    {
        /// <summary>
        /// Builds a minimal application for the tests to attach APIs and maps to; its name "orders"
        /// is what the first test reads back through each API's Application navigation.
        /// </summary>
        private static AmApplication NewApplication(AmPolicy policy = null) =>
            new AmApplication { Name = "orders", BasePath = "/orders", Policy = policy }.InitCreate();

        /// <summary>
        /// seqCode also serves as the name, and the tests sort and look up APIs by it.
        /// </summary>
        private static AmApi NewApi(AmApplication application, string seqCode, AmPolicy policy = null) =>
            new AmApi { Name = seqCode, SEQCODE = seqCode, Path = "/", HTTPMethod = "GET", Application = application, Policy = policy }.InitCreate();

        private static void Save(params object[] entities)
        {
            // Each call uses its own context, which is disposed after the save, so rows written
            // here can only be read back through a later context.
            using var db = TestDb.Migrated();
            db.AddRange(entities);
            db.SaveChanges();
        }

        [Fact]
        public void ApiCatalogueReadsBackWithItsNavigationsStateAndCategories()
        {
            var policy = new AmPolicy { Name = "default-policy" }.InitCreate();
            var application = NewApplication(policy);
            var parent = new AmCategory { Name = "sales" }.InitCreate();
            var child = new AmCategory { Name = "orders", Parent = parent, Level = 2 }.InitCreate();
            Save(policy, application, NewApi(application, "ORD-1", policy), NewApi(application, "ORD-2"), parent, child);
            // The map refers to the application and the child category by Id only, with no
            // navigations, so it is written in a separate save after those rows are stored.
            Save(new AmCategoryMapApplication { ApplicationId = application.Id, CategoryId = child.Id }.InitCreate());

            using var db = TestDb.NewContext();
            var apis = db.AmApi.Include(a => a.Application).Include(a => a.Policy)
                .Where(a => a.ApplicationId == application.Id).OrderBy(a => a.SEQCODE).ToList();
            Assert.Equal(new[] { "ORD-1", "ORD-2" }, apis.Select(a => a.SEQCODE));
            Assert.All(apis, a => Assert.Equal("orders", a.Application.Name));
            Assert.Equal("default-policy", apis[0].Policy.Name);
            // The second API was built without a policy, so its optional Policy navigation loads
            // as null.
            Assert.Null(apis[1].Policy);
            // State is never set above, so DEPLOYED must come from the default that InitCreate,
            // the model or the column supplies.
            Assert.Equal(ApplicationState.DEPLOYED, db.AmApplication.Single(a => a.Id == application.Id).State);
            Assert.Equal("sales", db.AmCategory.Include(c => c.Parent).Single(c => c.Id == child.Id).Parent.Name);
            Assert.Equal(application.Id, db.AmCategoryMapApplication.Single(m => m.CategoryId == child.Id).ApplicationId);
        }

        [Fact]
        public void SubscriptionsReadBackWithTheirTokenDefaultsAndMaps()
        {
            var application = NewApplication();
            var api = NewApi(application, "SUB-1");
            var subscriber = new AmSubscriber { Name = "shop", Email = "shop@example.com" }.InitCreate();
            var token = new AmToken { Name = "shop token", Token = "t0k3n", SecretKey = "s3cr3t",
                IssuedDate = DateTimeOffset.Now, ExpriedDate = DateTimeOffset.Now.AddDays(5) }.InitCreate();
            var collection = new AmSubscriberCollection { appname = "shop", domains = "shop.local", seq_codes = "SUB-1" }.InitCreate();
            Save(application, api, subscriber, token, collection);
            Save(new AmSubscriberMapApplication { ApplicationId = application.Id, SubscriberId = subscriber.Id, TokenId = token.Id }.InitCreate(),
                new AmSubscriberMapApi { ApiId = api.Id, SubscriberId = subscriber.Id, TokenId = token.Id }.InitCreate());

            using var db = TestDb.NewContext();
            var savedToken = db.AmToken.Single(t => t.Id == token.Id);
            // Duration and Enabled are not set when the token is built; these asserts pin the
            // values that the save fills in.
            Assert.Equal(432000, savedToken.Duration);
            Assert.True(savedToken.Enabled);
            var applicationMap = db.AmSubscriberMapApplication.Single(m => m.SubscriberId == subscriber.Id);
            Assert.Equal((application.Id, token.Id), (applicationMap.ApplicationId, applicationMap.TokenId));
            var apiMap = db.AmSubscriberMapApi.Single(m => m.SubscriberId == subscriber.Id);
            Assert.Equal((api.Id, token.Id), (apiMap.ApiId, apiMap.TokenId));
            Assert.Equal("shop.local", db.AmSubscriberCollection.Single(c => c.Id == collection.Id).domains);
        }

        [Fact]
        public void GlobalConfigReadsBack()
        {
            var config = new AmGlobalConfig { BaseUrl = "https://gateway.local", QOSTimeoutValue = 3000, HttpHandlerOptionsUseProxy = true }.InitCreate();
            Save(config);

            using var db = TestDb.NewContext();
            var saved = db.AmGlobalConfig.Single(c => c.Id == config.Id);
            Assert.Equal(("https://gateway.local", 3000, true), (saved.BaseUrl, saved.QOSTimeoutValue, saved.HttpHandlerOptionsUseProxy));
        }

        [Fact]
        public void InitUpdateMovesLastModifiedAndKeepsCreated()
        {
            var policy = new AmPolicy { Name = "timed" }.InitCreate();
            Save(policy);
            using var before = TestDb.NewContext();
            var saved = before.AmPolicy.AsNoTracking().Single(p => p.Id == policy.Id);

            using (var db = TestDb.NewContext())
            {
                // InitUpdate runs on a tracked entity, so the SaveChanges below writes whatever
                // timestamps it changes.
                db.AmPolicy.Single(p => p.Id == policy.Id).InitUpdate();
                db.SaveChanges();
            }

            using var after = TestDb.NewContext();
            var updated = after.AmPolicy.Single(p => p.Id == policy.Id);
            Assert.Equal(saved.CreatedOnDate, updated.CreatedOnDate);
            // The comparison is strictly greater: the update must move LastModifiedOnDate past the
            // value InitCreate stored, while CreatedOnDate stays the same.
            Assert.True(updated.LastModifiedOnDate > saved.LastModifiedOnDate);
        }

        [Fact]
        public void SchemaRefusesAnApplicationWithoutNameAndCascadesItsDeleteToItsApis()
        {
            using (var db = TestDb.Migrated())
            {
                db.Add(new AmApplication { BasePath = "/nameless" }.InitCreate());
                // EF Core does not check required properties before saving, so the nameless row
                // reaches the database, which rejects it, and the error surfaces as
                // DbUpdateException.
                Assert.Throws<DbUpdateException>(() => db.SaveChanges());
            }

            var application = NewApplication();
            Save(application, NewApi(application, "DEL-1"), NewApi(application, "DEL-2"));
            using (var db = TestDb.NewContext())
            {
                // Only the application is loaded and none of its APIs are tracked, so their
                // removal can come only from the database's cascade rule.
                db.Remove(db.AmApplication.Single(a => a.Id == application.Id));
                db.SaveChanges();
            }

            using var read = TestDb.NewContext();
            Assert.False(read.AmApi.Any(a => a.ApplicationId == application.Id));
        }
    }
}
