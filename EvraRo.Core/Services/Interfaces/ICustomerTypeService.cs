/*
 * Lists every customer type, with no filtering or paging in the contract.
 */
using EvraRo.DataLayer.Enteties.Customer;
using System.Collections.Generic;


namespace EvraRo.Core.Services.Interfaces
{
    public interface ICustomerTypeService
    {
        List<CustomerType> GetAllCustomerTypes();

    }
}
