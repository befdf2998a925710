[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class FiscalYearType {
    
    private string startField;
    
    private bool primaryField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string start {
        get {
            return this.startField;
        }
        set {
            this.startField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool primary {
        get {
            return this.primaryField;
        }
        set {
            this.primaryField = value;
        }
    }
}
