[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class LedgerEntryType {
    
    private ObjectReferenceType[] objectReferenceField;
    
    private object overstrikeField;
    
    private string accountIdField;
    
    private decimal amountField;
    
    private string textField;
    
    private System.DateTime ledgerDateField;
    
    private bool ledgerDateFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("ObjectReference")]
    public ObjectReferenceType[] ObjectReference {
        get {
            return this.objectReferenceField;
        }
        set {
            this.objectReferenceField = value;
        }
    }
    
    public object Overstrike {
        get {
            return this.overstrikeField;
        }
        set {
            this.overstrikeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string accountId {
        get {
            return this.accountIdField;
        }
        set {
            this.accountIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
    public System.DateTime ledgerDate {
        get {
            return this.ledgerDateField;
        }
        set {
            this.ledgerDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ledgerDateSpecified {
        get {
            return this.ledgerDateFieldSpecified;
        }
        set {
            this.ledgerDateFieldSpecified = value;
        }
    }
}
