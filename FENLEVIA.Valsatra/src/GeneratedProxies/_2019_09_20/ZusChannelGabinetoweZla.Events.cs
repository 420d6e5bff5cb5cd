namespace FENLEVIA.Valsatra.GeneratedProxies._2019_09_20 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void zalogujPodpisemCompletedEventHandler(object sender, zalogujPodpisemCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class zalogujPodpisemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal zalogujPodpisemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void notyfikujAnulowanieZlaCompletedEventHandler(object sender, notyfikujAnulowanieZlaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class notyfikujAnulowanieZlaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal notyfikujAnulowanieZlaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public string UbezpieczonyStatusWysylki { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
        public docTypeRef_WynikNotyfikacjiPlatnik[] PlatnikStatusWysylki { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_WynikNotyfikacjiPlatnik[])(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void sprawdzMozliwoscElektronizacjiCompletedEventHandler(object sender, sprawdzMozliwoscElektronizacjiCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class sprawdzMozliwoscElektronizacjiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sprawdzMozliwoscElektronizacjiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscElektronizacji { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_WeryfikacjaAkcjiZla[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzDanePlatnikaCompletedEventHandler(object sender, pobierzDanePlatnikaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzDanePlatnikaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzDanePlatnikaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Platnik Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Platnik)(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void sprawdzMozliwoscAnulowaniaCompletedEventHandler(object sender, sprawdzMozliwoscAnulowaniaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class sprawdzMozliwoscAnulowaniaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sprawdzMozliwoscAnulowaniaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscAnulowania { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_WeryfikacjaAkcjiZla[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzListePrzetworzonychZlaLekarzaCompletedEventHandler(object sender, pobierzListePrzetworzonychZlaLekarzaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzListePrzetworzonychZlaLekarzaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzListePrzetworzonychZlaLekarzaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public long LiczbaWszystkichRekordow { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[1])); } }
        public bool LiczbaWszystkichRekordowSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
        public docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_ZaswiadczenieLekarskie[])(this.results[3])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzAdresyPlacowekCompletedEventHandler(object sender, pobierzAdresyPlacowekCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzAdresyPlacowekCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzAdresyPlacowekCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
        public docTypeRef_AdresyPlacowek[] AdresyPlacowek { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_AdresyPlacowek[])(this.results[1])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzSlownikPrzyczynUniewaznieniaCompletedEventHandler(object sender, pobierzSlownikPrzyczynUniewaznieniaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzSlownikPrzyczynUniewaznieniaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzSlownikPrzyczynUniewaznieniaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Przyczyny[] Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Przyczyny[])(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzUprawnieniaNaDzienCompletedEventHandler(object sender, pobierzUprawnieniaNaDzienCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzUprawnieniaNaDzienCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzUprawnieniaNaDzienCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public bool MozliwoscWystawianiaZaswiadczenia { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
        public bool MozliwoscWystawianiaZaswiadczeniaSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzStatusyDrukowZlaCompletedEventHandler(object sender, pobierzStatusyDrukowZlaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzStatusyDrukowZlaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzStatusyDrukowZlaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_StatusDruku[] StatusDruku { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_StatusDruku[])(this.results[1])); } }
        public string LiczbaWszystkichRekordow { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzIdentyfikatorDokumentuCompletedEventHandler(object sender, pobierzIdentyfikatorDokumentuCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzIdentyfikatorDokumentuCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzIdentyfikatorDokumentuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzListeZlaUbezpieczonegoCompletedEventHandler(object sender, pobierzListeZlaUbezpieczonegoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzListeZlaUbezpieczonegoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzListeZlaUbezpieczonegoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public long LiczbaWszystkichRekordow { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[1])); } }
        public bool LiczbaWszystkichRekordowSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
        public docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_ZaswiadczenieLekarskie[])(this.results[3])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzKodChorobyCompletedEventHandler(object sender, pobierzKodChorobyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzKodChorobyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzKodChorobyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public long LiczbaWszystkichRekordow { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[1])); } }
        public bool LiczbaWszystkichRekordowSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
        public docTypeRef_NumerStatystycznyChoroby[] NumerStatystycznyChoroby { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_NumerStatystycznyChoroby[])(this.results[3])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void walidujDokumentyCompletedEventHandler(object sender, walidujDokumentyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class walidujDokumentyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal walidujDokumentyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_RezultatWalidacji RezultatWalidacji { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_RezultatWalidacji)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void rezerwujSeriaNumerZlaCompletedEventHandler(object sender, rezerwujSeriaNumerZlaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class rezerwujSeriaNumerZlaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal rezerwujSeriaNumerZlaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_SeriaNumerZla[] SeriaNumerZla { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_SeriaNumerZla[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzOswiadczenieCompletedEventHandler(object sender, pobierzOswiadczenieCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzOswiadczenieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzOswiadczenieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzSeriaNumerZlaCompletedEventHandler(object sender, pobierzSeriaNumerZlaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzSeriaNumerZlaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzSeriaNumerZlaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public Kom_PobierzSeriaNumerZla_Wy Result { get { this.RaiseExceptionIfNecessary(); return ((Kom_PobierzSeriaNumerZla_Wy)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void nadajSeriaNumerZlaCompletedEventHandler(object sender, nadajSeriaNumerZlaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nadajSeriaNumerZlaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal nadajSeriaNumerZlaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_RezultatWalidacji Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_RezultatWalidacji)(this.results[0])); } }
        public docTypeRef_ParaDokumentowZla[] ParaDokumentow { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_ParaDokumentowZla[])(this.results[1])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzListePowiazanychZlaCompletedEventHandler(object sender, pobierzListePowiazanychZlaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzListePowiazanychZlaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzListePowiazanychZlaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_PowiazaneZla[] PowiazaneZla { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_PowiazaneZla[])(this.results[1])); } }
        public long LiczbaPowiazanychZla { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[2])); } }
        public bool LiczbaPowiazanychZlaSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[3])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void sprawdzMozliwoscUniewaznieniaCompletedEventHandler(object sender, sprawdzMozliwoscUniewaznieniaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class sprawdzMozliwoscUniewaznieniaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sprawdzMozliwoscUniewaznieniaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscUniewaznienia { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_WeryfikacjaAkcjiZla[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzSlownikPrzyczynAnulowaniaCompletedEventHandler(object sender, pobierzSlownikPrzyczynAnulowaniaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzSlownikPrzyczynAnulowaniaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzSlownikPrzyczynAnulowaniaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Przyczyny[] Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Przyczyny[])(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzListeBiezacychZlaLekarzaCompletedEventHandler(object sender, pobierzListeBiezacychZlaLekarzaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzListeBiezacychZlaLekarzaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzListeBiezacychZlaLekarzaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public long LiczbaWszystkichRekordow { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[1])); } }
        public bool LiczbaWszystkichRekordowSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
        public docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_ZaswiadczenieLekarskie[])(this.results[3])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzOpisChorobyCompletedEventHandler(object sender, pobierzOpisChorobyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzOpisChorobyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzOpisChorobyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public string NazwaChoroby { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
        public string OpisChoroby { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzListePr4UbezpieczonegoCompletedEventHandler(object sender, pobierzListePr4UbezpieczonegoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzListePr4UbezpieczonegoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzListePr4UbezpieczonegoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_WniosekPr4[] WniosekPr4 { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_WniosekPr4[])(this.results[1])); } }
        public long LiczbaWszystkichRekordow { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[2])); } }
        public bool LiczbaWszystkichRekordowSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[3])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzSzczegolyZlaPrzetworzoneCompletedEventHandler(object sender, pobierzSzczegolyZlaPrzetworzoneCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzSzczegolyZlaPrzetworzoneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzSzczegolyZlaPrzetworzoneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_ZaswiadczenieLekarskieDanePelne ZaswiadczeniePrzetworzoneSzczegoly { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_ZaswiadczenieLekarskieDanePelne)(this.results[1])); } }
        public docTypeRef_ZaswiadczenieLekarskieKsiKorygujace ZaswiadczenieLekarskieKorygujace { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_ZaswiadczenieLekarskieKsiKorygujace)(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzDokumentCompletedEventHandler(object sender, pobierzDokumentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzDokumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzDokumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
        public docTypeRef_KEDU Dokument { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_KEDU)(this.results[1])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzUppDlaDokumentuCompletedEventHandler(object sender, pobierzUppDlaDokumentuCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzUppDlaDokumentuCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzUppDlaDokumentuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_UPP UPP { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_UPP)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzDaneLekarzaCompletedEventHandler(object sender, pobierzDaneLekarzaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzDaneLekarzaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzDaneLekarzaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_kmdk_Lekarz_DanePelne Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_kmdk_Lekarz_DanePelne)(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void wyslijWniosekCompletedEventHandler(object sender, wyslijWniosekCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class wyslijWniosekCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal wyslijWniosekCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_RezultatWalidacji RezultatWalidacji { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_RezultatWalidacji)(this.results[1])); } }
        public string WynikWyslania { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[2])); } }
        public docTypeRef_UPP UtworzoneUPP { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_UPP)(this.results[3])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzDaneUbezpieczonegoCompletedEventHandler(object sender, pobierzDaneUbezpieczonegoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzDaneUbezpieczonegoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzDaneUbezpieczonegoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_kmdk_Ubezpieczony Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_kmdk_Ubezpieczony)(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzSzczegolyZlaBiezaceCompletedEventHandler(object sender, pobierzSzczegolyZlaBiezaceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzSzczegolyZlaBiezaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzSzczegolyZlaBiezaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_ZaswiadczenieLekarskieDanePelne ZaswiadczenieBiezaceSzczegoly { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_ZaswiadczenieLekarskieDanePelne)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void walidujWniosekCompletedEventHandler(object sender, walidujWniosekCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class walidujWniosekCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal walidujWniosekCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_RezultatWalidacji RezultatWalidacji { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_RezultatWalidacji)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzMiejsceWykonywaniaZawoduCompletedEventHandler(object sender, pobierzMiejsceWykonywaniaZawoduCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzMiejsceWykonywaniaZawoduCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzMiejsceWykonywaniaZawoduCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_kmdk_MiejsceWykonywaniaZawodu[] MiejsceWykonywaniaZawodu { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_kmdk_MiejsceWykonywaniaZawodu[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzLiterowyKodChorobyCompletedEventHandler(object sender, pobierzLiterowyKodChorobyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzLiterowyKodChorobyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzLiterowyKodChorobyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public bool KodA { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
        public bool KodASpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
        public bool KodD { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[3])); } }
        public bool KodDSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[4])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzCzlonkowRodzinyUbezpieczonegoCompletedEventHandler(object sender, pobierzCzlonkowRodzinyUbezpieczonegoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzCzlonkowRodzinyUbezpieczonegoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzCzlonkowRodzinyUbezpieczonegoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_CzlonekRodzinyUbezpieczonego[] CzlonekRodzinyUbezpieczonego { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_CzlonekRodzinyUbezpieczonego[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void usunSesjeCompletedEventHandler(object sender, usunSesjeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class usunSesjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal usunSesjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void wyslijDokumentyCompletedEventHandler(object sender, wyslijDokumentyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class wyslijDokumentyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal wyslijDokumentyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_RezultatWalidacji RezultatWalidacji { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_RezultatWalidacji)(this.results[1])); } }
        public docTypeRef_kmdk_RezultatWysylkiPakietu[] RezultatWysylki { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_kmdk_RezultatWysylkiPakietu[])(this.results[2])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzSlownikKodowPokrewienstwaCompletedEventHandler(object sender, pobierzSlownikKodowPokrewienstwaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzSlownikKodowPokrewienstwaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzSlownikKodowPokrewienstwaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_KodPokrewienstwa[] Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_KodPokrewienstwa[])(this.results[0])); } }
        public docTypeRef_Rezultat Rezultat { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void pobierzPlatnikowUbezpieczonegoCompletedEventHandler(object sender, pobierzPlatnikowUbezpieczonegoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pobierzPlatnikowUbezpieczonegoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal pobierzPlatnikowUbezpieczonegoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public docTypeRef_Platnik_Ubezpieczonego[] Platnik { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Platnik_Ubezpieczonego[])(this.results[1])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void sprawdzProfilRehabilitacjiCompletedEventHandler(object sender, sprawdzProfilRehabilitacjiCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class sprawdzProfilRehabilitacjiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal sprawdzProfilRehabilitacjiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public docTypeRef_Rezultat Result { get { this.RaiseExceptionIfNecessary(); return ((docTypeRef_Rezultat)(this.results[0])); } }
        public string ProfilRehabilitacji { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
}
