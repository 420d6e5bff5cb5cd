[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
[System.Xml.Serialization.XmlRootAttribute("KEDU", Namespace="http://www.zus.pl/2015/KED_ZLA_1", IsNullable=false)]
public class t_KED_ZLA {
    [System.Xml.Serialization.XmlElementAttribute("naglowek.KEDU")]
    public t_naglowek_KED_ZLA naglowekKEDU { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("ZUSAZLA", typeof(t_AZLA))]
    [System.Xml.Serialization.XmlElementAttribute("ZUSUZLA", typeof(t_ZUSUZLA))]
    [System.Xml.Serialization.XmlElementAttribute("ZUSZLA", typeof(t_ZLA))]
    public object[] Items { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_naglowek_KED_ZLA {
    public t_program program { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_program {
    public string producent { get; set; }
    public string symbol { get; set; }
    public string wersja { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_DDZLA {
    public t_NZla p1 { get; set; }
    public t_OKZLA p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_NZla {
    public string p1 { get; set; }
    public string p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_OkresZLA {
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime p1 { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_OpiekaZLA {
    public t_KodPokrOsZLA p1 { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_DPZLA {
    public t_TypIdPlatZLA p1 { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool p1Specified { get; set; }
    public string p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_PWDZLA {
    public string p1 { get; set; }
    public string p2 { get; set; }
    public string p3 { get; set; }
    public string p4 { get; set; }
    public string p5 { get; set; }
    public string p6 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_DLZLA {
    public string p1 { get; set; }
    public string p2 { get; set; }
    public string p3 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_DIZLA {
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime p1 { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime p2 { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool p2Specified { get; set; }
    public string p3 { get; set; }
    public t_NZla p4 { get; set; }
    public t_NZla p5 { get; set; }
    public bool p6 { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool p6Specified { get; set; }
    public bool p7 { get; set; }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool p7Specified { get; set; }
    public string p8 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_dane_LK_id {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_AZLA {
    public t_DLZLA I { get; set; }
    public t_DAZLA II { get; set; }
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id_dokumentu { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_DAZLA {
    public t_NZla p1 { get; set; }
    public t_UAZLA p2 { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime p3 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_UAZLA {
    public string p1 { get; set; }
    public string p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_ZUSUZLA {
    public t_ZUSUZLA_I I { get; set; }
    [System.Xml.Serialization.XmlElementAttribute("II")]
    public t_ZUSUZLA_II[] II { get; set; }
    public t_ZUSUZLA_III III { get; set; }
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id_dokumentu { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_ZUSUZLA_I {
    public string p1 { get; set; }
    public string p2 { get; set; }
    public string p3 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_ZUSUZLA_II {
    public string p1 { get; set; }
    public string p2 { get; set; }
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id_bloku { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_ZUSUZLA_III {
    public t_ZUSUZLA_III_p1 p1 { get; set; }
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public class t_ZUSUZLA_III_p1 {
    public string p1 { get; set; }
    public string p2 { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_OKZLA {
    ORYGINAŁ,
    KOPIA,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_KodZLA {
    A,
    B,
    C,
    D,
    E,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_WskLekZLA {
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_KodPokrOsZLA {
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_TypIdPlatZLA {
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_InstUbeZLA {
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
    [System.Xml.Serialization.XmlEnumAttribute("4")]
    Item4,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_status_identyfikacji {
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_status_kontroli {
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2015/KED_ZLA_1")]
public enum t_status_weryfikacji {
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
}


