[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_dane_PL_id {
    
    private string id_PL_systemowyField;
    
    private t_status_identyfikacji id_PL_systemowy_statusField;

    private bool id_PL_systemowy_statusFieldSpecified;

    private string id_PL_ZUSField;

    private t_status_identyfikacji id_PL_ZUS_statusField;

    private bool id_PL_ZUS_statusFieldSpecified;

    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    public string id_PL_systemowy {
        get {
            return this.id_PL_systemowyField;
        }
        set {
            this.id_PL_systemowyField = value;
        }
    }
    
    public t_status_identyfikacji id_PL_systemowy_status {
        get {
            return this.id_PL_systemowy_statusField;
        }
        set {
            this.id_PL_systemowy_statusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool id_PL_systemowy_statusSpecified {
        get {
            return this.id_PL_systemowy_statusFieldSpecified;
        }
        set {
            this.id_PL_systemowy_statusFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    public string id_PL_ZUS {
        get {
            return this.id_PL_ZUSField;
        }
        set {
            this.id_PL_ZUSField = value;
        }
    }
    
    public t_status_identyfikacji id_PL_ZUS_status {
        get {
            return this.id_PL_ZUS_statusField;
        }
        set {
            this.id_PL_ZUS_statusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool id_PL_ZUS_statusSpecified {
        get {
            return this.id_PL_ZUS_statusFieldSpecified;
        }
        set {
            this.id_PL_ZUS_statusFieldSpecified = value;
        }
    }
}
