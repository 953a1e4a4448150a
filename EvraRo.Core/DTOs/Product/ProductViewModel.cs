/*
 * The product form's model (the car types it suits as ids) and the full product answer of
 * GetProductById (its companies and car types).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using EvraRo.DataLayer.Enteties.Car;

namespace EvraRo.Core.DTOs.Product
{
    /// <summary>
    /// Display sets each field's form label, and Required rejects a missing value or, for a string
    /// such as Title or Ampere, an empty one; {0} in the message is replaced by that label.
    /// </summary>
    public class ProductViewModel
    {
        public int ProductId { get; set; }

        [Display(Name = "عنوان محصول")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string Title { get; set; }

        [Display(Name = "قیمت")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public decimal Price { get; set; }

        [Display(Name = "حداقل تخفیف")]
        public decimal MinSellingPrice { get; set; }

        [Display(Name = "حداکثر تخفیف")]
        public decimal MaxSellingPrice { get; set; }

        [Display(Name = "آمپر")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string Ampere { get; set; }

        [Display(Name = "توضیحات")]
        public string Description { get; set; }

        [Display(Name = "تاریخ ایجاد")]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// A single maker id on the form, whereas ProductAllInfoViewModel returns makers as a list
        /// of Company entities.
        /// </summary>
        [Display(Name = "شرکت سازنده")]
        public int CompanyId { get; set; }

        [Display(Name = "شرکت گارانتی")]
        public int CompanyVarantyId { get; set; }

        /// <summary>
        /// Holds every car type the product suits, so one product can be tied to several;
        /// ProductAllInfoViewModel carries the same link as CarType entities in CarTypes.
        /// </summary>
        [Display(Name = "نوع خودرو")]
        public int[] CarTypeId { get; set; }

        [Display(Name = "نوع محصول")]
        public int ProductType { get; set; }

        [Display(Name = "درصد تخفیف خریدار")]
        public decimal DiscountOfProductForBuyer { get; set; }

        [Display(Name = "درصد تخفیف معرف")]
        public decimal DiscountOfProductForRecommender { get; set; }

        public int UserId { get; set; }
    }

    /// <summary>
    /// An answer shape rather than a form: it has no validation attributes and gives related data
    /// as entities, while the warranty company comes as both id and title.
    /// </summary>
    public class ProductAllInfoViewModel
    {
        public int ProductId { get; set; }
        public string Title { get; set; }
        public decimal Price { get; set; }
        public decimal MinSellingPrice { get; set; }
        public decimal MaxSellingPrice { get; set; }
        public string Ampere { get; set; }
        public string Description { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// Written with its full name because no using directive in this file brings the Company
        /// entity type into scope.
        /// </summary>
        public List<EvraRo.DataLayer.Enteties.Company.Company> Companies { get; set; }
        public int CompanyVarantyId { get; set; }
        public string CompanyVarantyTitle { get; set; }
        public List<CarType> CarTypes { get; set; }
        public int ProductType { get; set; }
        public decimal DiscountOfProductForBuyer { get; set; }
        public decimal DiscountOfProductForRecommender { get; set; }
    }
}
