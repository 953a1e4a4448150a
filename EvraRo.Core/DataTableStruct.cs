/*
 * Carries one page of records plus the total count across all pages.
 */
using System.Collections.Generic;

    public  struct DataTableStruct<T>
    {
        public long TotalRecordCount;
        public List<T> Records;
        public string Result;
    }
