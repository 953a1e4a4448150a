/*
 * Reports fund state for one store or all stores, lists a store's users and a user's orders, and
 * reads or adds a store's Financial entries.
 */
using EvraRo.DataLayer.Enteties.Financial;
using EvraRo.DataLayer.Enteties.Order;
using System.Collections.Generic;

namespace EvraRo.Core.Services.Interfaces
{
    public interface IFundService
    {
        /// <summary>
        /// StoreFund and StoreUserInfo are types nested in FundService.
        /// </summary>
        public FundService.StoreFund CheckMyStroreFund(int storeId);
        public List<FundService.StoreFund> CheckAllStroreFund();
        public List<FundService.StoreUserInfo> StoreUsers(int storeId);
        public List<Order> GetOrderByUserId(int? id);
        public List<Financial> StroreClearedList(int storeId); 
        public int AddClearedStore(Financial financial);
    }
}
