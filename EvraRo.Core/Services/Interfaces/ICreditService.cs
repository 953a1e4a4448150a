/*
 * Reads credit logs in pages, either system-wide or for one customer, and appends new log entries.
 */
using EvraRo.DataLayer.Enteties.Credit;
using System.Collections.Generic;

namespace EvraRo.Core.Services.Interfaces
{
    public interface ICreditService
    {
        /// <summary>
        /// By default jtStartIndex is 0, jtPageSize is 10 and jtSorting is null, giving the first
        /// ten rows.
        /// </summary>
        List<CreditLogs> GetAllCreditLogs(int jtStartIndex=0, int jtPageSize=10, string jtSorting =null);
        List<CreditLogs> GetCustomerCreditLogs(int customerId, int jtStartIndex =0, int jtPageSize =10, string jtSorting =null);
        long AddCreditLogs(CreditLogs creditLogs);
    }
}
