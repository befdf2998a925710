[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(Namespace="http://www.sie.se/sie5")]
public class FileInfoType {
    
    private FileInfoTypeCompany companyField;
    
    private FileInfoTypeSoftwareProduct softwareProductField;
    
    private FiscalYearType[] fiscalYearsField;
    
    public FileInfoTypeCompany Company {
        get {
            return this.companyField;
        }
        set {
            this.companyField = value;
        }
    }
    
    public FileInfoTypeSoftwareProduct SoftwareProduct {
        get {
            return this.softwareProductField;
        }
        set {
            this.softwareProductField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("FiscalYear", IsNullable=false)]
    public FiscalYearType[] FiscalYears {
        get {
            return this.fiscalYearsField;
        }
        set {
            this.fiscalYearsField = value;
        }
    }
}
