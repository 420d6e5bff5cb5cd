namespace FENLEVIA.Valsatra.GeneratedProxies._2019_09_20 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskieKsiKorygujace {
        
        private string identyfikatorUbezpieczonegoField;
        
        private TypIdUbezpieczonegoEnumeracja typIdentyfikatoraUbezpieczonegoField;
        
        private bool typIdentyfikatoraUbezpieczonegoFieldSpecified;
        
        private string imieUbezpieczonegoField;
        
        private string nazwiskoUbezpieczonegoField;
        
        private string ulicaField;
        
        private string nrDomuField;
        
        private string nrLokaluField;
        
        private string kodPocztowyField;
        
        private string miejscowoscField;
        
        private System.DateTime dataUrodzeniaUbezpieczonegoField;
        
        private bool dataUrodzeniaUbezpieczonegoFieldSpecified;
        
        private System.DateTime dataUstaniaNiezdolnosciDoPracyField;
        
        private bool dataUstaniaNiezdolnosciDoPracyFieldSpecified;
        
        private string nazwaTjoField;
        
        private string identyfikatorPlatnikaField;
        
        private string typIdentyfikatoraPlatnikaField;
        
        private string seriaNumerZlaField;
        
        private System.DateTime dataWystawieniaZlaKorygujacegoField;
        
        private bool dataWystawieniaZlaKorygujacegoFieldSpecified;
        
        private string imieAsystentaField;
        
        private string nazwiskoAsystentaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IdentyfikatorUbezpieczonego {
            get {
                return this.identyfikatorUbezpieczonegoField;
            }
            set {
                this.identyfikatorUbezpieczonegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TypIdUbezpieczonegoEnumeracja TypIdentyfikatoraUbezpieczonego {
            get {
                return this.typIdentyfikatoraUbezpieczonegoField;
            }
            set {
                this.typIdentyfikatoraUbezpieczonegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypIdentyfikatoraUbezpieczonegoSpecified {
            get {
                return this.typIdentyfikatoraUbezpieczonegoFieldSpecified;
            }
            set {
                this.typIdentyfikatoraUbezpieczonegoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ImieUbezpieczonego {
            get {
                return this.imieUbezpieczonegoField;
            }
            set {
                this.imieUbezpieczonegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwiskoUbezpieczonego {
            get {
                return this.nazwiskoUbezpieczonegoField;
            }
            set {
                this.nazwiskoUbezpieczonegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NrDomu {
            get {
                return this.nrDomuField;
            }
            set {
                this.nrDomuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NrLokalu {
            get {
                return this.nrLokaluField;
            }
            set {
                this.nrLokaluField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodPocztowy {
            get {
                return this.kodPocztowyField;
            }
            set {
                this.kodPocztowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Miejscowosc {
            get {
                return this.miejscowoscField;
            }
            set {
                this.miejscowoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataUrodzeniaUbezpieczonego {
            get {
                return this.dataUrodzeniaUbezpieczonegoField;
            }
            set {
                this.dataUrodzeniaUbezpieczonegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataUrodzeniaUbezpieczonegoSpecified {
            get {
                return this.dataUrodzeniaUbezpieczonegoFieldSpecified;
            }
            set {
                this.dataUrodzeniaUbezpieczonegoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataUstaniaNiezdolnosciDoPracy {
            get {
                return this.dataUstaniaNiezdolnosciDoPracyField;
            }
            set {
                this.dataUstaniaNiezdolnosciDoPracyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataUstaniaNiezdolnosciDoPracySpecified {
            get {
                return this.dataUstaniaNiezdolnosciDoPracyFieldSpecified;
            }
            set {
                this.dataUstaniaNiezdolnosciDoPracyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwaTjo {
            get {
                return this.nazwaTjoField;
            }
            set {
                this.nazwaTjoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IdentyfikatorPlatnika {
            get {
                return this.identyfikatorPlatnikaField;
            }
            set {
                this.identyfikatorPlatnikaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TypIdentyfikatoraPlatnika {
            get {
                return this.typIdentyfikatoraPlatnikaField;
            }
            set {
                this.typIdentyfikatoraPlatnikaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SeriaNumerZla {
            get {
                return this.seriaNumerZlaField;
            }
            set {
                this.seriaNumerZlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataWystawieniaZlaKorygujacego {
            get {
                return this.dataWystawieniaZlaKorygujacegoField;
            }
            set {
                this.dataWystawieniaZlaKorygujacegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataWystawieniaZlaKorygujacegoSpecified {
            get {
                return this.dataWystawieniaZlaKorygujacegoFieldSpecified;
            }
            set {
                this.dataWystawieniaZlaKorygujacegoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ImieAsystenta {
            get {
                return this.imieAsystentaField;
            }
            set {
                this.imieAsystentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwiskoAsystenta {
            get {
                return this.nazwiskoAsystentaField;
            }
            set {
                this.nazwiskoAsystentaField = value;
            }
        }
    }
}
