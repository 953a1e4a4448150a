/*
 * Writes orders and their detail lines through one EF Core context and reads back a single detail
 * line with its product. Each write method saves immediately, and the add and update methods
 * return the order's key.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Order;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo.Core.Services
{
    public class OrderService : IOrderService
    {
        private MyCmsContext _context;

        public OrderService(MyCmsContext context)
        {
            _context = context;
        }

        public int AddOrder(Order order)
        {
            _context.Order.Add(order);
            _context.SaveChanges();
            // OrderId holds the database-generated key once SaveChanges returns.
            return order.OrderId;
        }

        public int AddOrderDetails(List<OrderDetail> orderDetails)
        {
            _context.AddRange(orderDetails);
            // Returns the count of entries saved rather than any id, so three new lines alone give
            // 3.
            return _context.SaveChanges();
        }

        public OrderDetail GetOrderDetailById(int orderdetailId)
        {
            // Gives null when no detail has that id; otherwise the Product is loaded with it.
            return _context.OrderDetail.Include(p => p.Product).Where(o => o.DetailId == orderdetailId).FirstOrDefault();
        }

        public int UpdateOrder(Order order)
        {
            // Update marks the order and the entities it reaches as modified, so all their columns
            // are written, not just the changed ones.
            _context.Order.Update(order);
            _context.SaveChanges();
            return order.OrderId;
        }
    }
}
