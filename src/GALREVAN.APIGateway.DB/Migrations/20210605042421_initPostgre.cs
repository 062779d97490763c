/*
 * Builds the gateway's initial PostgreSQL management schema and can remove it again. Up creates
 * eleven am_ tables with uuid primary keys, then adds one index for each foreign key column. Down
 * drops the same tables in dependency order. The other declaration of this partial class carries
 * the migration id and binds the migration to APIMngDbContext, which is how the EF Core tooling
 * finds it. Every table has non-null LastModifiedOnDate and CreatedOnDate columns, and no column
 * sets a default, so inserts must supply every non-null value themselves.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace GALREVAN.APIGateway.DB.Migrations
{
    public partial class initPostgre : Migration
    {
        /// <summary>
        /// Each referenced table is created before any table whose foreign key names it: am_Policy
        /// before am_Application, am_Application before am_Api, and am_Api, am_Subscriber and
        /// am_Token before the two subscriber map tables. Putting a dependent first would make its
        /// foreign key constraint fail because the principal table would not exist yet. The indexes
        /// are created last because they depend only on the tables.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Categories form a tree through ParentId, which points back into this same table; a
            // null ParentId marks a root. Level, IdPath and Path are plain stored columns with no
            // database rule tying them to ParentId, so any code that writes a category must keep
            // them consistent itself.
            migrationBuilder.CreateTable(
                name: "am_Category",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    Order = table.Column<int>(type: "integer", nullable: false),
                    ParentId = table.Column<Guid>(type: "uuid", nullable: true),
                    IdPath = table.Column<string>(type: "text", nullable: true),
                    Path = table.Column<string>(type: "text", nullable: true),
                    Level = table.Column<int>(type: "integer", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    // The uuid primary key is also the column that the self-referencing ParentId
                    // constraint below targets.
                    table.PrimaryKey("PK_am_Category", x => x.Id);
                    // With Restrict, a category that still has children cannot be deleted:
                    // removing a parent with two child rows fails until both children are deleted
                    // or given another parent. The constraint only checks that the referenced Id
                    // exists.
                    table.ForeignKey(
                        name: "FK_am_Category_am_Category_ParentId",
                        column: x => x.ParentId,
                        principalTable: "am_Category",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Holds gateway-wide settings as one flat row, with columns grouped by prefix
            // (Ratelimit, QOS, LoadBalancer, HttpHandlerOptions). No constraint limits the table
            // to a single row, and no other table references it. Its numeric and boolean settings
            // are non-null, so each saved row has a concrete value such as 0 or false for them,
            // while the string settings may be null.
            migrationBuilder.CreateTable(
                name: "am_GlobalConfig",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    RequestIdKey = table.Column<string>(type: "text", nullable: true),
                    ServiceDiscoveryProvider = table.Column<string>(type: "text", nullable: true),
                    RatelimitClientIdHeader = table.Column<string>(type: "text", nullable: true),
                    RatelimitQuotaExceededMessage = table.Column<string>(type: "text", nullable: true),
                    RatelimitRateLimitCounterPrefix = table.Column<string>(type: "text", nullable: true),
                    RatelimitDisableRateLimitHeaders = table.Column<bool>(type: "boolean", nullable: false),
                    RatelimitHttpStatusCode = table.Column<int>(type: "integer", nullable: false),
                    QOSExceptionsAllowedBeforeBreaking = table.Column<int>(type: "integer", nullable: false),
                    QOSDurationOfBreak = table.Column<int>(type: "integer", nullable: false),
                    QOSTimeoutValue = table.Column<int>(type: "integer", nullable: false),
                    LoadBalancerType = table.Column<string>(type: "text", nullable: true),
                    LoadBalancerKey = table.Column<string>(type: "text", nullable: true),
                    LoadBalancerExpiry = table.Column<int>(type: "integer", nullable: false),
                    HttpHandlerOptionsAllowAutoRedirect = table.Column<bool>(type: "boolean", nullable: false),
                    HttpHandlerOptionsUseCookieContainer = table.Column<bool>(type: "boolean", nullable: false),
                    HttpHandlerOptionsUseTracing = table.Column<bool>(type: "boolean", nullable: false),
                    HttpHandlerOptionsUseProxy = table.Column<bool>(type: "boolean", nullable: false),
                    HttpHandlerOptionsMaxConnectionsPerServer = table.Column<int>(type: "integer", nullable: false),
                    BaseUrl = table.Column<string>(type: "text", nullable: true),
                    DownstreamScheme = table.Column<string>(type: "text", nullable: true),
                    DownstreamHttpVersion = table.Column<string>(type: "text", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_GlobalConfig", x => x.Id);
                });

            // A reusable bundle of auth, rate-limit, QOS, IP security and cache settings, each
            // group switched by its own non-null Enabled flag. List-like values such as
            // AuthAllowedScopes, RatelimitClientWhitelist and SecurityIPAllowedList are single
            // text columns, so any splitting into items happens outside the database.
            // RatelimitLimit is bigint and RatelimitPeriodTimespan is double precision, unlike the
            // integer QOS columns.
            migrationBuilder.CreateTable(
                name: "am_Policy",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    AuthEnabled = table.Column<bool>(type: "boolean", nullable: false),
                    AuthScheme = table.Column<string>(type: "text", nullable: true),
                    AuthAllowedScopes = table.Column<string>(type: "text", nullable: true),
                    AuthClaimsRequirement = table.Column<string>(type: "text", nullable: true),
                    RatelimitEnabled = table.Column<bool>(type: "boolean", nullable: false),
                    RatelimitClientWhitelist = table.Column<string>(type: "text", nullable: true),
                    RatelimitPeriod = table.Column<string>(type: "text", nullable: true),
                    RatelimitPeriodTimespan = table.Column<double>(type: "double precision", nullable: false),
                    RatelimitLimit = table.Column<long>(type: "bigint", nullable: false),
                    QOSEnabled = table.Column<bool>(type: "boolean", nullable: false),
                    QOSExceptionsAllowedBeforeBreaking = table.Column<int>(type: "integer", nullable: false),
                    QOSDurationOfBreak = table.Column<int>(type: "integer", nullable: false),
                    QOSTimeoutValue = table.Column<int>(type: "integer", nullable: false),
                    SecurityEnabled = table.Column<bool>(type: "boolean", nullable: false),
                    SecurityIPAllowedList = table.Column<string>(type: "text", nullable: true),
                    SecurityIPBlockedList = table.Column<string>(type: "text", nullable: true),
                    CacheEnabled = table.Column<bool>(type: "boolean", nullable: false),
                    CacheTtlSeconds = table.Column<int>(type: "integer", nullable: false),
                    CacheRegion = table.Column<string>(type: "text", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_Policy", x => x.Id);
                });

            // Name and Email are required but have no unique constraint, so two subscribers can
            // share an email. Subscribers are linked to applications and APIs only through the two
            // map tables created below.
            migrationBuilder.CreateTable(
                name: "am_Subscriber",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    Email = table.Column<string>(type: "text", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    AllowedHost = table.Column<string>(type: "text", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_Subscriber", x => x.Id);
                });

            // No foreign key points to or from this table. Its all-lower-case column names differ
            // from the mixed-case names elsewhere: in raw SQL, PostgreSQL folds unquoted
            // identifiers to lower case, so mixed-case columns must be quoted and these need not
            // be.
            migrationBuilder.CreateTable(
                name: "am_SubscriberCollection",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    appname = table.Column<string>(type: "text", nullable: true),
                    domains = table.Column<string>(type: "text", nullable: true),
                    seq_codes = table.Column<string>(type: "text", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_SubscriberCollection", x => x.Id);
                });

            // Token and SecretKey are required text. IssuedDate, ExpriedDate and Duration are all
            // non-null, and no check ties them together, so the expiry is whatever value the
            // writer stores. The host and IP allow and block lists are single nullable text
            // columns, and Enabled is a per-token switch that does not depend on the dates.
            migrationBuilder.CreateTable(
                name: "am_Token",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    Token = table.Column<string>(type: "text", nullable: false),
                    SecretKey = table.Column<string>(type: "text", nullable: false),
                    IssuedDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    ExpriedDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    Duration = table.Column<int>(type: "integer", nullable: false),
                    AllowedHost = table.Column<string>(type: "text", nullable: true),
                    AllowedIp = table.Column<string>(type: "text", nullable: true),
                    BlockedHost = table.Column<string>(type: "text", nullable: true),
                    BlockedIp = table.Column<string>(type: "text", nullable: true),
                    Enabled = table.Column<bool>(type: "boolean", nullable: false),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_Token", x => x.Id);
                });

            // An application groups APIs under BasePath and may be tied to a policy through the
            // nullable PolicyId. State is required text and TRANGTHAIDANGKY is a separate optional
            // text column; the schema does not limit either to a fixed set of values.
            // ServiceHostAndPorts, DocumentConfig and ApiAdvancedConfig store whole values as
            // text, so their internal format is defined by the code that reads them.
            migrationBuilder.CreateTable(
                name: "am_Application",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    BasePath = table.Column<string>(type: "text", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    PolicyId = table.Column<Guid>(type: "uuid", nullable: true),
                    State = table.Column<string>(type: "text", nullable: false),
                    DocumentConfig = table.Column<string>(type: "text", nullable: true),
                    MetadataContent = table.Column<string>(type: "text", nullable: true),
                    Region = table.Column<string>(type: "text", nullable: true),
                    Type = table.Column<string>(type: "text", nullable: true),
                    TRANGTHAIDANGKY = table.Column<string>(type: "text", nullable: true),
                    ServiceScheme = table.Column<string>(type: "text", nullable: true),
                    ServiceHostAndPorts = table.Column<string>(type: "text", nullable: true),
                    ApiAdvancedConfig = table.Column<string>(type: "text", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_Application", x => x.Id);
                    // With Restrict, a policy that any application references cannot be deleted
                    // until that application points to another policy or has PolicyId set to null.
                    // A null PolicyId satisfies the constraint without any lookup.
                    table.ForeignKey(
                        name: "FK_am_Application_am_Policy_PolicyId",
                        column: x => x.PolicyId,
                        principalTable: "am_Policy",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each API belongs to exactly one application through the required ApplicationId, and
            // it may also carry its own PolicyId. SEQCODE, Path and HTTPMethod are required and
            // Priority is a non-null integer, but no unique index covers them, so the database
            // allows duplicates. AggregateFromIds and Aggregator are nullable text next to the
            // IsAggregate flag, and the schema does not enforce any pairing between them.
            migrationBuilder.CreateTable(
                name: "am_Api",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    SEQCODE = table.Column<string>(type: "text", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    Path = table.Column<string>(type: "text", nullable: false),
                    HTTPMethod = table.Column<string>(type: "text", nullable: false),
                    Priority = table.Column<int>(type: "integer", nullable: false),
                    ApplicationId = table.Column<Guid>(type: "uuid", nullable: false),
                    PolicyId = table.Column<Guid>(type: "uuid", nullable: true),
                    ApiDocumentConfig = table.Column<string>(type: "text", nullable: true),
                    MetadataContent = table.Column<string>(type: "text", nullable: true),
                    TRANGTHAIDANGKY = table.Column<string>(type: "text", nullable: true),
                    IsAggregate = table.Column<bool>(type: "boolean", nullable: false),
                    AggregateFromIds = table.Column<string>(type: "text", nullable: true),
                    Aggregator = table.Column<string>(type: "text", nullable: true),
                    ServicePath = table.Column<string>(type: "text", nullable: true),
                    ServiceHTTPMethod = table.Column<string>(type: "text", nullable: true),
                    ServiceScheme = table.Column<string>(type: "text", nullable: true),
                    ServiceHostAndPorts = table.Column<string>(type: "text", nullable: true),
                    ApiAdvancedConfig = table.Column<string>(type: "text", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_Api", x => x.Id);
                    // This is the only Cascade among the foreign keys: deleting an application
                    // also deletes its APIs. Example: deleting an application with three APIs
                    // removes all four rows in one statement. If an am_SubscriberMapApi row still
                    // references one of those APIs through AmApplicationId, that table's Restrict
                    // rule makes the whole delete fail.
                    table.ForeignKey(
                        name: "FK_am_Api_am_Application_ApplicationId",
                        column: x => x.ApplicationId,
                        principalTable: "am_Application",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Same rule as the application's policy link: a policy cannot be deleted while
                    // any API references it.
                    table.ForeignKey(
                        name: "FK_am_Api_am_Policy_PolicyId",
                        column: x => x.PolicyId,
                        principalTable: "am_Policy",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links an application to a category. The row has non-null ApplicationId and
            // CategoryId and nullable AmApplicationId and AmCategoryId. Only the Am columns have
            // foreign keys and indexes, so the database checks references only when those columns
            // are set.
            migrationBuilder.CreateTable(
                name: "am_CategoryMapApplication",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ApplicationId = table.Column<Guid>(type: "uuid", nullable: false),
                    CategoryId = table.Column<Guid>(type: "uuid", nullable: false),
                    AmApplicationId = table.Column<Guid>(type: "uuid", nullable: true),
                    AmCategoryId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    // The only key is the surrogate Id, so the same application and category pair
                    // can appear in several rows.
                    table.PrimaryKey("PK_am_CategoryMapApplication", x => x.Id);
                    // Both links use Restrict: an application or category that a map row
                    // references through these columns cannot be deleted, so the map rows must be
                    // removed first.
                    table.ForeignKey(
                        name: "FK_am_CategoryMapApplication_am_Application_AmApplicationId",
                        column: x => x.AmApplicationId,
                        principalTable: "am_Application",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_am_CategoryMapApplication_am_Category_AmCategoryId",
                        column: x => x.AmCategoryId,
                        principalTable: "am_Category",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Ties a subscriber to an application together with the token used for that
            // subscription. As in the category map, the non-null ApplicationId, SubscriberId and
            // TokenId have no constraints, and only the nullable Am columns are checked.
            migrationBuilder.CreateTable(
                name: "am_SubscriberMapApplication",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ApplicationId = table.Column<Guid>(type: "uuid", nullable: false),
                    SubscriberId = table.Column<Guid>(type: "uuid", nullable: false),
                    TokenId = table.Column<Guid>(type: "uuid", nullable: false),
                    AmApplicationId = table.Column<Guid>(type: "uuid", nullable: true),
                    AmSubscriberId = table.Column<Guid>(type: "uuid", nullable: true),
                    AmTokenId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_SubscriberMapApplication", x => x.Id);
                    // All three links use Restrict, so deleting an application, subscriber or
                    // token that a row references through its Am column fails until that row is
                    // removed.
                    table.ForeignKey(
                        name: "FK_am_SubscriberMapApplication_am_Application_AmApplicationId",
                        column: x => x.AmApplicationId,
                        principalTable: "am_Application",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // A subscriber with any remaining map row here cannot be deleted, even if it
                    // has no row in the per-API map.
                    table.ForeignKey(
                        name: "FK_am_SubscriberMapApplication_am_Subscriber_AmSubscriberId",
                        column: x => x.AmSubscriberId,
                        principalTable: "am_Subscriber",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_am_SubscriberMapApplication_am_Token_AmTokenId",
                        column: x => x.AmTokenId,
                        principalTable: "am_Token",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // The per-API counterpart of the map above, with ApiId in place of ApplicationId among
            // the unconstrained columns. The column named AmApplicationId references am_Api.Id,
            // not am_Application, as the constraint below shows, so a value there must be an API
            // id.
            migrationBuilder.CreateTable(
                name: "am_SubscriberMapApi",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ApiId = table.Column<Guid>(type: "uuid", nullable: false),
                    SubscriberId = table.Column<Guid>(type: "uuid", nullable: false),
                    TokenId = table.Column<Guid>(type: "uuid", nullable: false),
                    AmApplicationId = table.Column<Guid>(type: "uuid", nullable: true),
                    AmSubscriberId = table.Column<Guid>(type: "uuid", nullable: true),
                    AmTokenId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModifiedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false),
                    CreatedOnDate = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_am_SubscriberMapApi", x => x.Id);
                    // Because this constraint's principal is am_Api, this Restrict rule is the one
                    // that can block the cascade from am_Application to am_Api.
                    table.ForeignKey(
                        name: "FK_am_SubscriberMapApi_am_Api_AmApplicationId",
                        column: x => x.AmApplicationId,
                        principalTable: "am_Api",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Subscriber and token rows referenced here cannot be deleted, the same as in
                    // the application map.
                    table.ForeignKey(
                        name: "FK_am_SubscriberMapApi_am_Subscriber_AmSubscriberId",
                        column: x => x.AmSubscriberId,
                        principalTable: "am_Subscriber",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_am_SubscriberMapApi_am_Token_AmTokenId",
                        column: x => x.AmTokenId,
                        principalTable: "am_Token",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // PostgreSQL automatically indexes primary keys but not foreign key columns, so each
            // of these twelve indexes covers one foreign key column created above. They speed up
            // joins on those columns and the lookup PostgreSQL runs when a referenced row is
            // deleted, both to check Restrict rules and to find the rows the Cascade removes.
            migrationBuilder.CreateIndex(
                name: "IX_am_Api_ApplicationId",
                table: "am_Api",
                column: "ApplicationId");

            migrationBuilder.CreateIndex(
                name: "IX_am_Api_PolicyId",
                table: "am_Api",
                column: "PolicyId");

            migrationBuilder.CreateIndex(
                name: "IX_am_Application_PolicyId",
                table: "am_Application",
                column: "PolicyId");

            // Lets a query for a category's children, and the check made when deleting a parent,
            // avoid scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_am_Category_ParentId",
                table: "am_Category",
                column: "ParentId");

            migrationBuilder.CreateIndex(
                name: "IX_am_CategoryMapApplication_AmApplicationId",
                table: "am_CategoryMapApplication",
                column: "AmApplicationId");

            migrationBuilder.CreateIndex(
                name: "IX_am_CategoryMapApplication_AmCategoryId",
                table: "am_CategoryMapApplication",
                column: "AmCategoryId");

            // The index is named after the column, but the constraint it serves references am_Api.
            migrationBuilder.CreateIndex(
                name: "IX_am_SubscriberMapApi_AmApplicationId",
                table: "am_SubscriberMapApi",
                column: "AmApplicationId");

            migrationBuilder.CreateIndex(
                name: "IX_am_SubscriberMapApi_AmSubscriberId",
                table: "am_SubscriberMapApi",
                column: "AmSubscriberId");

            migrationBuilder.CreateIndex(
                name: "IX_am_SubscriberMapApi_AmTokenId",
                table: "am_SubscriberMapApi",
                column: "AmTokenId");

            migrationBuilder.CreateIndex(
                name: "IX_am_SubscriberMapApplication_AmApplicationId",
                table: "am_SubscriberMapApplication",
                column: "AmApplicationId");

            migrationBuilder.CreateIndex(
                name: "IX_am_SubscriberMapApplication_AmSubscriberId",
                table: "am_SubscriberMapApplication",
                column: "AmSubscriberId");

            migrationBuilder.CreateIndex(
                name: "IX_am_SubscriberMapApplication_AmTokenId",
                table: "am_SubscriberMapApplication",
                column: "AmTokenId");
        }

        /// <summary>
        /// Reverses Up by dropping every table; each table's indexes and constraints are dropped
        /// with it, so none are dropped separately. Each table is dropped only after every table
        /// whose foreign keys reference it, because PostgreSQL refuses to drop a table that a
        /// remaining constraint still depends on. All data in these tables is lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The three map tables reference applications, categories, APIs, subscribers and
            // tokens, so they are among the first to go. am_GlobalConfig and
            // am_SubscriberCollection have no links, so their position in the order does not
            // matter.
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

            // Once its map table is gone, am_Category is referenced only by itself, so it can be
            // dropped here.
            migrationBuilder.DropTable(
                name: "am_Category");

            // am_Api must be dropped before am_Application, because its ApplicationId references
            // that table.
            migrationBuilder.DropTable(
                name: "am_Api");

            migrationBuilder.DropTable(
                name: "am_Subscriber");

            migrationBuilder.DropTable(
                name: "am_Token");

            // am_Application outlasts am_Api because am_Api references it, and it must go before
            // am_Policy because it references that table.
            migrationBuilder.DropTable(
                name: "am_Application");

            // am_Policy is dropped last because am_Application and am_Api both referenced it until
            // the lines above.
            migrationBuilder.DropTable(
                name: "am_Policy");
        }
    }
}

