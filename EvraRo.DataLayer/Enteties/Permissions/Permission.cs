/*
 * A permission that a page checks by its number, and the rows that give a role its permissions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.Permissions
{
    /// <summary>
    /// جدول دسترسی ها
    /// </summary>
    public class Permission
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PermissionId { get; set; }

        [Display(Name = "عنوان دسترسی")]
        [Required]
        public string PermissionTitle { get; set; }
    }

    /// <summary>
    /// دسترسی های نقش
    /// </summary>
    public class RolePermission
    {
        [Key]
        public int RP_Id { get; set; }

        public int RoleId { get; set; }

        public int PermissionId { get; set; }

        [ForeignKey("RoleId")]
        public virtual User.Role Role { get; set; }

        [ForeignKey("PermissionId")]
        public virtual Permission Permission { get; set; }
    }
}
