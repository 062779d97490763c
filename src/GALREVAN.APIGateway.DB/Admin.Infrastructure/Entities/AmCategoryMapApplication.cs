/*
 * Link row in am_CategoryMapApplication. Each row pairs one application with one category through
 * two required ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_CategoryMapApplication")]
    public class AmCategoryMapApplication : BaseTableGw<AmCategoryMapApplication>
    {
        /// <summary>
        /// Order 1 and 2 set the position of the two id columns.
        /// </summary>
        [Required]
        [Column(Order = 1)]
        [ForeignKey("am_application")]
        public Guid ApplicationId { get; set; }
        [Required]
        [Column(Order = 2)]
        [ForeignKey("am_Category")]
        public Guid CategoryId { get; set; }


        public virtual AmApplication AmApplication { get; set; }
        public virtual AmCategory AmCategory { get; set; }
    }
}
