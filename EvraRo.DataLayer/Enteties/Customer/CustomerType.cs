/*
 * Defines a customer category with a required title of at most 250 characters and four float
 * percentage bounds: a minimum and a maximum for the buyer, and a minimum and a maximum for the
 * referrer. It also holds a description, the creation time, the id of the recording user and a
 * deletion flag. Validation and display come only from DataAnnotations attributes that MVC and EF
 * Core read.
 */
using System;


using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace EvraRo.DataLayer.Enteties.Customer
{
    /// <summary>
    /// جدول انواع مشتریان 
    /// </summary>
    public class CustomerType
    {
        public CustomerType()
        {

        }
        [Key]
        public int CustomerTypeId { get; set; }

        /// <summary>
        /// In the error messages, {0} is replaced by the Display name and, for MaxLength, {1} by
        /// 250. EF Core also turns MaxLength into a 250-character column limit and Required into a
        /// non-null column.
        /// </summary>
        [Display(Name = "عنوان نوع مشتری")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [MaxLength(250, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string Title { set; get; }

      

        /// <summary>
        /// The N0 format shows no decimals, in edit fields as well, so a stored 12.4 displays as
        /// 12.
        /// </summary>
        [Display(Name = "حداکثر درصد اعتبار برای معرف")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:N0}")]
        public float MaxCreditOfRecommender { get; set; }
        [Display(Name = "حداقل درصد اعتبار برای معرف")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:N0}")]
        public float MinCreditOfRecommender { get; set; }


        [Display(Name = "حداکثر درصد خریدار")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public float MaxCreditOfBuyer { get; set; }
        [Display(Name = "حداقل درصد خریدار")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public float MinCreditOfBuyer { get; set; }

      
        [Display(Name = "توضیحات")]
        public string Description { get; set; }



        [Display(Name = "تاریخ ایجاد")]

        public DateTime CreateDate { get; set; }

        [Required]
        public int UserId { get; set; }


        [Display(Name = "حذف شده")]
        public bool IsDelete { get; set; }
    }
}
