/*
 * Gateway-wide defaults stored in am_GlobalConfig as flat columns grouped by prefix: request id,
 * service discovery, rate limiting, QoS circuit breaking, load balancing, HTTP handler options,
 * base URL, and downstream scheme and version. The groups follow Ocelot's global configuration
 * sections. The QOS columns repeat those on AmPolicy, which holds per-policy values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure
{
    [Table("am_GlobalConfig")]
    public class AmGlobalConfig : BaseTableGw<AmGlobalConfig>
    {
       
        public string RequestIdKey { get; set; }

        public string ServiceDiscoveryProvider { get; set; }

        // ratelimit GLOBAL
        public string RatelimitClientIdHeader { get; set; }

        public string RatelimitQuotaExceededMessage { get; set; }

        public string RatelimitRateLimitCounterPrefix { get; set; }
        public bool RatelimitDisableRateLimitHeaders { get; set; }
        /// <summary>
        /// Plain int, so a row saved without a value stores 0 rather than an HTTP status code.
        /// </summary>
        public int RatelimitHttpStatusCode { get; set; }

        //qosoptions
        public int QOSExceptionsAllowedBeforeBreaking { get; set; }
        public int QOSDurationOfBreak { get; set; }
        public int QOSTimeoutValue { get; set; }

        //LoadBalancerOptions
        public string LoadBalancerType { get; set; }

        public string LoadBalancerKey { get; set; }
        /// <summary>
        /// No unit is given here, and a row saved without a value holds 0.
        /// </summary>
        public int LoadBalancerExpiry { get; set; }

        //HttpHandlerOptions
        public bool HttpHandlerOptionsAllowAutoRedirect { get; set; }
        public bool HttpHandlerOptionsUseCookieContainer { get; set; }
        public bool HttpHandlerOptionsUseTracing { get; set; }
        public bool HttpHandlerOptionsUseProxy { get; set; }
        public int HttpHandlerOptionsMaxConnectionsPerServer { get; set; }
        public string BaseUrl { get; set; }

        //DownstreamScheme: không cần thiết => set giống scheme đang call
        public string DownstreamScheme { get; set; }
        public string DownstreamHttpVersion { get; set; }
    }
}
