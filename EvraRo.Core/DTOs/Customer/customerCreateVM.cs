/*
 * A new customer as the SMS bot and the registration form hand it to CustomerService.SaveCustomer:
 * the customer's fields, the 5-digit code and its customer type, and an optional first car.
 */
using System;
using System.ComponentModel.DataAnnotations;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.QRCode;

namespace EvraRo.Core.DTOs.Customer
{
    public class customerCreateVM
    {
        [Display(Name = "نام")]
        public string Name { get; set; }

        [Display(Name = "نام خانوادگی")]
        public string Family { get; set; }

        [Display(Name = "موبایل")]
        [Required(ErrorMessage = "لطفا {0} را وارد کنید")]
        public long Mobile { get; set; }

        public string PhoneNumber { get; set; }
        public string NationalCode { get; set; }
        public string PostalCode { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// The birth date as a Shamsi string, e.g. 1370/05/12; SaveCustomer turns it into BirthDate.
        /// </summary>
        public string BirthDateStr { get; set; }
        public DateTime? BirthDate { get; set; }
        public int? Gender { get; set; }

        /// <summary>
        /// 1 when the customer has a company (CompanyTitle given).
        /// </summary>
        public int HaveCompany { get; set; }
        public string CompanyTitle { get; set; }
        public decimal? CreditAmount { get; set; }
        public decimal? IncreseAmount { get; set; }
        public float? CustomerMaxDiscount { get; set; }
        public float? CustomerMinDiscount { get; set; }
        public int? GroupId { get; set; }
        public int? RecommenderCustomerId { get; set; }
        public string Description { get; set; }
        public DateTime CreateDate { get; set; }
        public int UserId { get; set; }

        [Display(Name = "کد 5 رقمی")]
        public decimal QR { get; set; }
        public long QRID { get; set; }
        public int CustomerTypeId { get; set; }
        public QRCode QRCode { get; set; }

        public Car car { get; set; }
    }
}
