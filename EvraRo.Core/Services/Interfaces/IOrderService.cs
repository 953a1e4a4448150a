/*
 * Adds an order and its detail lines in separate calls, updates orders, and reads one detail by
 * id.
 */
using System.Collections.Generic;
using EvraRo.DataLayer.Enteties.Order;

namespace EvraRo.Core.Services.Interfaces
{
    public interface IOrderService
    {
        int AddOrder(Order order);
        int AddOrderDetails(List<OrderDetail> orderDetails);
        int UpdateOrder(Order order);

        OrderDetail GetOrderDetailById(int orderdetailId);

    }
}
