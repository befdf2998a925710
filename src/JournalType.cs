[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class JournalType {
    
    private JournalEntryType[] journalEntryField;
    
    private string idField;
    
    [System.Xml.Serialization.XmlElementAttribute("JournalEntry")]
    public JournalEntryType[] JournalEntry {
        get {
            return this.journalEntryField;
        }
        set {
            this.journalEntryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
}
