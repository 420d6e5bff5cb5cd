namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ParaDokumentowZla", Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ParaDokumentowZla {

        private docTypeRef_Dokument oryginalField;

        private docTypeRef_Dokument kopiaField;

        private string nrRefField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Dokument Oryginal {
            get {
                return this.oryginalField;
            }
            set {
                this.oryginalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Dokument Kopia {
            get {
                return this.kopiaField;
            }
            set {
                this.kopiaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NrRef {
            get {
                return this.nrRefField;
            }
            set {
                this.nrRefField = value;
            }
        }
    }
}
