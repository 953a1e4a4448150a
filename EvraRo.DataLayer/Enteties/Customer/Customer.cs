/*
 * A club customer: name, mobile and contact data, credit amounts, the buyer discount bounds taken
 * from the customer type, the recommending customer and the customer's own 5-digit QR code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.Customer
{
    /// <summary>
    /// جدول مشتریان
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// The key is an int named after the class, so EF Core generates its value on insert.
        /// </summary>
        [Key]
        [Display(Name = "کد مشتری")]
        public int CustomerId { get; set; }

        [Display(Name = "نام")]
        public string Name { get; set; }

        [Display(Name = "نام خانوادگی")]
        public string Family { get; set; }

        /// <summary>
        /// The mobile is held as a number, so a value typed with a leading zero is stored without
        /// it.
        /// </summary>
        [Display(Name = "موبایل")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public long Mobile { get; set; }

        [Display(Name = "تلفن")]
        public string PhoneNumber { get; set; }

        [Display(Name = "کد ملی")]
        public string NationalCode { get; set; }

        [Display(Name = "کد پستی")]
        public string PostalCode { get; set; }

        [Display(Name = "آدرس")]
        public string Address { get; set; }

        [Display(Name = "تاریخ تولد")]
        public DateTime? BirthDate { get; set; }

        [Display(Name = "جنسیت")]
        public int? Gender { get; set; }

        [Display(Name = "شرکت دارد")]
        public bool HaveCompany { get; set; }

        [Display(Name = "عنوان شرکت")]
        public string CompanyTitle { get; set; }

        /// <summary>
        /// CreditAmount is nullable, so null and zero are different states; the n0 format shows
        /// whole numbers with group separators, e.g. 1250000 as 1,250,000 in a culture that uses
        /// commas.
        /// </summary>
        [Display(Name = "اعتبار")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal? CreditAmount { get; set; }

        [Display(Name = "مبلغ افزایش")]
        public decimal? IncreseAmount { get; set; }

        /// <summary>
        /// Both discount bounds are nullable floats, unlike the decimal amounts elsewhere in this
        /// class.
        /// </summary>
        [Display(Name = "حداکثر درصد تخفیف")]
        public float? CustomerMaxDiscount { get; set; }

        [Display(Name = "حداقل درصد تخفیف")]
        public float? CustomerMinDiscount { get; set; }

        public int? GroupId { get; set; }

        /// <summary>
        /// Only the id of the recommending customer is kept; this class declares no navigation
        /// property for it.
        /// </summary>
        [Display(Name = "معرف")]
        public int? RecommenderCustomerId { get; set; }

        [Display(Name = "توضیحات")]
        public string Description { get; set; }

        [Display(Name = "تاریخ ایجاد")]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// UserId has no navigation property or ForeignKey attribute in this class.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// QRId is a non-nullable long, so every customer must reference a QR code row.
        /// </summary>
        public long QRId { get; set; }

        [ForeignKey("QRId")]
        public virtual QRCode.QRCode QRCode { get; set; }

        /// <summary>
        /// This is the inverse of Order.Customer; being virtual, it can be lazy-loaded when proxies
        /// are enabled.
        /// </summary>
        public virtual ICollection<Order.Order> Orders { get; set; }
    }
}
