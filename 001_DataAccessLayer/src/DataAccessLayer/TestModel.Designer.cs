using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("TestModel", "FK_CustomerInvoice_Customer", "Customer", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(DataAccessLayer.Customer), "CustomerInvoice", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(DataAccessLayer.CustomerInvoice))]

#endregion

namespace DataAccessLayer
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestModel", Name="Customer")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Customer : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Customer object.
        /// </summary>
        /// <param name="cId">Initial value of the CId property.</param>
        /// <param name="cFirstName">Initial value of the CFirstName property.</param>
        /// <param name="cLastName">Initial value of the CLastName property.</param>
        public static Customer CreateCustomer(global::System.Int32 cId, global::System.String cFirstName, global::System.String cLastName)
        {
            Customer customer = new Customer();
            customer.CId = cId;
            customer.CFirstName = cFirstName;
            customer.CLastName = cLastName;
            return customer;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 CId
        {
            get
            {
                return _CId;
            }
            set
            {
                ReportPropertyChanging("CId");
                _CId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CId");
            }
        }
        private global::System.Int32 _CId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CFirstName
        {
            get
            {
                return _CFirstName;
            }
            set
            {
                ReportPropertyChanging("CFirstName");
                _CFirstName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CFirstName");
            }
        }
        private global::System.String _CFirstName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CLastName
        {
            get
            {
                return _CLastName;
            }
            set
            {
                ReportPropertyChanging("CLastName");
                _CLastName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CLastName");
            }
        }
        private global::System.String _CLastName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String CAddress
        {
            get
            {
                return _CAddress;
            }
            set
            {
                ReportPropertyChanging("CAddress");
                _CAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CAddress");
            }
        }
        private global::System.String _CAddress;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TestModel", "FK_CustomerInvoice_Customer", "CustomerInvoice")]
        public EntityCollection<CustomerInvoice> CustomerInvoice
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CustomerInvoice>("TestModel.FK_CustomerInvoice_Customer", "CustomerInvoice");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CustomerInvoice>("TestModel.FK_CustomerInvoice_Customer", "CustomerInvoice", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestModel", Name="CustomerInvoice")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CustomerInvoice : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CustomerInvoice object.
        /// </summary>
        /// <param name="invoiceId">Initial value of the InvoiceId property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="amount">Initial value of the Amount property.</param>
        public static CustomerInvoice CreateCustomerInvoice(global::System.Int32 invoiceId, global::System.DateTime date, global::System.Decimal amount)
        {
            CustomerInvoice customerInvoice = new CustomerInvoice();
            customerInvoice.InvoiceId = invoiceId;
            customerInvoice.Date = date;
            customerInvoice.Amount = amount;
            return customerInvoice;
        }

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 InvoiceId
        {
            get
            {
                return _InvoiceId;
            }
            set
            {
                ReportPropertyChanging("InvoiceId");
                _InvoiceId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InvoiceId");
            }
        }
        private global::System.Int32 _InvoiceId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                ReportPropertyChanging("Amount");
                _Amount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Amount");
            }
        }
        private global::System.Decimal _Amount;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TestModel", "FK_CustomerInvoice_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("TestModel.FK_CustomerInvoice_Customer", "Customer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("TestModel.FK_CustomerInvoice_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("TestModel.FK_CustomerInvoice_Customer", "Customer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("TestModel.FK_CustomerInvoice_Customer", "Customer", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
