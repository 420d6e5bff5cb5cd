namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek {

        private ZaswiadczenieLekarskiePueKolumnyEnumeracja kolumnaField;

        private SortowanieEnumeracja kierunekField;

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
        public SortowanieEnumeracja Kierunek {
            get {
                return this.kierunekField;
            }
            set {
                this.kierunekField = value;
            }
        }
    }
}
