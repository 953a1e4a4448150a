/*
 * Records one change to a customer's credit as a decimal amount plus a short direction flag,
 * linked to the customer, the store and the recording user, and optionally to an order.
 */
using EvraRo.DataLayer.Enteties.User;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.Credit
{
    /// <summary>
    /// جدول لاگ تغییرات اعتبری مشتریان
    /// </summary>
    public class CreditLogs
    {
        [Key]
        public long CreditId { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal Amount { get; set; }

        public short InOrDecreaseFlag { get; set; }
        public int CustomerId { get; set; }
        /// <summary>
        /// This is nullable, so a log row can exist without an order, and Order is then null.
        /// CustomerId, UserId and StoreId are non-nullable, which makes those links required.
        /// </summary>
        public int? OrderId { get; set; }

        /// <summary>
        /// This is a plain column with no ForeignKey attribute, so no relationship is built on it.
        /// </summary>
        public long? FromBuyCustomer { get; set; }
        public DateTime CreateDate { get; set; }
        public string Description { get; set; }

        public int UserId { get; set; }
        public int StoreId { get; set; }


        [ForeignKey("UserId")]
        public virtual User.User User { get; set; }

        [ForeignKey("CustomerId")]
        public virtual Customer.Customer Customer { get; set; }

        [ForeignKey("OrderId")]
        public virtual Order.Order Order { get; set; }

        [ForeignKey("StoreId")]
        public virtual Store.Store Store { set; get; }

       
    }
}
