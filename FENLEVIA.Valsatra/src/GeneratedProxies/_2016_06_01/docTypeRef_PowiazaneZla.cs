namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_PowiazaneZla {

        private string seriaField;

        private string numerField;

        private string statusPrzetwarzaniaField;

        private string dataWystawieniaField;

        private string identyfikatorPlatnikaField;

        private string typIdentyfikatoraPlatnikaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Seria {
            get {
                return this.seriaField;
            }
            set {
                this.seriaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numer {
            get {
                return this.numerField;
            }
            set {
                this.numerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StatusPrzetwarzania {
            get {
                return this.statusPrzetwarzaniaField;
            }
            set {
                this.statusPrzetwarzaniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IdentyfikatorPlatnika {
            get {
                return this.identyfikatorPlatnikaField;
            }
            set {
                this.identyfikatorPlatnikaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TypIdentyfikatoraPlatnika {
            get {
                return this.typIdentyfikatoraPlatnikaField;
            }
            set {
                this.typIdentyfikatoraPlatnikaField = value;
            }
        }
    }
}
