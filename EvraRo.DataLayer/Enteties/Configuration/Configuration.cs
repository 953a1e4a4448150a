/*
 * Holds one settings row: switches for storing sent and received SMS, four sale-related send
 * switches for the buyer and the referrer, and an optional customer type for the SMS panel.
 */
using EvraRo.DataLayer.Enteties.Customer;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace EvraRo.DataLayer.Enteties.Configuration
{
    /// <summary>
    /// جدول پیکربندی اطلاعات مربوط به تنظیمات
    /// </summary>
    public class Configuration
    {
        [Key]
        public int ConfigId { get; set; }
        [Display(Name = "ذخیر پیامک های ارسالی")]
        public bool SaveSendSmsInDb { get; set; }

        [Display(Name = "ذخیر پیامک های دریافتی")]
        public bool SaveReciveSmsInDb { get; set; }
        [Display(Name = "ارسال پیامک تبریک به مشتری پس از خرید")]

        public bool SendSmsToBuyerBeforSale { get; set; }

        [Display(Name = "ارسال پیامک منو به مشتری پس از خرید")]

        public bool SendMenuToBuyerBeforSale { get; set; }
        [Display(Name = "ارسال پیامک به معرف پس از خرید زیرمجموعه")]

        public bool SendSmsToRecommenderBeforSale { get; set; }
        [Display(Name = "ارسال منو به معرف پس از خرید زیرمجموعه")]

        public bool SendMenuToRecommenderBeforSale { get; set; }
        [Display(Name = "نوع مشتریان پنل پیامکی")]

        public int? CustomerTypeId { get; set; }
        [ForeignKey("CustomerTypeId")]
        public CustomerType CustomerType { get; set; }
    }
}
