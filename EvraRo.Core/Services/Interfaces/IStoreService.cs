/*
 * Lists stores, gets one by id, creates one returning an int, edits, deletes by id, and checks
 * existence by id.
 */
using EvraRo.DataLayer.Enteties.Store;
using System.Collections.Generic;

namespace EvraRo.Core.Services.Interfaces
{
    public interface IStoreService
    {
        public List<Store> Stores();
        public Store GetStoreById(int storeId);
        public int Create(Store store);
        public void Edit(Store store);
        public void Delete(int storeId);
        public bool StoreExists(int id);
    }
}
