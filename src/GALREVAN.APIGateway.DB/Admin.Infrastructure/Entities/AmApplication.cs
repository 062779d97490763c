/*
 * Defines an application, stored in am_Application, that owns a base path and the API rows
 * pointing at it, plus the string values its State takes. Scheme, host list and advanced config
 * sit here at application level, with matching fields on AmApi. A policy is optional here too.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    /// <summary>
    /// These are static strings, not constants, so they can't be used in attribute arguments or
    /// switch case labels.
    /// </summary>
    public static class ApplicationState
    {
        public static string DRAFT = "DRAFT";
        public static string DEPLOYED = "DEPLOYED";
        public static string REGISTERED = "REGISTERED";
    }

    [Table("am_Application")]
    public class AmApplication : BaseTableGw<AmApplication>
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string BasePath { get; set; }

        public string Description { get; set; }

        [ForeignKey("am_Policy")]
        public Guid? PolicyId { get; set; }

        public virtual AmPolicy Policy { get; set; }

        [Required]
        public string State { get; set; } = ApplicationState.DEPLOYED;

        public string DocumentConfig { get; set; }

        public string MetadataContent { get; set; }

        public string Region { get; set; }

        public string Type { get; set; }

        public string TRANGTHAIDANGKY { get; set; }

        //service scheme :http,https
        //HostAndPorts: "192.168.10.81:5051;192.168.10.80:5051"
        public string ServiceScheme { get; set; }
        public string ServiceHostAndPorts { get; set; }

        //API có thể config lại configFollowServiceUp :changepath, addquery,addheader,...
        //=> object api_advanced_config
        public string ApiAdvancedConfig { get; set; }
    }
}
