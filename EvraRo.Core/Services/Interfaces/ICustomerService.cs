/*
 * Finds customers by id, by name and family, or by mobile, checks whether a mobile already exists,
 * saves a new customer from customerCreateVM and updates existing ones.
 */
using System.Collections.Generic;
using EvraRo.Core.DTOs.Customer;
using EvraRo.DataLayer.Enteties.Customer;

namespace EvraRo.Core.Services.Interfaces
{
    public interface ICustomerService
    {
        Customer GetCustomerById(long CustomerId);
        List<Customer> GetCustomerByFullName(string name, string family);
        Customer GetCustomerByIdWithQR(long CustomerId);
        bool isExistCustomerByMobile(string Moile);
        /// <summary>
        /// Mobile lookup is overloaded: this overload takes a string, and the one below takes a
        /// long.
        /// </summary>
        Customer GetCustomerByMobile(string Moile);
        int SaveCustomer(customerCreateVM customerViewModel);
        Customer GetCustomerByMobile(long mobile);
        Customer GetCustomerOrdersByMobile(long mobile);

        int updateNameAndFamilyCustomer(Customer customer);

        int updateCustomer(Customer customer);
    }
}
