[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class SubdividedAccountObjectReferenceType {
    
    private string objectIdField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string objectId {
        get {
            return this.objectIdField;
        }
        set {
            this.objectIdField = value;
        }
    }
}
