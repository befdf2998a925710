[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class SupplierInvoicesTypeEntry {
    
    private SupplierInvoicesTypeEntrySupplierInvoice[] supplierInvoiceField;
    
    private string primaryAccountIdField;
    
    [System.Xml.Serialization.XmlElementAttribute("SupplierInvoice")]
    public SupplierInvoicesTypeEntrySupplierInvoice[] SupplierInvoice {
        get {
            return this.supplierInvoiceField;
        }
        set {
            this.supplierInvoiceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string primaryAccountId {
        get {
            return this.primaryAccountIdField;
        }
        set {
            this.primaryAccountIdField = value;
        }
    }
}
