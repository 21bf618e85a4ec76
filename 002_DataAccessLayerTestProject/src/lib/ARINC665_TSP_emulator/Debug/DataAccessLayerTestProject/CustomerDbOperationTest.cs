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
            cust_obj.CId = 3;
            cust_obj.CFirstName = "Alice_UPdated";
            cust_obj.CAddress = "address";
            cust_obj.CLastName = "Sample";
            //Act
            bool i = obj.UpdateRecord(cust_obj);
            //Assert
            Assert.IsTrue(i);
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
            TestContext.WriteLine("deleteobject id {0}", this.deletecustid);
            cust_obj.CId = this.deletecustid;
            //Act
            bool i=obj.DeleteRecord(cust_obj);
            //Assert
            Assert.IsTrue(i);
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
            cust_obj.CId = 1;
            //Act
            System.Collections.Generic.List<DataAccessLayer.Customer> li = obj.GetRecord(cust_obj);
            //Assert
            Assert.IsTrue(li.Count > 0);
        }
    }
}
