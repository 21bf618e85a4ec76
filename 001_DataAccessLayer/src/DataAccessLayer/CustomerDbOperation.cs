using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccessLayer
{
    /// <summary>
    /// Performs database operations on customer table
    /// </summary>
    public class CustomerDbOperation : IDatabaseOperation<Customer>
    {
        TestEntities testEntities;

        /// <summary>
        /// Save the customer record in database
        /// </summary>
        /// <param name="record">Save Customer Information</param>
        /// <returns>Added Customer Id</returns>
        public int SaveRecord(Customer record)
        {
            try
            {
                testEntities = new TestEntities();
                testEntities.AddToCustomer(record);
                testEntities.SaveChanges();
            }
            finally
            {
                //Call dispose to release the space in memory.
                testEntities.Dispose();
            }
            // Read after SaveChanges, so a key set by the store is already on the record.
            return record.CId;
        }

        /// <summary>
        /// Update the customer record
        /// </summary>
        /// <param name="record">Update Customer Information</param>
        /// <returns>Status of the result</returns>
        public bool UpdateRecord(Customer record)
        {
            bool status = false;
            try
            {
                testEntities = new TestEntities();
                // The key is built from the record's CId, which is the entity key property of
                // Customer.
                var original = testEntities.CreateEntityKey("Customer", record);
                object originalItem = null;
                if (testEntities.TryGetObjectByKey(original, out originalItem))
                {
                    // Copies the record's scalar values onto the tracked original, which
                    // TryGetObjectByKey must load first.
                    testEntities.ApplyPropertyChanges(original.EntitySetName, record);
                    status = true;
                }
                testEntities.SaveChanges();
                testEntities.Dispose();
            }
            catch (Exception)
            {
                // Any failure during lookup or save returns false instead of throwing.
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Get the customer record
        /// </summary>
        /// <param name="record">Search Criteria</param>
        /// <returns>Record(s) that match the criteria</returns>
        public List<Customer> GetRecord(Customer record)
        {
            IQueryable<Customer> customers;
            testEntities = new TestEntities();
            customers = testEntities.Customer.AsQueryable<Customer>();
            // Filters combine with AND. A CId of zero or less and empty strings are ignored, so a
            // blank record returns every customer.
            if (record.CId > 0)
            {
                customers = customers.Where(c => c.CId == record.CId);
            }
            if (!string.IsNullOrEmpty(record.CFirstName))
            {
                // Contains matches substrings, so "an" finds both Ann and Dana.
                customers = customers.Where(c => c.CFirstName.Contains(record.CFirstName));
            }
            if (!string.IsNullOrEmpty(record.CLastName))
            {
                customers = customers.Where(c => c.CLastName.Contains(record.CLastName));
            }
            if (!string.IsNullOrEmpty(record.CAddress))
            {
                customers = customers.Where(c => c.CAddress.Contains(record.CAddress));
            }

            return customers.ToList<Customer>();

        }

        /// <summary>
        /// Delete the customer record
        /// </summary>
        /// <param name="record">Customer information</param>
        /// <returns>Status of result</returns>
        public bool DeleteRecord(Customer record)
        {
            testEntities = new TestEntities();
            // Only CId is compared, and the record's other fields are ignored.
            Customer customer = testEntities.Customer.FirstOrDefault(c => c.CId == record.CId);
            if (customer == null)
            {
                testEntities.Dispose();
                return false;
            }
            testEntities.DeleteObject(customer);
            testEntities.SaveChanges();
            testEntities.Dispose();
            return true;
        }
    }
}
