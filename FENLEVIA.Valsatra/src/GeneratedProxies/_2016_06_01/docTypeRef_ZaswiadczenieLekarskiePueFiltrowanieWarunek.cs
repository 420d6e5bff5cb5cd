namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskiePueFiltrowanieWarunek {

        private ZaswiadczenieLekarskiePueKolumnyEnumeracja kolumnaField;

        private OperatorEnum operatorField;

        private string wartoscField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZaswiadczenieLekarskiePueKolumnyEnumeracja Kolumna {
            get {
                return this.kolumnaField;
            }
            set {
                this.kolumnaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperatorEnum Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
            }
        }
    }
}
