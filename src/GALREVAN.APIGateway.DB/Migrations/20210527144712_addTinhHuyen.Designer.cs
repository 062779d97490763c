#pragma warning disable 1591
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using GALREVAN.APIGateway.Admin.Infrastructure;

namespace GALREVAN.APIGateway.DB.Migrations
{
    [DbContext(typeof(APIMngDbContext))]
    [Migration("20210527144712_addTinhHuyen")]
    partial class addTinhHuyen
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.6")
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.AmGlobalConfig", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("BaseUrl")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTimeOffset>("CreatedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("DownstreamHttpVersion")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DownstreamScheme")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("HttpHandlerOptionsAllowAutoRedirect")
                        .HasColumnType("bit");

                    b.Property<int>("HttpHandlerOptionsMaxConnectionsPerServer")
                        .HasColumnType("int");

                    b.Property<bool>("HttpHandlerOptionsUseCookieContainer")
                        .HasColumnType("bit");

                    b.Property<bool>("HttpHandlerOptionsUseProxy")
                        .HasColumnType("bit");

                    b.Property<bool>("HttpHandlerOptionsUseTracing")
                        .HasColumnType("bit");

                    b.Property<DateTimeOffset>("LastModifiedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<int>("LoadBalancerExpiry")
                        .HasColumnType("int");

                    b.Property<string>("LoadBalancerKey")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("LoadBalancerType")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("QOSDurationOfBreak")
                        .HasColumnType("int");

                    b.Property<int>("QOSExceptionsAllowedBeforeBreaking")
                        .HasColumnType("int");

                    b.Property<int>("QOSTimeoutValue")
                        .HasColumnType("int");

                    b.Property<string>("RatelimitClientIdHeader")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("RatelimitDisableRateLimitHeaders")
                        .HasColumnType("bit");

                    b.Property<int>("RatelimitHttpStatusCode")
                        .HasColumnType("int");

                    b.Property<string>("RatelimitQuotaExceededMessage")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("RatelimitRateLimitCounterPrefix")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("RequestIdKey")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ServiceDiscoveryProvider")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("am_GlobalConfig");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmApi", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("AggregateFromIds")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Aggregator")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ApiAdvancedConfig")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ApiDocumentConfig")
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid>("ApplicationId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTimeOffset>("CreatedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("HTTPMethod")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("IsAggregate")
                        .HasColumnType("bit");

                    b.Property<DateTimeOffset>("LastModifiedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Path")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid?>("PolicyId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int>("Priority")
                        .HasColumnType("int");

                    b.Property<string>("SEQCODE")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ServiceHTTPMethod")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ServiceHostAndPorts")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ServicePath")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ServiceScheme")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.HasIndex("ApplicationId");

                    b.HasIndex("PolicyId");

                    b.ToTable("am_Api");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmApplication", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("ApiAdvancedConfig")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("BasePath")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("CAPTRIENKHAI")
                        .HasColumnType("int");

                    b.Property<DateTimeOffset>("CreatedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("DocumentConfig")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("LINHVUCID")
                        .HasColumnType("int");

                    b.Property<DateTimeOffset>("LastModifiedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("MADVHC")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("MAHUYEN")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("MALINHVUC")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("MAMAUDICHVU")
                        .HasColumnType("int");

                    b.Property<string>("MANHOMDULIEU")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("MATINH")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("NHOMDULIEUID")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<Guid?>("PolicyId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("ServiceHostAndPorts")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("ServiceScheme")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("State")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.HasIndex("PolicyId");

                    b.ToTable("am_Application");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmPolicy", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<string>("AuthAllowedScopes")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("AuthClaimsRequirement")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("AuthEnabled")
                        .HasColumnType("bit");

                    b.Property<string>("AuthScheme")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("CacheEnabled")
                        .HasColumnType("bit");

                    b.Property<string>("CacheRegion")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("CacheTtlSeconds")
                        .HasColumnType("int");

                    b.Property<DateTimeOffset>("CreatedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTimeOffset>("LastModifiedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("QOSDurationOfBreak")
                        .HasColumnType("int");

                    b.Property<bool>("QOSEnabled")
                        .HasColumnType("bit");

                    b.Property<int>("QOSExceptionsAllowedBeforeBreaking")
                        .HasColumnType("int");

                    b.Property<int>("QOSTimeoutValue")
                        .HasColumnType("int");

                    b.Property<string>("RatelimitClientWhitelist")
                        .HasColumnType("nvarchar(max)");

                    b.Property<bool>("RatelimitEnabled")
                        .HasColumnType("bit");

                    b.Property<long>("RatelimitLimit")
                        .HasColumnType("bigint");

                    b.Property<string>("RatelimitPeriod")
                        .HasColumnType("nvarchar(max)");

                    b.Property<double>("RatelimitPeriodTimespan")
                        .HasColumnType("float");

                    b.Property<bool>("SecurityEnabled")
                        .HasColumnType("bit");

                    b.Property<string>("SecurityIPAllowedList")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("SecurityIPBlockedList")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("am_Policy");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmSubscriber", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTimeOffset>("CreatedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<DateTimeOffset>("LastModifiedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("am_Subscriber");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmSubscriberMapApplication", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("AmApplicationId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("AmSubscriberId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid?>("AmTokenId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("ApplicationId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTimeOffset>("CreatedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<DateTimeOffset>("LastModifiedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<Guid>("SubscriberId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<Guid>("TokenId")
                        .HasColumnType("uniqueidentifier");

                    b.HasKey("Id");

                    b.HasIndex("AmApplicationId");

                    b.HasIndex("AmSubscriberId");

                    b.HasIndex("AmTokenId");

                    b.ToTable("am_SubscriberMapApplication");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmToken", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uniqueidentifier");

                    b.Property<DateTimeOffset>("CreatedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("Duration")
                        .HasColumnType("int");

                    b.Property<bool>("Enabled")
                        .HasColumnType("bit");

                    b.Property<DateTimeOffset>("ExpriedDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<DateTimeOffset>("IssuedDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<DateTimeOffset>("LastModifiedOnDate")
                        .HasColumnType("datetimeoffset");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("SecretKey")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Token")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Id");

                    b.ToTable("am_Token");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmApi", b =>
                {
                    b.HasOne("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmApplication", "Application")
                        .WithMany()
                        .HasForeignKey("ApplicationId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmPolicy", "Policy")
                        .WithMany()
                        .HasForeignKey("PolicyId");

                    b.Navigation("Application");

                    b.Navigation("Policy");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmApplication", b =>
                {
                    b.HasOne("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmPolicy", "Policy")
                        .WithMany()
                        .HasForeignKey("PolicyId");

                    b.Navigation("Policy");
                });

            modelBuilder.Entity("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmSubscriberMapApplication", b =>
                {
                    b.HasOne("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmApplication", "AmApplication")
                        .WithMany()
                        .HasForeignKey("AmApplicationId");

                    b.HasOne("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmSubscriber", "AmSubscriber")
                        .WithMany()
                        .HasForeignKey("AmSubscriberId");

                    b.HasOne("GALREVAN.APIGateway.Admin.Infrastructure.Context.AM.AmToken", "AmToken")
                        .WithMany()
                        .HasForeignKey("AmTokenId");

                    b.Navigation("AmApplication");

                    b.Navigation("AmSubscriber");

                    b.Navigation("AmToken");
                });
#pragma warning restore 612, 618
        }
    }
}
