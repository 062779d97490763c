/*
 * Entity classes for one gateway API route: AmApi is a row of table am_Api tied to a required
 * owning AmApplication and an optional AmPolicy. ApiAdvancedConfigModel groups per-route options,
 * partly using Ocelot's file-configuration types. The row stores service location, aggregation
 * settings and advanced options as plain strings, so whatever reads them must parse those strings
 * itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    
    /// <summary>
    /// Has no table attribute and no key property. Each dictionary maps a string key to a string
    /// value. LoadBalancerOptions uses Ocelot's own FileLoadBalancerOptions type rather than a
    /// local copy.
    /// </summary>
    public class ApiAdvancedConfigModel
    {
        public bool DangerousAcceptAnyServerCertificateValidator { get; set; }
        public int Timeout { get; set; }
        public bool RouteIsCaseSensitive { get; set; }
        public Ocelot.Configuration.File.FileLoadBalancerOptions LoadBalancerOptions { get; set; }
        public string RequestIdKey { get; set; }
        public Dictionary<string, string> ChangeDownstreamPathTemplate { get; set; }
        public Dictionary<string, string> AddQueriesToRequest { get; set; }
        public Dictionary<string, string> RouteClaimsRequirement { get; set; }
        public Dictionary<string, string> AddClaimsToRequest { get; set; }
        public Dictionary<string, string> DownstreamHeaderTransform { get; set; }
        public Dictionary<string, string> UpstreamHeaderTransform { get; set; }
        public Dictionary<string, string> AddHeadersToRequest { get; set; }
    }
    
    [Table("am_Api")]
    public class AmApi : BaseTableGw<AmApi>
    {

        [Required]
        public string Name { get; set; }

        [Required]
        public string SEQCODE { get; set; }

        public string Description { get; set; }

        [Required]
        public string Path { get; set; }

        [Required]
        public string HTTPMethod { get; set; }

        /// <summary>
        /// Plain int, so a row saved without a value gets 0.
        /// </summary>
        public int Priority { get; set; }

        [Required]
        [ForeignKey("am_Apllication")]
        public Guid ApplicationId { get; set; }

        public virtual AmApplication Application { get; set; }

        /// <summary>
        /// Nullable, so an API may have no policy of its own, while the Application link above
        /// hangs on a non-null id.
        /// </summary>
        [ForeignKey("am_Policy")]
        public Guid? PolicyId { get; set; }

        public virtual AmPolicy Policy { get; set; }

        public string ApiDocumentConfig { get; set; }

        public string MetadataContent { get; set; }

        public string TRANGTHAIDANGKY { get; set; }
        
        //aggregator
        public bool IsAggregate { get; set; }
        /// <summary>
        /// Kept as one string column rather than a relation, so the schema does not tie the ids
        /// listed here to am_Api rows.
        /// </summary>
        public string AggregateFromIds { get; set; }
        public string Aggregator { get; set; }

        //service scheme :http,https
        //HostAndPorts: "192.168.10.81:5051;192.168.10.80:5051"
        public string ServicePath { get; set; }
        public string ServiceHTTPMethod { get; set; }
        public string ServiceScheme { get; set; }
        /// <summary>
        /// ServiceScheme, ServicePath, ServiceHTTPMethod and this host list describe the downstream
        /// side of the route. They are kept separate from the upstream Path and HTTPMethod.
        /// </summary>
        public string ServiceHostAndPorts { get; set; }

        //API có thể override lại configFollowServiceUp :changepath, addquery,addheader, aggregator, ...
        //=> object api_advanced_config
        public string ApiAdvancedConfig { get; set; }
    }
}
