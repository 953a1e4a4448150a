/*
 * Builds one store's fund summary in a single Entity Framework query. It computes all-time sums of
 * order totals, credit used and both discounts. It then computes the same sums limited to orders
 * created after the store's latest clearing date, plus the highest order id in that window.
 */
using System;
using System.Linq;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Order;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Core.Services
{
    public partial class FundService : IFundService
    {
        /// <summary>
        /// Returns the summary for storeId. If no store has that id, the list is empty and the [0]
        /// index throws ArgumentOutOfRangeException, so callers must pass an existing store.
        /// </summary>
        public StoreFund CheckMyStroreFund(int storeId)
        {
            // Each AfterCleared value uses the latest ClearedDateTime across the store's
            // Financials as a strict cutoff, taken independently of which row has the highest
            // FinancialId. For example, with clearings on the 1st and the 20th, only orders
            // created after the 20th count. A store with no Financials falls back to all-order
            // totals, and a non-positive highest FinancialId moves the cutoff to ten years before
            // now.
            return _context.Store.Where(o => o.StoreId == storeId)
                    .Include(o => o.Orders)
                    .Include(o => o.User)
                    .Include(o => o.Financials).Select(o => new StoreFund
                    {
                        storeId = o.StoreId,
                        storeTitle = o.Title,
                        OrderSum = o.Orders.Sum(p => p.OrderSum),
                        EtebarKasrShode = o.Orders.Sum(p => p.Etebar),
                        DiscountRecommender = o.Orders.Sum(p => p.DiscountRecommender),
                        DiscountBuyer = o.Orders.Sum(p => p.DiscountBuyer),
                        OrderSumAfterCleared = o.Financials.Count() > 0 ?
                        o.Orders.Where(p => p.CreateDate > (o.Financials
                       .Max(s => s.FinancialId) > 0 ? o.Financials
                       .Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.OrderSum) : o.Orders.Sum(p => p.OrderSum),

                        DiscountRecommenderAfterCleared = o.Financials.Count() > 0 ?
                       o.Orders.Where(p => p.CreateDate > (o.Financials
                       .Max(s => s.FinancialId) > 0 ? o.Financials
                       .Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.DiscountRecommender) : o.Orders.Sum(p => p.DiscountRecommender),

                        DiscountBuyerAfterCleared = o.Financials.Count() > 0 ?
                        o.Orders.Where(p => p.CreateDate > (o.Financials
                        .Max(s => s.FinancialId) > 0 ? o.Financials
                        .Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.DiscountBuyer) : o.Orders.Sum(p => p.DiscountBuyer),

                        EtebarKasrShodeAfterCleared = o.Financials.Count() > 0 ?
                        o.Orders.Where(p => p.CreateDate > (o.Financials
                        .Max(s => s.FinancialId) > 0 ? o.Financials
                        .Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10))).Sum(p => p.Etebar) :
                        o.Orders.Sum(p => p.Etebar) != null ? o.Orders.Sum(p => p.Etebar) : 0,

                        LastOrderId = o.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Financials
                        .Max(s => s.FinancialId) > 0 ? o.Financials
                        .Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                        .DefaultIfEmpty().Max(m => (int?)m.OrderId) ?? 0 : o.Orders.Max(s => (int?)s.OrderId) ?? 0,
                    }).ToList()[0];
        }
    }
}
