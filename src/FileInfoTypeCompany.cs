[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.sie.se/sie5")]
public class FileInfoTypeCompany {
    
    private string clientIdField;
    
    private string organizationIdField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string clientId {
        get {
            return this.clientIdField;
        }
        set {
            this.clientIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string organizationId {
        get {
            return this.organizationIdField;
        }
        set {
            this.organizationIdField = value;
        }
    }
}
