/*
 * A sale made in a store by an operator to a customer, with its total, the buyer and recommender
 * discounts and the credit (Etebar) spent on it, and its detail lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvraRo.DataLayer.Enteties.Order
{
    /// <summary>
    /// جدول سفارشات
    /// </summary>
    public class Order
    {
        /// <summary>
        /// OrderId is an int key, so the database generates it on insert.
        /// </summary>
        [Key]
        [Display(Name = "کد سفارش")]
        public int OrderId { get; set; }

        [Display(Name = "مبلغ سفارش")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal OrderSum { get; set; }

        [Display(Name = "تخفیف خریدار")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal DiscountBuyer { get; set; }

        [Display(Name = "اعتبار معرف")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal DiscountRecommender { get; set; }

        /// <summary>
        /// Etebar is the only nullable amount in this class, so an order with no credit spent can
        /// hold null rather than zero.
        /// </summary>
        [Display(Name = "اعتبار کسر شده")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
        public decimal? Etebar { get; set; }

        [Display(Name = "تاریخ ثبت")]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// CustomerId is a non-nullable int, so the relationship is required and EF Core's default
        /// for required relationships is cascade delete.
        /// </summary>
        public int CustomerId { get; set; }

        [ForeignKey("CustomerId")]
        public virtual Customer.Customer Customer { get; set; }

        public int UserId { get; set; }

        [ForeignKey("UserId")]
        public virtual User.User User { get; set; }

        public int StoreId { get; set; }

        [ForeignKey("StoreId")]
        public virtual Store.Store Store { get; set; }

        /// <summary>
        /// The detail lines are the inverse of OrderDetail.Order, and they are loaded only when
        /// included or lazy-loaded.
        /// </summary>
        public virtual List<OrderDetail> OrderDetail { get; set; }
    }

    /// <summary>
    /// جدول جزییات سفارش
    /// </summary>
    public class OrderDetail
    {
        [Key]
        public int DetailId { get; set; }

        public int OrderId { get; set; }

        [ForeignKey("OrderId")]
        public virtual Order Order { get; set; }

        public int ProductId { get; set; }

        [ForeignKey("ProductId")]
        public virtual Product.Product Product { get; set; }

        /// <summary>
        /// CarId is nullable and has no navigation property, so a detail line may name no car.
        /// </summary>
        public int? CarId { get; set; }

        /// <summary>
        /// The warranty end date is nullable, so a line can have no warranty date.
        /// </summary>
        [Display(Name = "تاریخ پایان گارانتی")]
        public DateTime? VarantyExpireDate { get; set; }
    }
}
