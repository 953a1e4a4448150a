/*
 * A shop of the chain, with its operators (users), sales and clearings.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace EvraRo.DataLayer.Enteties.Store
{
    /// <summary>
    /// جدول فروشگاه ها
    /// </summary>
    public class Store
    {
        /// <summary>
        /// Primary key that User.StoreId points at through its ForeignKey attribute, and that the
        /// fund pages take as storeId.
        /// </summary>
        [Key]
        [Display(Name = "کد فروشگاه")]
        public int StoreId { get; set; }

        [Display(Name = "عنوان فروشگاه")]
        [Required(ErrorMessage = "لطفا فیلد {0} را وارد نمایید")]
        [MaxLength(250, ErrorMessage = "{0} نمی تواند بیشتر از {1} کاراکتر باشد .")]
        public string Title { get; set; }

        [Display(Name = "آدرس")]
        public string Address { get; set; }

        [Display(Name = "تلفن")]
        public string Phone { get; set; }

        [Display(Name = "مسئول")]
        public string Responsible { get; set; }

        [Display(Name = "موبایل")]
        public string Mobile { get; set; }

        /// <summary>
        /// Marks a store as deleted while its row stays, so its users, orders and clearings still
        /// refer to it.
        /// </summary>
        [Display(Name = "حذف شده")]
        public bool IsDelete { get; set; }

        public virtual ICollection<User.User> User { get; set; }

        public virtual ICollection<Order.Order> Orders { get; set; }

        public virtual ICollection<Financial.Financial> Financials { get; set; }
    }
}
