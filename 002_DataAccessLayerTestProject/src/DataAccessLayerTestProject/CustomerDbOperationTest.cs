using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace DataAccessLayerTestProject
{
    /// <summary>
    ///Tests for the customer database operations
    ///</summary>
    [TestClass]
    public class CustomerDbOperationTest
    {
        private TestContext testContextInstance;
        private int deletecustid;
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        /// <summary>
        /// To Test the save records
        /// </summary>
        [TestMethod]
        public void SaveRecordTest()
        {
            //Arrange
            DataAccessLayer.CustomerDbOperation obj = new DataAccessLayer.CustomerDbOperation();
            DataAccessLayer.Customer cust_obj = new DataAccessLayer.Customer();
            // With CId 0 the record is inserted as new, so a result above 0 shows the database
            // assigned an id.
            cust_obj.CId=0;
            cust_obj.CFirstName="Alice";
            cust_obj.CAddress="address";
            cust_obj.CLastName="Sample";
            //Act
            int i=obj.SaveRecord(cust_obj);
            //Assert
            deletecustid = i;
            Assert.IsTrue(i > 0);
        }

        /// <summary>
        /// To Test the update record
        /// </summary>
        [TestMethod]
        public void UpdateRecordTest()
        {
            //Arrange
            DataAccessLayer.CustomerDbOperation obj = new DataAccessLayer.CustomerDbOperation();
            DataAccessLayer.Customer cust_obj = new DataAccessLayer.Customer();
            // The row is saved first so the update has an existing id to match. The fields set
            // below then replace the stored values.
            cust_obj.CId = obj.SaveRecord(DataAccessLayer.Customer.CreateCustomer(0, "Alice", "Sample"));
            cust_obj.CFirstName = "Alice_UPdated";
            cust_obj.CAddress = "address";
            cust_obj.CLastName = "Sample";
            //Act
            bool i = obj.UpdateRecord(cust_obj);
            //Assert
            Assert.IsTrue(i);
            // Single fails if the lookup finds no row or several rows, so this also checks that
            // the update did not add a row.
            Assert.AreEqual("Alice_UPdated", obj.GetRecord(cust_obj).Single().CFirstName);
            //A customer that is not in the table, and a name that the database refuses, are not updated
            Assert.IsFalse(obj.UpdateRecord(DataAccessLayer.Customer.CreateCustomer(0, "Alice", "Sample")));
            // PostgreSQL text cannot hold a NUL character. UpdateRecord must return false here
            // rather than throw.
            cust_obj.CFirstName = "Alice\0";
            Assert.IsFalse(obj.UpdateRecord(cust_obj));
        }

        /// <summary>
        /// To test the delete record
        /// </summary>
        [TestMethod]
        public void DeleteRecordTest()
        {
            //Arrange
            DataAccessLayer.CustomerDbOperation obj = new DataAccessLayer.CustomerDbOperation();
            DataAccessLayer.Customer cust_obj = new DataAccessLayer.Customer();
            this.deletecustid = obj.SaveRecord(DataAccessLayer.Customer.CreateCustomer(0, "Alice", "Sample"));
            TestContext.WriteLine("deleteobject id {0}", this.deletecustid);
            cust_obj.CId = this.deletecustid;
            //Act
            bool i=obj.DeleteRecord(cust_obj);
            //Assert
            Assert.IsTrue(i);
            // A count of 0 shows the row is gone from the database, not just reported as deleted.
            Assert.AreEqual(0, obj.GetRecord(cust_obj).Count);
            //A customer that is no longer there is not deleted
            Assert.IsFalse(obj.DeleteRecord(cust_obj));
        }

        /// <summary>
        /// To Test the get records
        /// </summary>
        [TestMethod]
        public void GetRecordTest()
        {
            //Arrange
            DataAccessLayer.CustomerDbOperation obj = new DataAccessLayer.CustomerDbOperation();
            DataAccessLayer.Customer cust_obj = new DataAccessLayer.Customer();
            // Other tests also save "Alice Sample", so only the id can make this lookup return a
            // single row.
            cust_obj.CId = obj.SaveRecord(DataAccessLayer.Customer.CreateCustomer(0, "Alice", "Sample"));
            //Act
            System.Collections.Generic.List<DataAccessLayer.Customer> li = obj.GetRecord(cust_obj);
            //Assert
            Assert.AreEqual(cust_obj.CId, li.Single().CId);
        }

        /// <summary>
        /// To Test that the get records leaves out a customer that matches one filled in field but not another
        /// </summary>
        [TestMethod]
        public void GetRecordFilterTest()
        {
            //Arrange
            DataAccessLayer.CustomerDbOperation obj = new DataAccessLayer.CustomerDbOperation();
            // A fresh GUID keeps the names from matching rows left by other tests or earlier runs.
            // Example: first name "Alice<guid>" contains "<guid>", and "Sample" contains "ampl"
            // but "Other" does not. Only the first customer matches both filled-in fields.
            string firstName = Guid.NewGuid().ToString();
            int id = obj.SaveRecord(DataAccessLayer.Customer.CreateCustomer(0, "Alice" + firstName, "Sample"));
            // This customer has the same first name but a different last name, so it must be left
            // out.
            obj.SaveRecord(DataAccessLayer.Customer.CreateCustomer(0, "Alice" + firstName, "Other"));
            //Act
            System.Collections.Generic.List<DataAccessLayer.Customer> li = obj.GetRecord(DataAccessLayer.Customer.CreateCustomer(0, firstName, "ampl"));
            //Assert
            Assert.AreEqual(id, li.Single().CId);
        }

        /// <summary>
        /// To Test the invoices of a customer
        /// </summary>
        [TestMethod]
        public void CustomerInvoiceTest()
        {
            //Arrange
            int id = new DataAccessLayer.CustomerDbOperation().SaveRecord(DataAccessLayer.Customer.CreateCustomer(0, "Alice", "Sample"));
            // The invoice is saved through its own context, which is disposed before the assert.
            // The second context therefore reads from the database, not from cached objects.
            using (DataAccessLayer.TestEntities testEntities = new DataAccessLayer.TestEntities())
            {
                DataAccessLayer.CustomerInvoice invoice = DataAccessLayer.CustomerInvoice.CreateCustomerInvoice(0, DateTime.Today, 12.5m);
                // The customer must be tracked by the same context that the invoice is added to.
                invoice.Customer = testEntities.Customer.First(c => c.CId == id);
                //Act
                testEntities.AddToCustomerInvoice(invoice);
                testEntities.SaveChanges();
            }
            //Assert
            using (DataAccessLayer.TestEntities testEntities = new DataAccessLayer.TestEntities())
            {
                DataAccessLayer.Customer customer = testEntities.Customer.First(c => c.CId == id);
                // Without Load, the invoice collection stays empty and Single would throw.
                customer.CustomerInvoice.Load();
                DataAccessLayer.CustomerInvoice invoice = customer.CustomerInvoice.Single();
                Assert.AreEqual(12.5m, invoice.Amount);
                Assert.AreEqual(DateTime.Today, invoice.Date);
                // The context returns the tracked customer for the invoice's reference, so both
                // are the same object.
                Assert.AreSame(customer, invoice.Customer);
            }
        }
    }
}
