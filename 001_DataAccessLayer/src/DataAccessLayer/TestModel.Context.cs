/*
 * Provides an ObjectContext over the TestEntities container, with lazily built queries for the
 * Customer and CustomerInvoice sets and helpers that attach new objects for insertion; nothing is
 * written until SaveChanges runs on the context.
 */
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;

namespace DataAccessLayer
{
    public class TestEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Looks up the connection string named TestEntities in the application configuration; the
        /// second argument names the default container.
        /// </summary>
        public TestEntities()
            : base("name=TestEntities", "TestEntities")
        {
        }
    
        /// <summary>
        /// Takes a full connection string instead of a configuration entry name.
        /// </summary>
        public TestEntities(string connectionString)
            : base(connectionString, "TestEntities")
        {
        }
    
        public TestEntities(EntityConnection connection)
            : base(connection, "TestEntities")
        {
        }

        #endregion

        #region ObjectSet Properties

        public ObjectQuery<Customer> Customer
        {
            get
            {
                // Builds the query on first access and reuses it for later reads on this context
                // instance.
                if ((_Customer == null))
                {
                    _Customer = base.CreateQuery<Customer>("[Customer]");
                }
                return _Customer;
            }
        }
        private ObjectQuery<Customer> _Customer;
    
        public ObjectQuery<CustomerInvoice> CustomerInvoice
        {
            get
            {
                if ((_CustomerInvoice == null))
                {
                    _CustomerInvoice = base.CreateQuery<CustomerInvoice>("[CustomerInvoice]");
                }
                return _CustomerInvoice;
            }
        }
        private ObjectQuery<CustomerInvoice> _CustomerInvoice;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Adds a new object to the Customer EntitySet.
        /// </summary>
        public void AddToCustomer(Customer customer)
        {
            // The set name must match the model's entity set; the object stays pending until
            // SaveChanges.
            base.AddObject("Customer", customer);
        }
    
        /// <summary>
        /// Adds a new object to the CustomerInvoice EntitySet.
        /// </summary>
        public void AddToCustomerInvoice(CustomerInvoice customerInvoice)
        {
            base.AddObject("CustomerInvoice", customerInvoice);
        }

        #endregion
    }
}
