[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.sie.se/sie5")]
public class SupplierInvoicesTypeEntrySupplierInvoice : SubdividedAccountObjectTypeEntry {
    
    private string supplierIdField;
    
    private string invoiceNumberField;
    
    private string ocrNumberField;
    
    private System.DateTime dueDateField;
    
    private bool dueDateFieldSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string supplierId {
        get {
            return this.supplierIdField;
        }
        set {
            this.supplierIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string invoiceNumber {
        get {
            return this.invoiceNumberField;
        }
        set {
            this.invoiceNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ocrNumber {
        get {
            return this.ocrNumberField;
        }
        set {
            this.ocrNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
    public System.DateTime dueDate {
        get {
            return this.dueDateField;
        }
        set {
            this.dueDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dueDateSpecified {
        get {
            return this.dueDateFieldSpecified;
        }
        set {
            this.dueDateFieldSpecified = value;
        }
    }
}
