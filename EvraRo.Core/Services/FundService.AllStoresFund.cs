/*
 * Builds a per-store settlement summary in one EF Core query: each non-deleted store is projected
 * into a StoreFund holding order totals, both overall and since its last payout, and the results
 * are materialised into a list.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Store;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo.Core.Services
{
    public partial class FundService : IFundService
    {
        /// <summary>
        /// Returns one StoreFund per store whose IsDelete is false, or an empty list when there is
        /// no such store.
        /// </summary>
        public List<StoreFund> CheckAllStroreFund()
        {
            // The "after cleared" fields count only orders whose CreateDate is strictly later than
            // the latest ClearedDateTime among the store's Financials, so an order stamped exactly
            // at that time is excluded. A store with no Financials rows gets its overall sums
            // instead, and Etebar sums that come back null become 0.
            return _context.Store.Where(o => o.IsDelete == false).Include(o => o.Orders).Include(o => o.User).Include(o => o.Financials).Select(o => new StoreFund
            {
                storeId = o.StoreId,
                storeTitle = o.Title,
                OrderSum = o.Orders.Sum(p => p.OrderSum),
                EtebarKasrShode = o.Orders.Sum(p => p.Etebar) != null ? o.Orders.Sum(p => p.Etebar) : 0,
                DiscountRecommender = o.Orders.Sum(p => p.DiscountRecommender),
                DiscountBuyer = o.Orders.Sum(p => p.DiscountBuyer),
                OrderSumAfterCleared = o.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Financials.Max(s => s.FinancialId) > 0 ? o.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.OrderSum) : o.Orders.Sum(p => p.OrderSum),
                DiscountRecommenderAfterCleared = o.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Financials.Max(s => s.FinancialId) > 0 ? o.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.DiscountRecommender) : o.Orders.Sum(p => p.DiscountRecommender),
                DiscountBuyerAfterCleared = o.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Financials.Max(s => s.FinancialId) > 0 ? o.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.DiscountBuyer) : o.Orders.Sum(p => p.DiscountBuyer),
                EtebarKasrShodeAfterCleared = o.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Financials.Max(s => s.FinancialId) > 0 ? o.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.Etebar) : (o.Orders.Sum(p => p.Etebar) != null ? o.Orders.Sum(p => p.Etebar) : 0),
            }).ToList();
        }
    }
}
