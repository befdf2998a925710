namespace SieReader
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.sie.se/sie5")]
    [XmlRootAttribute(Namespace = "http://www.sie.se/sie5", IsNullable = false)]
    public class Sie
    {

        private FileInfoType fileInfoField;

        private AccountType[] accountsField;

        private DimensionType[] dimensionsField;

        private CustomerInvoicesType[] customerInvoicesField;

        private SupplierInvoicesType[] supplierInvoicesField;

        private FixedAssetsType[] fixedAssetsField;

        private GeneralSubdividedAccountType[] generalSubdividedAccountField;

        private CustomerType[] customersField;

        private SupplierType[] suppliersField;

        private AccountAggregationType[] accountAggregationsField;

        private JournalType[] journalField;

        private object[] documentsField;

        private SignatureType signatureField;

        public FileInfoType FileInfo
        {
            get
            {
                return this.fileInfoField;
            }
            set
            {
                this.fileInfoField = value;
            }
        }

        [XmlArrayItemAttribute("Account", IsNullable = false)]
        public AccountType[] Accounts
        {
            get
            {
                return this.accountsField;
            }
            set
            {
                this.accountsField = value;
            }
        }

        [XmlArrayItemAttribute("Dimension", IsNullable = false)]
        public DimensionType[] Dimensions
        {
            get
            {
                return this.dimensionsField;
            }
            set
            {
                this.dimensionsField = value;
            }
        }

        [XmlElementAttribute("CustomerInvoices")]
        public CustomerInvoicesType[] CustomerInvoices
        {
            get
            {
                return this.customerInvoicesField;
            }
            set
            {
                this.customerInvoicesField = value;
            }
        }

        [XmlElementAttribute("SupplierInvoices")]
        public SupplierInvoicesType[] SupplierInvoices
        {
            get
            {
                return this.supplierInvoicesField;
            }
            set
            {
                this.supplierInvoicesField = value;
            }
        }

        [XmlElementAttribute("FixedAssets")]
        public FixedAssetsType[] FixedAssets
        {
            get
            {
                return this.fixedAssetsField;
            }
            set
            {
                this.fixedAssetsField = value;
            }
        }

        [XmlElementAttribute("GeneralSubdividedAccount")]
        public GeneralSubdividedAccountType[] GeneralSubdividedAccount
        {
            get
            {
                return this.generalSubdividedAccountField;
            }
            set
            {
                this.generalSubdividedAccountField = value;
            }
        }

        [XmlArrayItemAttribute("Customer", IsNullable = false)]
        public CustomerType[] Customers
        {
            get
            {
                return this.customersField;
            }
            set
            {
                this.customersField = value;
            }
        }

        [XmlArrayItemAttribute("Supplier", IsNullable = false)]
        public SupplierType[] Suppliers
        {
            get
            {
                return this.suppliersField;
            }
            set
            {
                this.suppliersField = value;
            }
        }

        [XmlArrayItemAttribute("AccountAggregation", IsNullable = false)]
        public AccountAggregationType[] AccountAggregations
        {
            get
            {
                return this.accountAggregationsField;
            }
            set
            {
                this.accountAggregationsField = value;
            }
        }

        [XmlElementAttribute("Journal")]
        public JournalType[] Journal
        {
            get
            {
                return this.journalField;
            }
            set
            {
                this.journalField = value;
            }
        }

        [XmlArrayItemAttribute("EmbeddedFile", typeof(EmbeddedFileType), IsNullable = false)]
        [XmlArrayItemAttribute("FileReference", typeof(FileReferenceType), IsNullable = false)]
        public object[] Documents
        {
            get
            {
                return this.documentsField;
            }
            set
            {
                this.documentsField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature
        {
            get
            {
                return this.signatureField;
            }
            set
            {
                this.signatureField = value;
            }
        }
    }
}
