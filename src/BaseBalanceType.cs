[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class BaseBalanceType {
    
    private ObjectReferenceType[] objectReferenceField;
    
    private string monthField;
    
    private decimal amountField;
    
    [System.Xml.Serialization.XmlElementAttribute("ObjectReference")]
    public ObjectReferenceType[] ObjectReference {
        get {
            return this.objectReferenceField;
        }
        set {
            this.objectReferenceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string month {
        get {
            return this.monthField;
        }
        set {
            this.monthField = value;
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
}
