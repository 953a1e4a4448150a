/*
 * A 5-digit customer code of one customer type; Status is true once a customer holds it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.QRCode
{
    /// <summary>
    /// جدول کدهای QR
    /// </summary>
    public class QRCode
    {
        [Key]
        [Display(Name = "شناسه")]
        public long ID { get; set; }

        [Display(Name = "کد 5 رقمی")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        public decimal QR { get; set; }

        [Display(Name = "استفاده شده")]
        public bool Status { get; set; }

        [Display(Name = "نوع مشتری")]
        public int CustomerTypeId { get; set; }

        [ForeignKey("CustomerTypeId")]
        public virtual Customer.CustomerType CustomerType { get; set; }

        public int UserId { get; set; }
    }
}
