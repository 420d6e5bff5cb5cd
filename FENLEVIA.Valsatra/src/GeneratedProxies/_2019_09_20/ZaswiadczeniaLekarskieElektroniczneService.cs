namespace FENLEVIA.Valsatra.GeneratedProxies._2019_09_20 {
    
    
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
        
        private string imieAsystentaField;
        
        private string nazwiskoAsystentaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PeselUbezpieczonego {
            get {
                return this.peselUbezpieczonegoField;
            }
            set {
                this.peselUbezpieczonegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PaszportUbezpieczonego {
            get {
                return this.paszportUbezpieczonegoField;
            }
            set {
                this.paszportUbezpieczonegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MiejsceUbezpieczenia {
            get {
                return this.miejsceUbezpieczeniaField;
            }
            set {
                this.miejsceUbezpieczeniaField = value;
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
        public System.DateTime NiezdolnoscDoPracyOd {
            get {
                return this.niezdolnoscDoPracyOdField;
            }
            set {
                this.niezdolnoscDoPracyOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime NiezdolnoscDoPracyDo {
            get {
                return this.niezdolnoscDoPracyDoField;
            }
            set {
                this.niezdolnoscDoPracyDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime PobytWSzpitaluOd {
            get {
                return this.pobytWSzpitaluOdField;
            }
            set {
                this.pobytWSzpitaluOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PobytWSzpitaluOdSpecified {
            get {
                return this.pobytWSzpitaluOdFieldSpecified;
            }
            set {
                this.pobytWSzpitaluOdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime PobytWSzpitaluDo {
            get {
                return this.pobytWSzpitaluDoField;
            }
            set {
                this.pobytWSzpitaluDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PobytWSzpitaluDoSpecified {
            get {
                return this.pobytWSzpitaluDoFieldSpecified;
            }
            set {
                this.pobytWSzpitaluDoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KodyPokrewienstwaEnumeracja KodPokrewienstwa {
            get {
                return this.kodPokrewienstwaField;
            }
            set {
                this.kodPokrewienstwaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KodPokrewienstwaSpecified {
            get {
                return this.kodPokrewienstwaFieldSpecified;
            }
            set {
                this.kodPokrewienstwaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataUrodzeniaOsobySpokrewnionej {
            get {
                return this.dataUrodzeniaOsobySpokrewnionejField;
            }
            set {
                this.dataUrodzeniaOsobySpokrewnionejField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataUrodzeniaOsobySpokrewnionejSpecified {
            get {
                return this.dataUrodzeniaOsobySpokrewnionejFieldSpecified;
            }
            set {
                this.dataUrodzeniaOsobySpokrewnionejFieldSpecified = value;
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
        public string StatystycznyNumerChoroby {
            get {
                return this.statystycznyNumerChorobyField;
            }
            set {
                this.statystycznyNumerChorobyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyPierwszy {
            get {
                return this.kodChorobyPierwszyField;
            }
            set {
                this.kodChorobyPierwszyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyDrugi {
            get {
                return this.kodChorobyDrugiField;
            }
            set {
                this.kodChorobyDrugiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyTrzeci {
            get {
                return this.kodChorobyTrzeciField;
            }
            set {
                this.kodChorobyTrzeciField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyCzwarty {
            get {
                return this.kodChorobyCzwartyField;
            }
            set {
                this.kodChorobyCzwartyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodChorobyPiaty {
            get {
                return this.kodChorobyPiatyField;
            }
            set {
                this.kodChorobyPiatyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WskazanieLekarskie {
            get {
                return this.wskazanieLekarskieField;
            }
            set {
                this.wskazanieLekarskieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool PobytStacjonarnyZoz {
            get {
                return this.pobytStacjonarnyZozField;
            }
            set {
                this.pobytStacjonarnyZozField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PobytStacjonarnyZozSpecified {
            get {
                return this.pobytStacjonarnyZozFieldSpecified;
            }
            set {
                this.pobytStacjonarnyZozFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NpwzLekarza {
            get {
                return this.npwzLekarzaField;
            }
            set {
                this.npwzLekarzaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwiskoLekarza {
            get {
                return this.nazwiskoLekarzaField;
            }
            set {
                this.nazwiskoLekarzaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ImieLekarza {
            get {
                return this.imieLekarzaField;
            }
            set {
                this.imieLekarzaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNip {
            get {
                return this.pwdlNipField;
            }
            set {
                this.pwdlNipField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNazwaSkrocona {
            get {
                return this.pwdlNazwaSkroconaField;
            }
            set {
                this.pwdlNazwaSkroconaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlKodPocztowy {
            get {
                return this.pwdlKodPocztowyField;
            }
            set {
                this.pwdlKodPocztowyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlMiejscowosc {
            get {
                return this.pwdlMiejscowoscField;
            }
            set {
                this.pwdlMiejscowoscField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlUlica {
            get {
                return this.pwdlUlicaField;
            }
            set {
                this.pwdlUlicaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNrDomu {
            get {
                return this.pwdlNrDomuField;
            }
            set {
                this.pwdlNrDomuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwdlNrLokalu {
            get {
                return this.pwdlNrLokaluField;
            }
            set {
                this.pwdlNrLokaluField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StatusZla {
            get {
                return this.statusZlaField;
            }
            set {
                this.statusZlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataWystawieniaZla {
            get {
                return this.dataWystawieniaZlaField;
            }
            set {
                this.dataWystawieniaZlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SeriaZla {
            get {
                return this.seriaZlaField;
            }
            set {
                this.seriaZlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumerZla {
            get {
                return this.numerZlaField;
            }
            set {
                this.numerZlaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UzasadnienieZaswiadczeniaWstecznego {
            get {
                return this.uzasadnienieZaswiadczeniaWstecznegoField;
            }
            set {
                this.uzasadnienieZaswiadczeniaWstecznegoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool UkryteDlaPlatnika {
            get {
                return this.ukryteDlaPlatnikaField;
            }
            set {
                this.ukryteDlaPlatnikaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UkryteDlaPlatnikaSpecified {
            get {
                return this.ukryteDlaPlatnikaFieldSpecified;
            }
            set {
                this.ukryteDlaPlatnikaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KodPrzyczynyAnulowania {
            get {
                return this.kodPrzyczynyAnulowaniaField;
            }
            set {
                this.kodPrzyczynyAnulowaniaField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_WniosekPr4 {
        
        private string dataWystawieniaField;
        
        private string numerStatystycznyChorobyField;
        
        private string npwzLekarzaField;
        
        private string imieLekarzaField;
        
        private string nazwiskoLekarzaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumerStatystycznyChoroby {
            get {
                return this.numerStatystycznyChorobyField;
            }
            set {
                this.numerStatystycznyChorobyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NpwzLekarza {
            get {
                return this.npwzLekarzaField;
            }
            set {
                this.npwzLekarzaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ImieLekarza {
            get {
                return this.imieLekarzaField;
            }
            set {
                this.imieLekarzaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NazwiskoLekarza {
            get {
                return this.nazwiskoLekarzaField;
            }
            set {
                this.nazwiskoLekarzaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskiePueFiltrowanieWarunek {
        
        private ZaswiadczenieLekarskiePueKolumnyEnumeracja kolumnaField;
        
        private OperatorEnum operatorField;
        
        private string wartoscField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZaswiadczenieLekarskiePueKolumnyEnumeracja Kolumna {
            get {
                return this.kolumnaField;
            }
            set {
                this.kolumnaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OperatorEnum Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie {
        
        private docTypeRef_ZaswiadczenieLekarskiePueFiltrowanieWarunek[] warunekFiltrowaniaField;
        
        private OperatorAndOrEnum logiczneZlaczenieWarunkowField;
        
        [System.Xml.Serialization.XmlElementAttribute("WarunekFiltrowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_ZaswiadczenieLekarskiePueFiltrowanieWarunek[] WarunekFiltrowania {
            get {
                return this.warunekFiltrowaniaField;
            }
            set {
                this.warunekFiltrowaniaField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek {
        
        private ZaswiadczenieLekarskiePueKolumnyEnumeracja kolumnaField;
        
        private SortowanieEnumeracja kierunekField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZaswiadczenieLekarskiePueKolumnyEnumeracja Kolumna {
            get {
                return this.kolumnaField;
            }
            set {
                this.kolumnaField = value;
            }
        }
        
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
        
        private string imieAsystentaField;
        
        private string nazwiskoAsystentaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Seria {
            get {
                return this.seriaField;
            }
            set {
                this.seriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numer {
            get {
                return this.numerField;
            }
            set {
                this.numerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StatusPrzetwarzania {
            get {
                return this.statusPrzetwarzaniaField;
            }
            set {
                this.statusPrzetwarzaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_ParaDokumentowZla {
        
        private docTypeRef_Dokument oryginalField;
        
        private docTypeRef_Dokument kopiaField;
        
        private string nrRefField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Dokument Oryginal {
            get {
                return this.oryginalField;
            }
            set {
                this.oryginalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Dokument Kopia {
            get {
                return this.kopiaField;
            }
            set {
                this.kopiaField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_Dokument {
        
        private docTypeRef_KEDU kEDUField;
        
        private string nrRefField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_KEDU KEDU {
            get {
                return this.kEDUField;
            }
            set {
                this.kEDUField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public partial class docTypeRef_KEDU {
        
        private string kEDUField;

        [System.Xml.Serialization.XmlIgnore]
        public string KeduContent { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.XmlNode KEDU {
            get {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                return doc.CreateCDataSection(KeduContent);
            }
            set {
                if (value == null)
                {
                    KeduContent = null;
                }
                else
                {
                    System.Xml.XmlNode kedu = value;
                    if (kedu.NodeType == System.Xml.XmlNodeType.CDATA)
                    {
                        KeduContent = ((System.Xml.XmlCDataSection)kedu).Value;
                    }
                    else if (kedu.NodeType == System.Xml.XmlNodeType.Text)
                    {
                        KeduContent = kedu.Value;
                    }
                }
            }
        }
    }
}
