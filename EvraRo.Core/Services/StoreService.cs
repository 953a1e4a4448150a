/*
 * Creates, edits and soft-deletes stores through one EF Core context. Delete reads the store with
 * GetStoreById, sets IsDelete and saves it through Edit, so the row stays in the table. Stores
 * hides such rows, while GetStoreById and StoreExists still see them.
 */
using EvraRo.Core.Services.Interfaces;
using EvraRo.DataLayer.Context;
using EvraRo.DataLayer.Enteties.Store;
using System.Collections.Generic;
using System.Linq;

namespace EvraRo.Core.Services
{
    public class StoreService : IStoreService
    {

        private readonly MyCmsContext _context;
        public StoreService(MyCmsContext context)
        {
            _context = context;
        }

        public int Create(Store store)
        {
            _context.Store.Add(store);
            _context.SaveChanges();
            // StoreId is the generated key, filled in by SaveChanges.
            return store.StoreId;
        }

        public void Delete(int storeId)
        {
            var store = this.GetStoreById(storeId);
            store.IsDelete = true;
            this.Edit(store);
        }

        public void Edit(Store store)
        {
            // Update marks every column as changed, so the whole store row is written.
            _context.Update(store);
            _context.SaveChanges();
        }

        public Store GetStoreById(int storeId)
        {
            return _context.Store.Where(m => m.StoreId == storeId).FirstOrDefault();
        }

        public List<Store> Stores()
        {
            return _context.Store.Where(p => p.IsDelete == false).ToList();
        }

        public bool StoreExists(int id)
        {
            return _context.Store.Any(e => e.StoreId == id);
        }
    }
}
