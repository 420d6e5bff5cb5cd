namespace FENLEVIA.Valsatra.GeneratedProxies._2019_09_20 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_kmdk_Lekarz_DanePelne {
        
        private string imieField;
        
        private string nazwiskoField;
        
        private string peselField;
        
        private string numerPrawaWykonywaniaZawodu;
        
        private string nazwaOkregowejIzbyLekarskiej;
        
        private docTypeRef_kmdk_StatusLekarza statusLekarzaField;
        
        private docTypeRef_kmdk_PosiadanaSpecjalizacja[] posiadanaSpecjalizacjaField;
        
        private docTypeRef_kmdk_AdresLekarza[] adresField;
        
        private docTypeRef_kmdk_MiejsceWykonywaniaZawodu[] miejsceWykonywaniaZawoduField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Imie {
            get {
                return this.imieField;
            }
            set {
                this.imieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nazwisko {
            get {
                return this.nazwiskoField;
            }
            set {
                this.nazwiskoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Pesel {
            get {
                return this.peselField;
            }
            set {
                this.peselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumerPrawaWykonywaniaZawodu {
            get {
                return this.numerPrawaWykonywaniaZawodu;
            }
            set {
                this.numerPrawaWykonywaniaZawodu = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwaOkregowejIzbyLekarskiej {
            get {
                return this.nazwaOkregowejIzbyLekarskiej;
            }
            set {
                this.nazwaOkregowejIzbyLekarskiej = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_kmdk_StatusLekarza StatusLekarza {
            get {
                return this.statusLekarzaField;
            }
            set {
                this.statusLekarzaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PosiadanaSpecjalizacja", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_kmdk_PosiadanaSpecjalizacja[] PosiadanaSpecjalizacja {
            get {
                return this.posiadanaSpecjalizacjaField;
            }
            set {
                this.posiadanaSpecjalizacjaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Adres", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_kmdk_AdresLekarza[] Adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MiejsceWykonywaniaZawodu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_kmdk_MiejsceWykonywaniaZawodu[] MiejsceWykonywaniaZawodu {
            get {
                return this.miejsceWykonywaniaZawoduField;
            }
            set {
                this.miejsceWykonywaniaZawoduField = value;
            }
        }
    }
}
