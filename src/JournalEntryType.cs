[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class JournalEntryType {
    
    private LedgerEntryType[] ledgerEntryField;
    
    private VoucherReferenceType[] voucherReferenceField;
    
    private string idField;
    
    private System.DateTime journalDateField;
    
    private string textField;
    
    [System.Xml.Serialization.XmlElementAttribute("LedgerEntry")]
    public LedgerEntryType[] LedgerEntry {
        get {
            return this.ledgerEntryField;
        }
        set {
            this.ledgerEntryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("VoucherReference")]
    public VoucherReferenceType[] VoucherReference {
        get {
            return this.voucherReferenceField;
        }
        set {
            this.voucherReferenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
    public System.DateTime journalDate {
        get {
            return this.journalDateField;
        }
        set {
            this.journalDateField = value;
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
}
