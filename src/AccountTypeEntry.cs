[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class AccountTypeEntry {
    
    private string idField;
    
    private string nameField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}
