/*
 * Stores one ampere entry with decimal buy and sell prices, a registration time and the id of the
 * recording user.
 */
using System;

using System.ComponentModel.DataAnnotations;


namespace EvraRo.DataLayer.Enteties.Ampere
{
    /// <summary>
    /// جدول نوع آمپر
    /// </summary>
    public class Ampere
    {
        public Ampere()
        {

        }

        [Key]
        [Display(Name = "کد آمپر")]
        public int AmpereId { get; set; }



        [Display(Name = "قیمت خرید")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal BuyPric { get; set; }

        [Display(Name = "قیمت فروش")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal SellPric { get; set; }


        [Display(Name = "تاریخ ثبت")]
        public DateTime CreateDate { get; set; }

        [Required]
        public int UserId { get; set; }
    }
}
