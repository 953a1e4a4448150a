/*
 * Records customer credit movements and lists them newest first, either overall or for one
 * customer. Every list loads its Customer, Order, Store and User and is paged by row offset.
 * AddCreditLogs saves each entry at once and returns its CreditId.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Credit;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo.Core.Services
{
    public class CreditService: ICreditService
    {
        MyCmsContext _context;

        public CreditService(MyCmsContext context)
        {
            _context = context;
        }

        /// <summary>
        /// CreditId is read after SaveChanges, so it holds the value stored with the new row.
        /// </summary>
        public long AddCreditLogs(CreditLogs creditLogs)
        {
            _context.CreditLogs.Add(creditLogs);
            _context.SaveChanges();
            return creditLogs.CreditId;
        }

        /// <summary>
        /// jtStartIndex is a row offset, not a page number. For example, a start of 20 with a size
        /// of 10 skips the 20 newest entries and returns the next 10. When jtSorting is null,
        /// newest first is the only order applied; else the column it names ("CreateDate ASC"
        /// or "Amount DESC") orders the list.
        /// </summary>
        public List<CreditLogs> GetAllCreditLogs(int jtStartIndex = 0, int jtPageSize = 10, string jtSorting = null)
        {
            // Sorting, newest first or by the column jtSorting names, comes before Skip and Take,
            // so each page is cut from the full sorted list. Without that ordering, pages could
            // overlap or miss rows.
            var q = _context.CreditLogs.Include(c => c.Customer).Include(c => c.Order).Include(c => c.Store).Include(c => c.User).OrderByDescending(m => m.CreateDate);

            if (jtSorting != null)
            {
                if (jtSorting.Contains("ASC"))
                { q = q.OrderBy(s => EF.Property<object>(s, jtSorting.Replace(" ASC", null))); }
                else if (jtSorting.Contains("DESC"))
                { q = q.OrderByDescending(s => EF.Property<object>(s, jtSorting.Replace(" DESC", null))); }
            }

            return q.Skip(jtStartIndex).Take(jtPageSize).ToList();
        }


        public List<CreditLogs> GetCustomerCreditLogs(int customerId,int jtStartIndex = 0, int jtPageSize = 10, string jtSorting = null)
        {
            // The same query as the overall list, except that the Where clause comes before the
            // ordering and paging. The offset therefore counts only this customer's entries, and a
            // customer with none gets an empty list.
            var q = _context.CreditLogs.Include(c => c.Customer).Include(c => c.Order).Include(c => c.Store).Include(c => c.User)
                .Where(c => c.CustomerId == customerId)
                .OrderByDescending(m => m.CreateDate);

            if (jtSorting != null)
            {
                if (jtSorting.Contains("ASC"))
                { q = q.OrderBy(s => EF.Property<object>(s, jtSorting.Replace(" ASC", null))); }
                else if (jtSorting.Contains("DESC"))
                { q = q.OrderByDescending(s => EF.Property<object>(s, jtSorting.Replace(" DESC", null))); }
            }

            return q.Skip(jtStartIndex).Take(jtPageSize).ToList();
        }
    }
}
