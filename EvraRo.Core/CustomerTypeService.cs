/*
 * Lists every customer type stored in the context, read in full with no filtering or ordering.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Customer;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo
.Core.Services
{
    public class CustomerTypeService : ICustomerTypeService
    {
        MyCmsContext _context;

        public CustomerTypeService(MyCmsContext context)
        {
            _context = context;
        }

       
        /// <summary>
        /// Returns all rows, and an empty table gives an empty list.
        /// </summary>
        public List<CustomerType> GetAllCustomerTypes()
        {
            return _context.CustomerType.ToList();
        }

    }
}
