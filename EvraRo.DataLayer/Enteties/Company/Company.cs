/*
 * Describes a company with a required title of up to 250 characters, a short type code, the
 * creation time, the id of the recording user and a deletion flag.
 */
using System;

using System.ComponentModel.DataAnnotations;


namespace EvraRo.DataLayer.Enteties.Company
{
    /// <summary>
    /// جدول شرکت ها
    /// </summary>
    public class Company
    {
        public Company()
        {

        }

        [Key]
        [Display(Name = "کد شرکت")]
        public int CompanyId { get; set; }

        [Display(Name = "عنوان شرکت")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [MaxLength(250, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string Title { get; set; }


        [Display(Name = "نوع شرکت")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public short CompanyType { get; set; }


        [Display(Name = "تاریخ ایجاد")]
        public DateTime CreateDate { get; set; }

        [Required]
        public int UserId { get; set; }

        [Display(Name = "حذف شده")]
        public bool IsDelete { get; set; }
    }
}
