[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_ZLA {
    
    private t_dane_PL_id identyfikacjaPLField;
    
    private t_dane_UB_id identyfikacjaUBField;
    
    private t_dane_LK_id identyfikacjaLKField;
    
    private t_DDZLA iField;
    
    private t_DIUZLA iiField;
    
    private t_DAUZLA iIIField;
    
    private t_DONDPZLA ivField;
    
    private t_DPZLA vField;
    
    private t_PWDZLA viField;
    
    private t_DLZLA vIIField;
    
    private t_DIZLA vIIIField;
    
    private string id_dokumentuField;
    
    private string kolejnoscField;
    
    private t_status_weryfikacji status_weryfikacjiField;

    private bool status_weryfikacjiFieldSpecified;

    private t_status_kontroli status_kontroliField;

    private bool status_kontroliFieldSpecified;

    [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
    public t_dane_PL_id identyfikacjaPL {
        get {
            return this.identyfikacjaPLField;
        }
        set {
            this.identyfikacjaPLField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("identyfikacja.UB")]
    public t_dane_UB_id identyfikacjaUB {
        get {
            return this.identyfikacjaUBField;
        }
        set {
            this.identyfikacjaUBField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("identyfikacja.LK")]
    public t_dane_LK_id identyfikacjaLK {
        get {
            return this.identyfikacjaLKField;
        }
        set {
            this.identyfikacjaLKField = value;
        }
    }
    
    public t_DDZLA I {
        get {
            return this.iField;
        }
        set {
            this.iField = value;
        }
    }
    
    public t_DIUZLA II {
        get {
            return this.iiField;
        }
        set {
            this.iiField = value;
        }
    }
    
    public t_DAUZLA III {
        get {
            return this.iIIField;
        }
        set {
            this.iIIField = value;
        }
    }
    
    public t_DONDPZLA IV {
        get {
            return this.ivField;
        }
        set {
            this.ivField = value;
        }
    }
    
    public t_DPZLA V {
        get {
            return this.vField;
        }
        set {
            this.vField = value;
        }
    }
    
    public t_PWDZLA VI {
        get {
            return this.viField;
        }
        set {
            this.viField = value;
        }
    }
    
    public t_DLZLA VII {
        get {
            return this.vIIField;
        }
        set {
            this.vIIField = value;
        }
    }
    
    public t_DIZLA VIII {
        get {
            return this.vIIIField;
        }
        set {
            this.vIIIField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string id_dokumentu {
        get {
            return this.id_dokumentuField;
        }
        set {
            this.id_dokumentuField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
    public string kolejnosc {
        get {
            return this.kolejnoscField;
        }
        set {
            this.kolejnoscField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public t_status_weryfikacji status_weryfikacji {
        get {
            return this.status_weryfikacjiField;
        }
        set {
            this.status_weryfikacjiField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool status_weryfikacjiSpecified {
        get {
            return this.status_weryfikacjiFieldSpecified;
        }
        set {
            this.status_weryfikacjiFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public t_status_kontroli status_kontroli {
        get {
            return this.status_kontroliField;
        }
        set {
            this.status_kontroliField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool status_kontroliSpecified {
        get {
            return this.status_kontroliFieldSpecified;
        }
        set {
            this.status_kontroliFieldSpecified = value;
        }
    }
}
