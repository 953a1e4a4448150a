/*
 * Joins a car type to a product and records the time of linking and the recording user.
 */
using System;
using EvraRo.DataLayer.Enteties.Car;
using EvraRo.DataLayer.Enteties.Product;
using System.ComponentModel.DataAnnotations;

namespace EvraRo.DataLayer.Enteties.CarTypeProduct
{
    /// <summary>
    /// جدول مربوط به نوع خودرو و آمپر و سایز مناسب
    /// </summary>
    public class CarTypeProduct
    {
        public CarTypeProduct()
        {

        }
      

        /// <summary>
        /// There is no [Key] and no Id property, so EF Core needs the key set in model
        /// configuration. CarTypeId and ProductId match their navigations by naming convention.
        /// </summary>
        public int CarTypeId { get; set; }
        public virtual CarType CarType { get; set; }
       

        public int ProductId { get; set; }
        public virtual Product.Product Product { get; set; }

        public DateTime DateTime { get; set; }


        [Required]
        public int UserId { get; set; }
    }
}
