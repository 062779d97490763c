/*
 * Stores a category tree in am_Category. Each row points at its parent through ParentId and
 * carries its own depth and path strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Category")]
    public class AmCategory : BaseTableGw<AmCategory>
    {
        [Required]
        public string Name { get; set; }
        public int Order { get; set; }
        [ForeignKey("am_Category")]
        public Guid? ParentId { get; set; }
        public string IdPath { get; set; }
        public string Path { get; set; }
        public virtual AmCategory Parent { get; set; }

        /// <summary>
        /// Root rows start at 1, and nothing here derives the level from Parent.
        /// </summary>
        public int Level { get; set; } = 1;

        public string Description { get; set; }
    }
}
