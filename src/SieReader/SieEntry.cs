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
    public class SieEntry
    {

        private FileInfoType fileInfoField;

        private AccountTypeEntry[] accountsField;

        private SupplierInvoicesTypeEntry[] supplierInvoicesField;

        private SupplierType[] suppliersField;

        private JournalTypeEntry[] journalField;

        private object[] documentsField;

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
        public AccountTypeEntry[] Accounts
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

        [XmlElementAttribute("SupplierInvoices")]
        public SupplierInvoicesTypeEntry[] SupplierInvoices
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

        [XmlElementAttribute("Journal")]
        public JournalTypeEntry[] Journal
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
    }
}
