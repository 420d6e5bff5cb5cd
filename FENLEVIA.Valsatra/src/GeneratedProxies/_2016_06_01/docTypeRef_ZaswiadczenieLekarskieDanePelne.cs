namespace FENLEVIA.Valsatra.GeneratedProxies._2016_06_01 {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskieDanePelne {

        private string peselUbezpieczonegoField;

        private string paszportUbezpieczonegoField;

        private string miejsceUbezpieczeniaField;

        private string imieUbezpieczonegoField;

        private string nazwiskoUbezpieczonegoField;

        private string ulicaField;

        private string nrDomuField;

        private string nrLokaluField;

        private string kodPocztowyField;

        private string miejscowoscField;

        private System.DateTime dataUrodzeniaUbezpieczonegoField;

        private bool dataUrodzeniaUbezpieczonegoFieldSpecified;

        private System.DateTime niezdolnoscDoPracyOdField;

        private System.DateTime niezdolnoscDoPracyDoField;

        private System.DateTime pobytWSzpitaluOdField;

        private bool pobytWSzpitaluOdFieldSpecified;

        private System.DateTime pobytWSzpitaluDoField;

        private bool pobytWSzpitaluDoFieldSpecified;

        private KodyPokrewienstwaEnumeracja kodPokrewienstwaField;

        private bool kodPokrewienstwaFieldSpecified;

        private System.DateTime dataUrodzeniaOsobySpokrewnionejField;

        private bool dataUrodzeniaOsobySpokrewnionejFieldSpecified;

        private string identyfikatorPlatnikaField;

        private string typIdentyfikatoraPlatnikaField;

        private string statystycznyNumerChorobyField;

        private string kodChorobyPierwszyField;

        private string kodChorobyDrugiField;

        private string kodChorobyTrzeciField;

        private string kodChorobyCzwartyField;

        private string kodChorobyPiatyField;

        private string wskazanieLekarskieField;

        private bool pobytStacjonarnyZozField;

        private bool pobytStacjonarnyZozFieldSpecified;

        private string npwzLekarzaField;

        private string nazwiskoLekarzaField;

        private string imieLekarzaField;

        private string pwdlNipField;

        private string pwdlNazwaSkroconaField;

        private string pwdlKodPocztowyField;

        private string pwdlMiejscowoscField;

        private string pwdlUlicaField;

        private string pwdlNrDomuField;

        private string pwdlNrLokaluField;

        private string statusZlaField;

        private System.DateTime dataWystawieniaZlaField;

        private string seriaZlaField;

        private string numerZlaField;

        private string uzasadnienieZaswiadczeniaWstecznegoField;

        private bool ukryteDlaPlatnikaField;

        private bool ukryteDlaPlatnikaFieldSpecified;

        private string kodPrzyczynyAnulowaniaField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PeselUbezpieczonego {
            get {
                return this.peselUbezpieczonegoField;
            }
            set {
                this.peselUbezpieczonegoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PaszportUbezpieczonego {
            get {
                return this.paszportUbezpieczonegoField;
            }
            set {
                this.paszportUbezpieczonegoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MiejsceUbezpieczenia {
            get {
                return this.miejsceUbezpieczeniaField;
            }
            set {
                this.miejsceUbezpieczeniaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ImieUbezpieczonego {
            get {
                return this.imieUbezpieczonegoField;
            }
            set {
                this.imieUbezpieczonegoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwiskoUbezpieczonego {
            get {
                return this.nazwiskoUbezpieczonegoField;
            }
            set {
                this.nazwiskoUbezpieczonegoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NrDomu {
            get {
                return this.nrDomuField;
            }
            set {
                this.nrDomuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NrLokalu {
            get {
                return this.nrLokaluField;
            }
            set {
                this.nrLokaluField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodPocztowy {
            get {
                return this.kodPocztowyField;
            }
            set {
                this.kodPocztowyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Miejscowosc {
            get {
                return this.miejscowoscField;
            }
            set {
                this.miejscowoscField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataUrodzeniaUbezpieczonego {
            get {
                return this.dataUrodzeniaUbezpieczonegoField;
            }
            set {
                this.dataUrodzeniaUbezpieczonegoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataUrodzeniaUbezpieczonegoSpecified {
            get {
                return this.dataUrodzeniaUbezpieczonegoFieldSpecified;
            }
            set {
                this.dataUrodzeniaUbezpieczonegoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime NiezdolnoscDoPracyOd {
            get {
                return this.niezdolnoscDoPracyOdField;
            }
            set {
                this.niezdolnoscDoPracyOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime NiezdolnoscDoPracyDo {
            get {
                return this.niezdolnoscDoPracyDoField;
            }
            set {
                this.niezdolnoscDoPracyDoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime PobytWSzpitaluOd {
            get {
                return this.pobytWSzpitaluOdField;
            }
            set {
                this.pobytWSzpitaluOdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PobytWSzpitaluOdSpecified {
            get {
                return this.pobytWSzpitaluOdFieldSpecified;
            }
            set {
                this.pobytWSzpitaluOdFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime PobytWSzpitaluDo {
            get {
                return this.pobytWSzpitaluDoField;
            }
            set {
                this.pobytWSzpitaluDoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PobytWSzpitaluDoSpecified {
            get {
                return this.pobytWSzpitaluDoFieldSpecified;
            }
            set {
                this.pobytWSzpitaluDoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KodyPokrewienstwaEnumeracja KodPokrewienstwa {
            get {
                return this.kodPokrewienstwaField;
            }
            set {
                this.kodPokrewienstwaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodPokrewienstwaSpecified {
            get {
                return this.kodPokrewienstwaFieldSpecified;
            }
            set {
                this.kodPokrewienstwaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataUrodzeniaOsobySpokrewnionej {
            get {
                return this.dataUrodzeniaOsobySpokrewnionejField;
            }
            set {
                this.dataUrodzeniaOsobySpokrewnionejField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataUrodzeniaOsobySpokrewnionejSpecified {
            get {
                return this.dataUrodzeniaOsobySpokrewnionejFieldSpecified;
            }
            set {
                this.dataUrodzeniaOsobySpokrewnionejFieldSpecified = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StatystycznyNumerChoroby {
            get {
                return this.statystycznyNumerChorobyField;
            }
            set {
                this.statystycznyNumerChorobyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyPierwszy {
            get {
                return this.kodChorobyPierwszyField;
            }
            set {
                this.kodChorobyPierwszyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyDrugi {
            get {
                return this.kodChorobyDrugiField;
            }
            set {
                this.kodChorobyDrugiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyTrzeci {
            get {
                return this.kodChorobyTrzeciField;
            }
            set {
                this.kodChorobyTrzeciField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyCzwarty {
            get {
                return this.kodChorobyCzwartyField;
            }
            set {
                this.kodChorobyCzwartyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyPiaty {
            get {
                return this.kodChorobyPiatyField;
            }
            set {
                this.kodChorobyPiatyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WskazanieLekarskie {
            get {
                return this.wskazanieLekarskieField;
            }
            set {
                this.wskazanieLekarskieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool PobytStacjonarnyZoz {
            get {
                return this.pobytStacjonarnyZozField;
            }
            set {
                this.pobytStacjonarnyZozField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PobytStacjonarnyZozSpecified {
            get {
                return this.pobytStacjonarnyZozFieldSpecified;
            }
            set {
                this.pobytStacjonarnyZozFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NpwzLekarza {
            get {
                return this.npwzLekarzaField;
            }
            set {
                this.npwzLekarzaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwiskoLekarza {
            get {
                return this.nazwiskoLekarzaField;
            }
            set {
                this.nazwiskoLekarzaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ImieLekarza {
            get {
                return this.imieLekarzaField;
            }
            set {
                this.imieLekarzaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNip {
            get {
                return this.pwdlNipField;
            }
            set {
                this.pwdlNipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNazwaSkrocona {
            get {
                return this.pwdlNazwaSkroconaField;
            }
            set {
                this.pwdlNazwaSkroconaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlKodPocztowy {
            get {
                return this.pwdlKodPocztowyField;
            }
            set {
                this.pwdlKodPocztowyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlMiejscowosc {
            get {
                return this.pwdlMiejscowoscField;
            }
            set {
                this.pwdlMiejscowoscField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlUlica {
            get {
                return this.pwdlUlicaField;
            }
            set {
                this.pwdlUlicaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNrDomu {
            get {
                return this.pwdlNrDomuField;
            }
            set {
                this.pwdlNrDomuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNrLokalu {
            get {
                return this.pwdlNrLokaluField;
            }
            set {
                this.pwdlNrLokaluField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StatusZla {
            get {
                return this.statusZlaField;
            }
            set {
                this.statusZlaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataWystawieniaZla {
            get {
                return this.dataWystawieniaZlaField;
            }
            set {
                this.dataWystawieniaZlaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SeriaZla {
            get {
                return this.seriaZlaField;
            }
            set {
                this.seriaZlaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumerZla {
            get {
                return this.numerZlaField;
            }
            set {
                this.numerZlaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UzasadnienieZaswiadczeniaWstecznego {
            get {
                return this.uzasadnienieZaswiadczeniaWstecznegoField;
            }
            set {
                this.uzasadnienieZaswiadczeniaWstecznegoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UkryteDlaPlatnika {
            get {
                return this.ukryteDlaPlatnikaField;
            }
            set {
                this.ukryteDlaPlatnikaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UkryteDlaPlatnikaSpecified {
            get {
                return this.ukryteDlaPlatnikaFieldSpecified;
            }
            set {
                this.ukryteDlaPlatnikaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodPrzyczynyAnulowania {
            get {
                return this.kodPrzyczynyAnulowaniaField;
            }
            set {
                this.kodPrzyczynyAnulowaniaField = value;
            }
        }
    }
}
