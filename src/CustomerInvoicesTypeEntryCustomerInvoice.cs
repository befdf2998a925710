[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.sie.se/sie5")]
public class CustomerInvoicesTypeEntryCustomerInvoice : SubdividedAccountObjectTypeEntry {
    
    private string customerIdField;
    
    private string invoiceNumberField;
    
    private string ocrNumberField;
    
    private System.DateTime dueDateField;
    
    private bool dueDateFieldSpecified;
    
    [System.Xml.Serialization.XmlAttribute()]
    public string customerId {
        get {
            return this.customerIdField;
        }
        set {
            this.customerIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute()]
    public string invoiceNumber {
        get {
            return this.invoiceNumberField;
        }
        set {
            this.invoiceNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute()]
    public string ocrNumber {
        get {
            return this.ocrNumberField;
        }
        set {
            this.ocrNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute(DataType="date")]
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
