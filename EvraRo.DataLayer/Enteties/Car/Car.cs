/*
 * Defines a car, which is tied to one customer and one car type, and defines the car type itself.
 * A car type lists up to four suitable ampere values as text and, through CarTypeProducts, the
 * products linked to it. A car holds a required plate, an optional color, year and description,
 * the recording user and a deletion flag.
 */
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.Customer;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.Car
{
    /// <summary>
    /// جدول خودرو
    /// </summary>
    public class Car
    {
        public Car()
        {

        }
        [Key]
        [Display(Name = "کد خودرو")]
        public int CarId { get; set; }
        [Display(Name = "پلاک خودرو")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string Plek { get; set; }

        [Display(Name = "رنگ خودرو")]

        public string Color { get; set; }


        [Display(Name = "سال ساخت خودرو")]
        public string CarYear { get; set; }

        [Display(Name = "توضیحات")]
        public string Description { get; set; }

        [Display(Name = "تاریخ ایجاد")]
        public DateTime CreateDate { get; set; }


        [Display(Name = "کد مشتری")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public int CustomerId { get; set; }

        [ForeignKey("CustomerId")]
        public virtual Customer.Customer Customer { get; set; }


        [Display(Name = "کد نوع خودرو")]
        public int CarTypeId { get; set; }

        [ForeignKey("CarTypeId")]
        public virtual CarType CarType { get; set; }


        [Required]
        public int UserId { get; set; }


        [Display(Name = "حذف شده")]
        public bool IsDelete { get; set; }



    }


    /// <summary>
    /// جدول نوع خودرو
    /// </summary>
    public class CarType
    {
        public CarType()
        {

        }

        [Key]
        [Display(Name = "کد نوع خودرو")]
        public int CarTypeId { get; set; }

        [Display(Name = "عنوان نوع خودرو")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string Title { get; set; }

        [Display(Name = "آمپر مناسب نوع 1")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public string FirstProperAmpere { get; set; }


        [Display(Name = "آمپر مناسب نوع 2")]

        public string TwoProperAmpere { get; set; }


        [Display(Name = "آمپر مناسب نوع 3")]

        public string ThereProperAmpere { get; set; }

        [Display(Name = "آمپر مناسب نوع 4")]

        public string FoureProperAmpere { get; set; }


        [Display(Name = "توضیحات")]
        public string Description { get; set; }

        [Display(Name = "تاریخ ایجاد")]
        public DateTime CreateDate { get; set; }


        /// <summary>
        /// This is the inverse side of CarTypeProduct.CarType, made of the join rows that pair this
        /// type with products. It stays null until loaded, since nothing initializes it.
        /// </summary>
        public ICollection<CarTypeProduct.CarTypeProduct> CarTypeProducts { get; set; }

        [Required]
        public int UserId { get; set; }

        [Display(Name = "حذف شده")]
        public bool IsDelete { get; set; }
    }


}
