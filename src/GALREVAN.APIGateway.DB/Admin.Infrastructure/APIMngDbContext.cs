/*
 * Exposes the gateway admin entities as Entity Framework Core sets, so code given this context
 * queries and saves APIs, policies, subscribers, tokens and categories through one shared change
 * tracker.
 */
using Microsoft.EntityFrameworkCore;
using GALREVAN.APIGateway.Admin.Infrastructure.Context.AM;

namespace GALREVAN.APIGateway.Admin.Infrastructure
{
    public class APIMngDbContext : DbContext
    {
        /// <summary>
        /// All provider and connection settings come from the injected options, because the class
        /// overrides no OnConfiguring.
        /// </summary>
        public APIMngDbContext(DbContextOptions<APIMngDbContext> options) : base(options)
        {
                
        }

        #region AM
        /// <summary>
        /// Virtual sets let a derived context or test double replace them.
        /// </summary>
        public virtual DbSet<AmApi> AmApi { get; set; }
        public virtual DbSet<AmGlobalConfig> AmGlobalConfig { get; set; }
        public virtual DbSet<AmPolicy> AmPolicy { get; set; }
        public virtual DbSet<AmApplication> AmApplication { get; set; }
        public virtual DbSet<AmSubscriber> AmSubscriber { get; set; }
        public virtual DbSet<AmSubscriberMapApplication> AmSubscriberMapApplication { get; set; }
        public virtual DbSet<AmSubscriberMapApi> AmSubscriberMapApi { get; set; }
        public virtual DbSet<AmToken> AmToken { get; set; }
        public virtual DbSet<AmCategory> AmCategory { get; set; }
        public virtual DbSet<AmCategoryMapApplication> AmCategoryMapApplication { get; set; }
        public virtual DbSet<AmSubscriberCollection> AmSubscriberCollection { get; set; }
        #endregion
    }
}
