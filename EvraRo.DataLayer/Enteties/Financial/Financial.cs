/*
 * One clearing (settlement) of a store's account: when it was made, up to which order, and its
 * description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.Financial
{
    /// <summary>
    /// جدول تسویه حساب فروشگاه ها
    /// </summary>
    public class Financial
    {
        [Key]
        public int FinancialId { get; set; }

        [Display(Name = "فروشگاه")]
        public int StoreId { get; set; }

        [ForeignKey("StoreId")]
        public virtual Store.Store Store { get; set; }

        [Display(Name = "آخرین سفارش")]
        public int OrderId { get; set; }

        [Display(Name = "زمان/تاریخ تسویه")]
        public DateTime ClearedDateTime { get; set; }

        [Display(Name = "شرح پرداخت/تسویه حساب")]
        public string ClearedDesc { get; set; }
    }
}
