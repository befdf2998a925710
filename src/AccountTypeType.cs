[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.sie.se/sie5")]
public enum AccountTypeType {
    
    asset,
    
    liability,
    
    equity,
    
    cost,
    
    income,
}
