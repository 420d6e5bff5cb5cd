namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Dokument")]
    public partial class docTypeRef_Dokument {

        private docTypeRef_KEDU kEDUField;

        private string nrRefField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="")]
        public docTypeRef_KEDU KEDU {
            get {
                return this.kEDUField;
            }
            set {
                this.kEDUField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
