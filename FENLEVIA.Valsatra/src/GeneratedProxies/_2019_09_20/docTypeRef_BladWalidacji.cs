namespace FENLEVIA.Valsatra.GeneratedProxies._2019_09_20 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_BladWalidacji {

        private string[] nrRefField;

        private RodzajBleduWalidacjiEnumeracja rodzajField;

        private string kodBleduField;

        private string opisBleduField;

        private string lokalizacjaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NrRef", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] NrRef {
            get {
                return this.nrRefField;
            }
            set {
                this.nrRefField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RodzajBleduWalidacjiEnumeracja Rodzaj {
            get {
                return this.rodzajField;
            }
            set {
                this.rodzajField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodBledu {
            get {
                return this.kodBleduField;
            }
            set {
                this.kodBleduField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OpisBledu {
            get {
                return this.opisBleduField;
            }
            set {
                this.opisBleduField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Lokalizacja {
            get {
                return this.lokalizacjaField;
            }
            set {
                this.lokalizacjaField = value;
            }
        }
    }
}
