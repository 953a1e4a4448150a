/*
 * Reports, for every non-deleted user registered to a store, lifetime order figures and the same
 * figures limited to orders created after the store's latest clearing. StoreUsers builds a single
 * Entity Framework query that projects each user into a StoreUserInfo. The nested StoreFund holds
 * the figures of all the store's orders, the same for every user; the figures on StoreUserInfo
 * itself are those of the user's own orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Financial;
using Microsoft.EntityFrameworkCore;

namespace EvraRo.Core.Services
{
    public partial class FundService : IFundService
    {
        /// <summary>
        /// Returns one entry per user whose StoreId matches storeId and whose IsDelete is false. A
        /// storeId with no such users gives an empty list, not an error.
        /// </summary>
        public List<StoreUserInfo> StoreUsers(int storeId)
        {
            // Each AfterCleared figure follows one rule. If the store has no Financials rows, all
            // of the user's orders count. Otherwise only orders whose CreateDate is strictly later
            // than the cutoff count: the latest ClearedDateTime among those rows, or ten years
            // before now if the largest FinancialId is not above zero. For example, clearings on
            // the 1st and the 15th give a cutoff of the 15th, so an order created on the 20th is
            // counted and one created exactly at the cutoff is not. For Etebar, ?? 0 applies only
            // to the no-settlement branch.
            var result = _context.Users.Where(o => o.IsDelete == false).Where(o => o.StoreId == storeId)
                .Include(o => o.Orders).Include(o => o.Store).Include(o=>o.Store.Financials)
                .Select(o => new StoreUserInfo
                {
                    UserId = o.UserId,
                    Name = o.Nmae,
                    Family = o.Family,
                    BuyerCount = o.Orders.Count,
                    StoreFundInfo = new StoreFund
                    {
                        storeId = o.StoreId,
                        storeTitle = o.Store.Title,
                        OrderSum = o.Store.Orders.Sum(p => p.OrderSum),
                        EtebarKasrShode = o.Store.Orders.Sum(p => p.Etebar),
                        DiscountRecommender = o.Store.Orders.Sum(p => p.DiscountRecommender),
                        DiscountBuyer = o.Store.Orders.Sum(p => p.DiscountBuyer),
                        OrderSumAfterCleared = o.Store.Financials.Count() > 0 ? o.Store.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                            .Sum(p => p.OrderSum) : o.Store.Orders.Sum(p => p.OrderSum),
                        DiscountRecommenderAfterCleared = o.Store.Financials.Count() > 0 ? o.Store.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                            .Sum(p => p.DiscountRecommender) : o.Store.Orders.Sum(p => p.DiscountRecommender),
                        DiscountBuyerAfterCleared = o.Store.Financials.Count() > 0 ? o.Store.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                            .Sum(p => p.DiscountBuyer) : o.Store.Orders.Sum(p => p.DiscountBuyer),
                        EtebarKasrShodeAfterCleared = o.Store.Financials.Count() > 0 ? o.Store.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                            .Sum(p => p.Etebar) : o.Store.Orders.Sum(p => p.Etebar) ?? 0
                    },
                    DiscountBuyer = o.Orders.Sum(p => p.DiscountBuyer),
                    DiscountRecommender = o.Orders.Sum(p => p.DiscountRecommender),
                    EtebarKasrShode = o.Orders.Sum(p => p.Etebar),
                    OrderSum = o.Orders.Sum(p => p.OrderSum),
                    OrderSumAfterCleared = o.Store.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                        .Sum(p => p.OrderSum) : o.Orders.Sum(p => p.OrderSum),
                    DiscountRecommenderAfterCleared = o.Store.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                        .Sum(p => p.DiscountRecommender) : o.Orders.Sum(p => p.DiscountRecommender),
                    DiscountBuyerAfterCleared = o.Store.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                        .Sum(p => p.DiscountBuyer) : o.Orders.Sum(p => p.DiscountBuyer),
                    EtebarKasrShodeAfterCleared = o.Store.Financials.Count() > 0 ? o.Orders.Where(p => p.CreateDate > (o.Store.Financials.Max(s => s.FinancialId) > 0 ? o.Store.Financials.Max(s => s.ClearedDateTime) : DateTime.Now.AddYears(-10)))
                                        .Sum(p => p.Etebar) : o.Orders.Sum(p => p.Etebar) ?? 0
                });
            // The query is sent to the database here; the expressions above only describe it until
            // this call materialises the rows.
            return result.ToList();
        }
    }
}
