namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie {

        private docTypeRef_ZaswiadczenieLekarskiePueFiltrowanieWarunek[] warunekFiltrowaniaField;

        private OperatorAndOrEnum logiczneZlaczenieWarunkowField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WarunekFiltrowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_ZaswiadczenieLekarskiePueFiltrowanieWarunek[] WarunekFiltrowania {
            get {
                return this.warunekFiltrowaniaField;
            }
            set {
                this.warunekFiltrowaniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperatorAndOrEnum LogiczneZlaczenieWarunkow {
            get {
                return this.logiczneZlaczenieWarunkowField;
            }
            set {
                this.logiczneZlaczenieWarunkowField = value;
            }
        }
    }
}
