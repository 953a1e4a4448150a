/*
 * Records store settlements as Financial rows and reads them back per store. It also declares two
 * display models in which each money total has an AfterCleared counterpart. AddClearedStore
 * timestamps and saves one settlement, and StroreClearedList returns every settlement for a store
 * with its Store loaded. Both methods work through the shared _context field.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Financial;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace EvraRo.Core.Services
{
    public partial class FundService : IFundService
    {
        #region Constructor DI Context


        public int AddClearedStore(Financial financial)
        {
            // The clearing time is always set here from the server's local clock, so any value the
            // caller put in ClearedDateTime is overwritten.
            financial.ClearedDateTime = DateTime.Now;
            _context.Financials.Add(financial);
            _context.SaveChanges();
            // FinancialId is read after SaveChanges because the database fills in the generated
            // key during the save; before that it still holds its default.
            return financial.FinancialId;
        }

        #endregion

        #region sub classes

        /// <summary>
        /// Money figures for one store, each amount in a plain and an AfterCleared form. All
        /// amounts use the "{0:n0}" format, which groups thousands and rounds away decimals, so
        /// 1234567.6 shows as 1,234,568 under an English culture.
        /// </summary>
        public class StoreFund
        {
            public int storeId { get; set; }

            public string storeTitle { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal OrderSum { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountBuyer { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountRecommender { get; set; }

            /// <summary>
            /// Nullable, unlike the other amounts, so a missing value shows blank rather than 0.
            /// </summary>
            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal? EtebarKasrShode { get; set; }


            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal OrderSumAfterCleared { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountBuyerAfterCleared { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountRecommenderAfterCleared { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal? EtebarKasrShodeAfterCleared { get; set; }

            public int LastOrderId { get; set; }

        }

        /// <summary>
        /// Per-user figures with the same plain and AfterCleared amount pairs as StoreFund, plus
        /// BuyerCount and the store's own totals nested in StoreFundInfo.
        /// </summary>
        public class StoreUserInfo
        {
            public int UserId { get; set; }

            public string Name { get; set; }

            public string Family { get; set; }

            public int BuyerCount { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal OrderSum { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountBuyer { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountRecommender { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal? EtebarKasrShode { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal OrderSumAfterCleared { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountBuyerAfterCleared { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal DiscountRecommenderAfterCleared { get; set; }

            [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:n0}")]
            public decimal? EtebarKasrShodeAfterCleared { get; set; }

            public FundService.StoreFund StoreFundInfo { get; set; }

        }
        #endregion


        /// <summary>
        /// Returns all Financial rows for storeId in database order, each with its Store loaded; an
        /// id with no settlements gives an empty list, not null.
        /// </summary>
        public List<Financial> StroreClearedList(int storeId)
        {

            return _context.Financials.Include(s => s.Store).Where(s => s.StoreId == storeId)
                                .ToList();
        }

    }


}
