/*
 * Pages products, with or without deleted ones, into DataTableStruct, builds a price list as a
 * DataTable, and fetches one product.
 */
using System.Data;
using EvraRo.DataLayer.Enteties.Product;

namespace EvraRo.Core.Services.Interfaces
{
    public interface IProductService
    {
        DataTableStruct<Product> GetAll(int startIndex, int pageSize);

        DataTableStruct<Product> GetAllWithDeleteds(int startIndex, int pageSize);

        DataTable ProductPriceList(int startIndex, int pageSize);

        Product GetProductById(int productId);
    }
}
