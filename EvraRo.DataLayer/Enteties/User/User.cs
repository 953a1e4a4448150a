/*
 * An operator or administrator of the back office: sign-in data, the store the user works in,
 * the user's sales, and the roles that give the user permissions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.User
{
    /// <summary>
    /// جدول کاربران
    /// </summary>
    public class User
    {
        /// <summary>
        /// Written into the NameIdentifier claim at sign-in.
        /// </summary>
        [Key]
        public int UserId { get; set; }

        /// <summary>
        /// Written into the Name claim at sign-in; controllers then find the signed-in user again
        /// with GetUserByUserName on this value.
        /// </summary>
        [Display(Name = "نام کاربری")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string UserName { get; set; }

        [Display(Name = "ایمیل")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string Email { get; set; }

        [Display(Name = "کلمه عبور")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        public string Password { get; set; }

        [Display(Name = "نام")]
        public string Nmae { get; set; }

        [Display(Name = "نام خانوادگی")]
        public string Family { get; set; }

        /// <summary>
        /// A nullable long, so a mobile number is optional and is kept as a number, without any
        /// leading zeros.
        /// </summary>
        [Display(Name = "موبایل")]
        public long? Mobile { get; set; }

        public string ActiveCode { get; set; }

        /// <summary>
        /// Login refuses to sign in a user whose flag is false even when the name and password
        /// match, and shows its own error for it.
        /// </summary>
        [Display(Name = "وضعیت")]
        public bool IsActive { get; set; }

        [Display(Name = "تاریخ ثبت نام")]
        public DateTime RegisterDate { get; set; }

        /// <summary>
        /// Nullable, so a user may have no expiry date at all.
        /// </summary>
        [Display(Name = "تاریخ انقضا")]
        public DateTime? ExpireDate { get; set; }

        public bool IsDelete { get; set; }

        /// <summary>
        /// A non-nullable int, so every user row must name a store; MyFundStatus uses it to pick
        /// the signed-in user's store.
        /// </summary>
        [Display(Name = "فروشگاه")]
        public int StoreId { get; set; }

        [ForeignKey("StoreId")]
        public virtual Store.Store Store { get; set; }

        public virtual ICollection<Order.Order> Orders { get; set; }

        public virtual ICollection<UserRole> UserRoles { get; set; }
    }

    /// <summary>
    /// جدول نقش ها
    /// </summary>
    public class Role
    {
        [Key]
        public int RoleId { get; set; }

        [Display(Name = "عنوان نقش")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string RoleTitle { get; set; }

        public bool IsDelete { get; set; }

        public virtual ICollection<UserRole> UserRoles { get; set; }

        /// <summary>
        /// A role's permissions come through these join rows, and a user's reach them through
        /// UserRoles.
        /// </summary>
        public virtual ICollection<Permissions.RolePermission> RolePermissions { get; set; }
    }

    /// <summary>
    /// نقش های کاربر
    /// </summary>
    public class UserRole
    {
        /// <summary>
        /// Key of the join row between one user and one role; a user gets several roles through
        /// several rows.
        /// </summary>
        [Key]
        public int UR_Id { get; set; }

        public int UserId { get; set; }

        public int RoleId { get; set; }

        [ForeignKey("UserId")]
        public virtual User User { get; set; }

        [ForeignKey("RoleId")]
        public virtual Role Role { get; set; }
    }
}
