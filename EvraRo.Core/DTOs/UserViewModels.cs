/*
 * Models of the sign-in form, the user administration pages and the profile page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using EvraRo.DataLayer.Enteties.User;

namespace EvraRo.Core.DTOs
{
    /// <summary>
    /// {1} in each MaxLength message is replaced by the limit, so a 201-character user name fails
    /// with the label and 200 in the text; RememberMe stays false when the box is not ticked.
    /// </summary>
    public class LoginViewModel
    {
        [Display(Name = "نام کاربری")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string UserName { get; set; }

        [Display(Name = "کلمه عبور")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string Password { get; set; }

        [Display(Name = "مرا به خاطر بسپار")]
        public bool RememberMe { get; set; }
    }

    /// <summary>
    /// Display-only profile data; Mobile is nullable so a user without a number has null rather
    /// than 0, and the store appears by title where the forms use StoreId.
    /// </summary>
    public class InformationUserViewModel
    {
        public int UserId { get; set; }
        [Display(Name = "نام کاربری")]
        public string UserName { get; set; }
        [Display(Name = "ایمیل")]
        public string Email { get; set; }
        [Display(Name = "نام")]
        public string Name { get; set; }
        [Display(Name = "نام خانوادگی")]
        public string Family { get; set; }
        [Display(Name = "موبایل")]
        public long? Mobile { get; set; }
        [Display(Name = "فروشگاه")]
        public string StoreTitle { get; set; }
        [Display(Name = "تاریخ ثبت نام")]
        public DateTime RegisterDate { get; set; }
    }

    /// <summary>
    /// The user form's fields shared by creating and editing a user.
    /// </summary>
    public class CreateUserViewModel
    {
        [Display(Name = "نام کاربری")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string UserName { get; set; }

        /// <summary>
        /// EmailAddress treats null as valid, so Required is what rejects an empty email; the
        /// format check applies only to a value that is given.
        /// </summary>
        [Display(Name = "ایمیل")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        [EmailAddress(ErrorMessage = "ایمیل وارد شده معتبر نمی باشد")]
        public string Email { get; set; }

        /// <summary>
        /// Required when a user is created; on edit an empty password keeps the stored one.
        /// </summary>
        [Display(Name = "کلمه عبور")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string Password { get; set; }

        [Display(Name = "نام")]
        public string Name { get; set; }

        [Display(Name = "نام خانوادگی")]
        public string Family { get; set; }

        /// <summary>
        /// Held as a number, so a leading zero is dropped: 09121234567 binds as 9121234567.
        /// </summary>
        [Display(Name = "موبایل")]
        public long? Mobile { get; set; }

        /// <summary>
        /// Not nullable, so a form posted without a store binds 0 here.
        /// </summary>
        [Display(Name = "فروشگاه")]
        public int StoreId { get; set; }

        [Display(Name = "تاریخ انقضا")]
        public DateTime? ExpireDate { get; set; }
    }

    /// <summary>
    /// Inherits every field and attribute of CreateUserViewModel, so the same length and email
    /// checks run on edit; UserId picks the user to change.
    /// </summary>
    public class EditUserViewModel : CreateUserViewModel
    {
        public int UserId { get; set; }

        /// <summary>
        /// Ids of the user's current roles.
        /// </summary>
        public List<int> UserRoles { get; set; }
    }

    /// <summary>
    /// Users plus the paging figures a user list page needs: CurrentPage and PageCount.
    /// </summary>
    public class UserForAdminViewModel
    {
        public List<User> Users { get; set; }
        public int CurrentPage { get; set; }
        public int PageCount { get; set; }
    }
}
