/*
 * A battery on sale: maker and warranty company, ampere, prices, the discount percents for the
 * buyer and the recommender, and the car types it suits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.Product
{
    /// <summary>
    /// جدول محصولات
    /// </summary>
    public class Product
    {
        [Key]
        [Display(Name = "کد محصول")]
        public int ProductId { get; set; }

        [Display(Name = "عنوان محصول")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string Title { get; set; }

        /// <summary>
        /// Price and the two selling amounts below are decimals, while the discount bounds on
        /// Customer are floats.
        /// </summary>
        [Display(Name = "قیمت")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal Price { get; set; }

        [Display(Name = "حداقل تخفیف")]
        public decimal MinSellingPrice { get; set; }

        [Display(Name = "حداکثر تخفیف")]
        public decimal MaxSellingPrice { get; set; }

        [Display(Name = "آمپر")]
        public string Ampere { get; set; }

        [Display(Name = "توضیحات")]
        public string Description { get; set; }

        [Display(Name = "تاریخ ایجاد")]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// CompanyId is tied to the Company navigation through the ForeignKey attribute below.
        /// </summary>
        [Display(Name = "شرکت سازنده")]
        public int CompanyId { get; set; }

        [ForeignKey("CompanyId")]
        public virtual Company.Company Company { get; set; }

        /// <summary>
        /// CompanyVarantyId has no navigation or ForeignKey attribute here, so this class declares
        /// no relationship for it.
        /// </summary>
        [Display(Name = "شرکت گارانتی")]
        public int CompanyVarantyId { get; set; }

        [Display(Name = "نوع محصول")]
        public int? ProductType { get; set; }

        /// <summary>
        /// Both discount fields are decimals, and they are stored separately for the buyer and the
        /// recommender.
        /// </summary>
        [Display(Name = "درصد تخفیف خریدار")]
        public decimal DiscountOfProductForBuyer { get; set; }

        [Display(Name = "درصد تخفیف معرف")]
        public decimal DiscountOfProductForRecommender { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Setting IsDelete to true keeps the row in the table; it is only a flag.
        /// </summary>
        [Display(Name = "حذف شده")]
        public bool IsDelete { get; set; }

        /// <summary>
        /// The car types are reached through CarTypeProduct rows, whose key is the pair of car type
        /// id and product id.
        /// </summary>
        public virtual ICollection<CarTypeProduct.CarTypeProduct> CarTypeProducts { get; set; }
    }
}
