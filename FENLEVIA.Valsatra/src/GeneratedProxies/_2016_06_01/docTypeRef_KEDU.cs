namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class docTypeRef_KEDU {

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string KeduContent { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.XmlNode KEDU {
            get {
                System.Xml.XmlDocument dummy = new System.Xml.XmlDocument();
                return dummy.CreateCDataSection(this.KeduContent);
            }
            set {
                if ((value == null)) {
                    this.KeduContent = null;
                    return;
                }
                if ((value.NodeType == System.Xml.XmlNodeType.CDATA)) {
                    this.KeduContent = ((System.Xml.XmlCDataSection)(value)).Value;
                    return;
                }
                if ((value.NodeType == System.Xml.XmlNodeType.Text)) {
                    this.KeduContent = value.Value;
                    return;
                }
            }
        }
    }
}
