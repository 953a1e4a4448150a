/*
 * Fetches one user's orders from the context with each order's User loaded, highest OrderId first,
 * and throws when the id is null or no order matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Order;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Core.Services
{
    public partial class FundService :IFundService
    {

        public List<Order> GetOrderByUserId(int? id)
        {
            if(id ==null )
                throw new Exception("کد ارسالی نمی تواند خالی باشد");
            int userId;
            if (!int.TryParse(id.ToString(),out userId))
               throw new Exception("کد ارسالی صحیح نمی باشد");
            // Nothing runs yet, because the query is deferred until a ToList call. Orders with ids
            // 3, 12 and 9 come back as 12, 9, 3.
            var userOrders =_context.Order.Include(o=>o.User).Where(c => c.UserId == userId).OrderByDescending(m=>m.OrderId);
             if(userOrders.ToList().Count == 0)
                throw new Exception("تعداد فروش این کاربر 0 می باشد"); 
            
            // Runs the query again to build the list that is returned.
            return userOrders.ToList();
            


        }
    }
}
