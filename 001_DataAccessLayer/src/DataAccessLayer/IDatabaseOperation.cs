/*
 * Declares save, update, search and delete over records of type T.
 */
using System.Collections.Generic;

namespace DataAccessLayer
{
    public interface IDatabaseOperation<T>
    {
        int SaveRecord(T record);
        bool UpdateRecord(T record);
        List<T> GetRecord(T record);
        bool DeleteRecord(T record);
    }
}
