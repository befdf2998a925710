[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5", IncludeInSchema=false)]
public enum ItemsChoiceType3 {
    
    ClosingBalance,
    
    OpeningBalance,
}
