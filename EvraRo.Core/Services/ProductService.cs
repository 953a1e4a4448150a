/*
 * Reads products for list pages and builds a price grid of ampere rating against brand. GetAll and
 * GetAllWithDeleteds return one page plus the total count in a DataTableStruct. GetProductById
 * fetches one product with its Company. ProductPriceList runs raw SQL on the context's own
 * connection and returns a DataTable.
 */
using System;
using System.Linq;
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Product;
using Microsoft.EntityFrameworkCore;
using EvraRo.DataLayer.Enteties.Company;

namespace EvraRo.Core.Services
{
    public class ProductService : IProductService
    {
        private MyCmsContext _context;

        public ProductService(MyCmsContext context)
        {
            _context = context;
        }

        public DataTableStruct<Product> GetAll(int startIndex = 0, int pageSize = 1000000)
        {
            // The whole non-deleted list is loaded before paging, so TotalRecordCount is the full
            // count: with 25 products, startIndex 10 and pageSize 10 return items 11 to 20 with a
            // total of 25.
            var query = _context.Product.Include(p => p.Company).Where(p=>p.IsDelete==false).ToList();

            var mypage = query.Skip(startIndex).Take(pageSize).ToList();

            return new DataTableStruct<Product>
            {
                Records = mypage,
                Result = "Ok",
                TotalRecordCount = query.Count
            };
        }

        public DataTableStruct<Product> GetAllWithDeleteds(int startIndex = 0, int pageSize = 1000000)
        {
            // Same paging as GetAll, but soft-deleted products are included.
            var query = _context.Product.Include(p => p.Company).ToList();

            var mypage = query.Skip(startIndex).Take(pageSize).ToList();

            return new DataTableStruct<Product>
            {
                Records = mypage,
                Result = "Ok",
                TotalRecordCount = query.Count
            };
        }

        public System.Data.DataTable ProductPriceList(int startIndex, int pageSize)
        {
            // A dynamic pivot with one column per distinct Company title and one row per Ampere.
            // Each cell is the MAX of the price text, formatted with thousand separators and with
            // its last three characters cut off, so 1250000 becomes 1,250,000. Only non-deleted
            // products count, and rows are sorted by Ampere cast to an integer.
            string sql = @"
                            DECLARE @cols AS NVARCHAR(MAX), @query  AS NVARCHAR(MAX);

SET @cols = STUFF((SELECT distinct ',' + QUOTENAME(c.Title) 
            FROM Company c
            FOR XML PATH(''), TYPE
            ).value('.', 'NVARCHAR(MAX)') 
        ,1,1,'')


set @query = 'with cte as (SELECT Ampere,' + @cols + '  from 
            (
                select Ampere,Company.Title
                    , LEFT(CONVERT(VARCHAR, CAST(Price AS MONEY), 1), 
      LEN(CONVERT(VARCHAR, CAST(Price AS MONEY), 1)) - 3 
     )as Price
                from Product
                inner join company On Product.CompanyId=Company.CompanyId where Product.IsDelete = 0
           ) x
            pivot 
            (
                 max(Price)
                for Title in (' + @cols + ' )
            ) p)select * from cte order by cast(Ampere as int) asc '

execute(@query)
                            ";

            System.Data.DataTable dt = new System.Data.DataTable();
            var conn = _context.Database.GetDbConnection();
            // The prior state is kept so the connection is closed only if this method opened it,
            // which leaves a connection EF Core already had open as it was.
            var oldstate = conn.State;
            try
            {
                if (oldstate != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.CommandType = System.Data.CommandType.Text;
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Load reads every row of the pivot into dt and takes its columns from the
                        // result set.
                        dt.Load(reader);
                    }
                }
            }
            catch (Exception)
            {
                throw;// Pass the Exception to the caller
            }
            finally
            {
                if (oldstate != (System.Data.ConnectionState.Open))
                {
                    conn.Close();
                }
            }
            return dt;
        }

        public Product GetProductById(int productId)
        {
            // Returns null for an unknown id; deleted products are still found.
            return _context.Product.Include(p=>p.Company).Where(m => m.ProductId == productId).FirstOrDefault();
        }
    }

}
