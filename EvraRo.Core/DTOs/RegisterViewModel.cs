/*
 * Registration form model checked by data annotations. Each of the four strings is required and
 * limited to 200 characters, Email must also parse as an email address, and RePassword must equal
 * Password. The Display name fills the {0} placeholder of each error message, and the MaxLength
 * value fills {1}.
 */
using System.ComponentModel.DataAnnotations;

namespace EvraRo.Core.DTOs
{
    public class RegisterViewModel
    {

        [Display(Name = "نام کاربری")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]

        public string UserName { get; set; }

       
        [Display(Name = "ایمیل")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        [EmailAddress(ErrorMessage ="ایمیل وارد شده معتبر نمی باشد")]

        public string Email { get; set; }

        [Display(Name = "کلمه عبور")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string Password { get; set; }


        [Display(Name = "تکرار کلمه عبور")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        [MaxLength(200, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        [Compare("Password",ErrorMessage ="کلمه های عبور مغایرت دارند")]
        public string RePassword { get; set; }
    }
    
}
