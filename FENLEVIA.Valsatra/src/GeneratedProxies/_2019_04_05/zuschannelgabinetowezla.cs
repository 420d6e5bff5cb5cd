namespace FENLEVIA.Valsatra.GeneratedProxies._2019_04_05 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="zus_channel_zla_Binder", Namespace="http://zus.pl/b2b/zus/channel/gabinetowe")]
    public class zuschannelgabinetowezla : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback zalogujPodpisemOperationCompleted;
        
        private System.Threading.SendOrPostCallback notyfikujAnulowanieZlaOperationCompleted;
        
        private System.Threading.SendOrPostCallback sprawdzMozliwoscElektronizacjiOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzDanePlatnikaOperationCompleted;
        
        private System.Threading.SendOrPostCallback sprawdzMozliwoscAnulowaniaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzListePrzetworzonychZlaLekarzaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzAdresyPlacowekOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzSlownikPrzyczynUniewaznieniaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzUprawnieniaNaDzienOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzStatusyDrukowZlaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzIdentyfikatorDokumentuOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzListeZlaUbezpieczonegoOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzKodChorobyOperationCompleted;
        
        private System.Threading.SendOrPostCallback walidujDokumentyOperationCompleted;
        
        private System.Threading.SendOrPostCallback rezerwujSeriaNumerZlaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzOswiadczenieOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzSeriaNumerZlaOperationCompleted;
        
        private System.Threading.SendOrPostCallback nadajSeriaNumerZlaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzListePowiazanychZlaOperationCompleted;
        
        private System.Threading.SendOrPostCallback sprawdzMozliwoscUniewaznieniaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzSlownikPrzyczynAnulowaniaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzListeBiezacychZlaLekarzaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzOpisChorobyOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzListePr4UbezpieczonegoOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzSzczegolyZlaPrzetworzoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzDokumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzUppDlaDokumentuOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzDaneLekarzaOperationCompleted;
        
        private System.Threading.SendOrPostCallback wyslijWniosekOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzDaneUbezpieczonegoOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzSzczegolyZlaBiezaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback walidujWniosekOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzMiejsceWykonywaniaZawoduOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzLiterowyKodChorobyOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzCzlonkowRodzinyUbezpieczonegoOperationCompleted;
        
        private System.Threading.SendOrPostCallback usunSesjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback wyslijDokumentyOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzSlownikKodowPokrewienstwaOperationCompleted;
        
        private System.Threading.SendOrPostCallback pobierzPlatnikowUbezpieczonegoOperationCompleted;
        
        private System.Threading.SendOrPostCallback sprawdzProfilRehabilitacjiOperationCompleted;
        
        static zuschannelgabinetowezla() {
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
        }
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.WebRequest webRequest = base.GetWebRequest(uri);

            // Nagłówek autoryzacji BasicAuth
            string token = GenerateBasicAuthToken();
            webRequest.Headers.Add("Authorization", "Basic " + token);

            return webRequest;
        }

        protected override System.Net.WebResponse GetWebResponse(System.Net.WebRequest request) {
            System.Net.WebResponse webResponse = base.GetWebResponse(request);

            var headers = webResponse.Headers as System.Collections.Specialized.NameValueCollection;
            headers["Content-Type"] = "text/xml; charset=utf-8";

            return webResponse;
        }

        private string GenerateBasicAuthToken() {
            string credentials = "<USERNAME>:<PASSWORD>";

            var textBytes = System.Text.Encoding.UTF8.GetBytes(credentials);
            string basicAuthBase64Token = Convert.ToBase64String(textBytes);

            return basicAuthBase64Token;
        }

        protected override System.Xml.XmlWriter GetWriterForMessage(
            System.Web.Services.Protocols.SoapClientMessage message, int bufferSize) {
            return base.GetWriterForMessage(message, bufferSize); ;
        }

        public zuschannelgabinetowezla(string url, string proxyAddress) {
            this.Url = url;
            this.Timeout = 120000;

            if(!string.IsNullOrEmpty(proxyAddress)) {
                this.Proxy = new System.Net.WebProxy(proxyAddress, true);
            }
        }
        
        /// <remarks/>
        public event zalogujPodpisemCompletedEventHandler zalogujPodpisemCompleted;
        
        /// <remarks/>
        public event notyfikujAnulowanieZlaCompletedEventHandler notyfikujAnulowanieZlaCompleted;
        
        /// <remarks/>
        public event sprawdzMozliwoscElektronizacjiCompletedEventHandler sprawdzMozliwoscElektronizacjiCompleted;
        
        /// <remarks/>
        public event pobierzDanePlatnikaCompletedEventHandler pobierzDanePlatnikaCompleted;
        
        /// <remarks/>
        public event sprawdzMozliwoscAnulowaniaCompletedEventHandler sprawdzMozliwoscAnulowaniaCompleted;
        
        /// <remarks/>
        public event pobierzListePrzetworzonychZlaLekarzaCompletedEventHandler pobierzListePrzetworzonychZlaLekarzaCompleted;
        
        /// <remarks/>
        public event pobierzAdresyPlacowekCompletedEventHandler pobierzAdresyPlacowekCompleted;
        
        /// <remarks/>
        public event pobierzSlownikPrzyczynUniewaznieniaCompletedEventHandler pobierzSlownikPrzyczynUniewaznieniaCompleted;
        
        /// <remarks/>
        public event pobierzUprawnieniaNaDzienCompletedEventHandler pobierzUprawnieniaNaDzienCompleted;
        
        /// <remarks/>
        public event pobierzStatusyDrukowZlaCompletedEventHandler pobierzStatusyDrukowZlaCompleted;
        
        /// <remarks/>
        public event pobierzIdentyfikatorDokumentuCompletedEventHandler pobierzIdentyfikatorDokumentuCompleted;
        
        /// <remarks/>
        public event pobierzListeZlaUbezpieczonegoCompletedEventHandler pobierzListeZlaUbezpieczonegoCompleted;
        
        /// <remarks/>
        public event pobierzKodChorobyCompletedEventHandler pobierzKodChorobyCompleted;
        
        /// <remarks/>
        public event walidujDokumentyCompletedEventHandler walidujDokumentyCompleted;
        
        /// <remarks/>
        public event rezerwujSeriaNumerZlaCompletedEventHandler rezerwujSeriaNumerZlaCompleted;
        
        /// <remarks/>
        public event pobierzOswiadczenieCompletedEventHandler pobierzOswiadczenieCompleted;
        
        /// <remarks/>
        public event pobierzSeriaNumerZlaCompletedEventHandler pobierzSeriaNumerZlaCompleted;
        
        /// <remarks/>
        public event nadajSeriaNumerZlaCompletedEventHandler nadajSeriaNumerZlaCompleted;
        
        /// <remarks/>
        public event pobierzListePowiazanychZlaCompletedEventHandler pobierzListePowiazanychZlaCompleted;
        
        /// <remarks/>
        public event sprawdzMozliwoscUniewaznieniaCompletedEventHandler sprawdzMozliwoscUniewaznieniaCompleted;
        
        /// <remarks/>
        public event pobierzSlownikPrzyczynAnulowaniaCompletedEventHandler pobierzSlownikPrzyczynAnulowaniaCompleted;
        
        /// <remarks/>
        public event pobierzListeBiezacychZlaLekarzaCompletedEventHandler pobierzListeBiezacychZlaLekarzaCompleted;
        
        /// <remarks/>
        public event pobierzOpisChorobyCompletedEventHandler pobierzOpisChorobyCompleted;
        
        /// <remarks/>
        public event pobierzListePr4UbezpieczonegoCompletedEventHandler pobierzListePr4UbezpieczonegoCompleted;
        
        /// <remarks/>
        public event pobierzSzczegolyZlaPrzetworzoneCompletedEventHandler pobierzSzczegolyZlaPrzetworzoneCompleted;
        
        /// <remarks/>
        public event pobierzDokumentCompletedEventHandler pobierzDokumentCompleted;
        
        /// <remarks/>
        public event pobierzUppDlaDokumentuCompletedEventHandler pobierzUppDlaDokumentuCompleted;
        
        /// <remarks/>
        public event pobierzDaneLekarzaCompletedEventHandler pobierzDaneLekarzaCompleted;
        
        /// <remarks/>
        public event wyslijWniosekCompletedEventHandler wyslijWniosekCompleted;
        
        /// <remarks/>
        public event pobierzDaneUbezpieczonegoCompletedEventHandler pobierzDaneUbezpieczonegoCompleted;
        
        /// <remarks/>
        public event pobierzSzczegolyZlaBiezaceCompletedEventHandler pobierzSzczegolyZlaBiezaceCompleted;
        
        /// <remarks/>
        public event walidujWniosekCompletedEventHandler walidujWniosekCompleted;
        
        /// <remarks/>
        public event pobierzMiejsceWykonywaniaZawoduCompletedEventHandler pobierzMiejsceWykonywaniaZawoduCompleted;
        
        /// <remarks/>
        public event pobierzLiterowyKodChorobyCompletedEventHandler pobierzLiterowyKodChorobyCompleted;
        
        /// <remarks/>
        public event pobierzCzlonkowRodzinyUbezpieczonegoCompletedEventHandler pobierzCzlonkowRodzinyUbezpieczonegoCompleted;
        
        /// <remarks/>
        public event usunSesjeCompletedEventHandler usunSesjeCompleted;
        
        /// <remarks/>
        public event wyslijDokumentyCompletedEventHandler wyslijDokumentyCompleted;
        
        /// <remarks/>
        public event pobierzSlownikKodowPokrewienstwaCompletedEventHandler pobierzSlownikKodowPokrewienstwaCompleted;
        
        /// <remarks/>
        public event pobierzPlatnikowUbezpieczonegoCompletedEventHandler pobierzPlatnikowUbezpieczonegoCompleted;
        
        /// <remarks/>
        public event sprawdzProfilRehabilitacjiCompletedEventHandler sprawdzProfilRehabilitacjiCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_zalogujPodpisem", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("IdSesji", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zalogujPodpisem([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string PodpisaneOswiadczenie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] MetodaUwierzytelnienia MetodaWeryfikacji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("zalogujPodpisem", new object[] {
                        PodpisaneOswiadczenie,
                        MetodaWeryfikacji});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginzalogujPodpisem(string PodpisaneOswiadczenie, MetodaUwierzytelnienia MetodaWeryfikacji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("zalogujPodpisem", new object[] {
                        PodpisaneOswiadczenie,
                        MetodaWeryfikacji}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndzalogujPodpisem(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void zalogujPodpisemAsync(string PodpisaneOswiadczenie, MetodaUwierzytelnienia MetodaWeryfikacji) {
            this.zalogujPodpisemAsync(PodpisaneOswiadczenie, MetodaWeryfikacji, null);
        }
        
        /// <remarks/>
        public void zalogujPodpisemAsync(string PodpisaneOswiadczenie, MetodaUwierzytelnienia MetodaWeryfikacji, object userState) {
            if ((this.zalogujPodpisemOperationCompleted == null)) {
                this.zalogujPodpisemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnzalogujPodpisemOperationCompleted);
            }
            this.InvokeAsync("zalogujPodpisem", new object[] {
                        PodpisaneOswiadczenie,
                        MetodaWeryfikacji}, this.zalogujPodpisemOperationCompleted, userState);
        }
        
        private void OnzalogujPodpisemOperationCompleted(object arg) {
            if ((this.zalogujPodpisemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.zalogujPodpisemCompleted(this, new zalogujPodpisemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_notyfikujAnulowanieZla", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat notyfikujAnulowanieZla([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_NotyfikujAnulowanieZlaIn DaneNotyfikacji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string UbezpieczonyStatusWysylki, [System.Xml.Serialization.XmlElementAttribute("PlatnikStatusWysylki", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_WynikNotyfikacjiPlatnik[] PlatnikStatusWysylki) {
            object[] results = this.Invoke("notyfikujAnulowanieZla", new object[] {
                        IdSesji,
                        DaneNotyfikacji});
            UbezpieczonyStatusWysylki = ((string)(results[1]));
            PlatnikStatusWysylki = ((docTypeRef_WynikNotyfikacjiPlatnik[])(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginnotyfikujAnulowanieZla(string IdSesji, docTypeRef_NotyfikujAnulowanieZlaIn DaneNotyfikacji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("notyfikujAnulowanieZla", new object[] {
                        IdSesji,
                        DaneNotyfikacji}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndnotyfikujAnulowanieZla(System.IAsyncResult asyncResult, out string UbezpieczonyStatusWysylki, out docTypeRef_WynikNotyfikacjiPlatnik[] PlatnikStatusWysylki) {
            object[] results = this.EndInvoke(asyncResult);
            UbezpieczonyStatusWysylki = ((string)(results[1]));
            PlatnikStatusWysylki = ((docTypeRef_WynikNotyfikacjiPlatnik[])(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void notyfikujAnulowanieZlaAsync(string IdSesji, docTypeRef_NotyfikujAnulowanieZlaIn DaneNotyfikacji) {
            this.notyfikujAnulowanieZlaAsync(IdSesji, DaneNotyfikacji, null);
        }
        
        /// <remarks/>
        public void notyfikujAnulowanieZlaAsync(string IdSesji, docTypeRef_NotyfikujAnulowanieZlaIn DaneNotyfikacji, object userState) {
            if ((this.notyfikujAnulowanieZlaOperationCompleted == null)) {
                this.notyfikujAnulowanieZlaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnotyfikujAnulowanieZlaOperationCompleted);
            }
            this.InvokeAsync("notyfikujAnulowanieZla", new object[] {
                        IdSesji,
                        DaneNotyfikacji}, this.notyfikujAnulowanieZlaOperationCompleted, userState);
        }
        
        private void OnnotyfikujAnulowanieZlaOperationCompleted(object arg) {
            if ((this.notyfikujAnulowanieZlaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.notyfikujAnulowanieZlaCompleted(this, new notyfikujAnulowanieZlaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_sprawdzMozliwoscElektronizacji", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat sprawdzMozliwoscElektronizacji([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute("SeriaNumerZla", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla[] SeriaNumerZla, [System.Xml.Serialization.XmlElementAttribute("MozliwoscElektronizacji", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscElektronizacji) {
            object[] results = this.Invoke("sprawdzMozliwoscElektronizacji", new object[] {
                        IdSesji,
                        SeriaNumerZla});
            MozliwoscElektronizacji = ((docTypeRef_WeryfikacjaAkcjiZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsprawdzMozliwoscElektronizacji(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sprawdzMozliwoscElektronizacji", new object[] {
                        IdSesji,
                        SeriaNumerZla}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndsprawdzMozliwoscElektronizacji(System.IAsyncResult asyncResult, out docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscElektronizacji) {
            object[] results = this.EndInvoke(asyncResult);
            MozliwoscElektronizacji = ((docTypeRef_WeryfikacjaAkcjiZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void sprawdzMozliwoscElektronizacjiAsync(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla) {
            this.sprawdzMozliwoscElektronizacjiAsync(IdSesji, SeriaNumerZla, null);
        }
        
        /// <remarks/>
        public void sprawdzMozliwoscElektronizacjiAsync(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla, object userState) {
            if ((this.sprawdzMozliwoscElektronizacjiOperationCompleted == null)) {
                this.sprawdzMozliwoscElektronizacjiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsprawdzMozliwoscElektronizacjiOperationCompleted);
            }
            this.InvokeAsync("sprawdzMozliwoscElektronizacji", new object[] {
                        IdSesji,
                        SeriaNumerZla}, this.sprawdzMozliwoscElektronizacjiOperationCompleted, userState);
        }
        
        private void OnsprawdzMozliwoscElektronizacjiOperationCompleted(object arg) {
            if ((this.sprawdzMozliwoscElektronizacjiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sprawdzMozliwoscElektronizacjiCompleted(this, new sprawdzMozliwoscElektronizacjiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzDanePlatnika", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DanePlatnika", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Platnik pobierzDanePlatnika([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_IdentyfikacjaPlatnika Platnik, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzDanePlatnika", new object[] {
                        IdSesji,
                        Platnik});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_Platnik)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzDanePlatnika(string IdSesji, docTypeRef_IdentyfikacjaPlatnika Platnik, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzDanePlatnika", new object[] {
                        IdSesji,
                        Platnik}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Platnik EndpobierzDanePlatnika(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_Platnik)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzDanePlatnikaAsync(string IdSesji, docTypeRef_IdentyfikacjaPlatnika Platnik) {
            this.pobierzDanePlatnikaAsync(IdSesji, Platnik, null);
        }
        
        /// <remarks/>
        public void pobierzDanePlatnikaAsync(string IdSesji, docTypeRef_IdentyfikacjaPlatnika Platnik, object userState) {
            if ((this.pobierzDanePlatnikaOperationCompleted == null)) {
                this.pobierzDanePlatnikaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzDanePlatnikaOperationCompleted);
            }
            this.InvokeAsync("pobierzDanePlatnika", new object[] {
                        IdSesji,
                        Platnik}, this.pobierzDanePlatnikaOperationCompleted, userState);
        }
        
        private void OnpobierzDanePlatnikaOperationCompleted(object arg) {
            if ((this.pobierzDanePlatnikaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzDanePlatnikaCompleted(this, new pobierzDanePlatnikaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_sprawdzMozliwoscAnulowania", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat sprawdzMozliwoscAnulowania([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute("SeriaNumerZla", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla[] SeriaNumerZla, [System.Xml.Serialization.XmlElementAttribute("MozliwoscAnulowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscAnulowania) {
            object[] results = this.Invoke("sprawdzMozliwoscAnulowania", new object[] {
                        IdSesji,
                        SeriaNumerZla});
            MozliwoscAnulowania = ((docTypeRef_WeryfikacjaAkcjiZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsprawdzMozliwoscAnulowania(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sprawdzMozliwoscAnulowania", new object[] {
                        IdSesji,
                        SeriaNumerZla}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndsprawdzMozliwoscAnulowania(System.IAsyncResult asyncResult, out docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscAnulowania) {
            object[] results = this.EndInvoke(asyncResult);
            MozliwoscAnulowania = ((docTypeRef_WeryfikacjaAkcjiZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void sprawdzMozliwoscAnulowaniaAsync(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla) {
            this.sprawdzMozliwoscAnulowaniaAsync(IdSesji, SeriaNumerZla, null);
        }
        
        /// <remarks/>
        public void sprawdzMozliwoscAnulowaniaAsync(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla, object userState) {
            if ((this.sprawdzMozliwoscAnulowaniaOperationCompleted == null)) {
                this.sprawdzMozliwoscAnulowaniaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsprawdzMozliwoscAnulowaniaOperationCompleted);
            }
            this.InvokeAsync("sprawdzMozliwoscAnulowania", new object[] {
                        IdSesji,
                        SeriaNumerZla}, this.sprawdzMozliwoscAnulowaniaOperationCompleted, userState);
        }
        
        private void OnsprawdzMozliwoscAnulowaniaOperationCompleted(object arg) {
            if ((this.sprawdzMozliwoscAnulowaniaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sprawdzMozliwoscAnulowaniaCompleted(this, new sprawdzMozliwoscAnulowaniaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzListePrzetworzonychZlaLekarza", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzListePrzetworzonychZlaLekarza([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Stronicowanie Stronicowanie, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("WarunekSortowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string NipPlacowki, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out long LiczbaWszystkichRekordow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool LiczbaWszystkichRekordowSpecified, [System.Xml.Serialization.XmlElementAttribute("ZaswiadczenieLekarskie", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie) {
            object[] results = this.Invoke("pobierzListePrzetworzonychZlaLekarza", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu,
                        NipPlacowki});
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            ZaswiadczenieLekarskie = ((docTypeRef_ZaswiadczenieLekarskie[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzListePrzetworzonychZlaLekarza(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, string NipPlacowki, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzListePrzetworzonychZlaLekarza", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu,
                        NipPlacowki}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzListePrzetworzonychZlaLekarza(System.IAsyncResult asyncResult, out long LiczbaWszystkichRekordow, out bool LiczbaWszystkichRekordowSpecified, out docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie) {
            object[] results = this.EndInvoke(asyncResult);
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            ZaswiadczenieLekarskie = ((docTypeRef_ZaswiadczenieLekarskie[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzListePrzetworzonychZlaLekarzaAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, string NipPlacowki) {
            this.pobierzListePrzetworzonychZlaLekarzaAsync(IdSesji, Stronicowanie, Sortowanie, Filtrowanie, KontekstDostepu, NipPlacowki, null);
        }
        
        /// <remarks/>
        public void pobierzListePrzetworzonychZlaLekarzaAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, string NipPlacowki, object userState) {
            if ((this.pobierzListePrzetworzonychZlaLekarzaOperationCompleted == null)) {
                this.pobierzListePrzetworzonychZlaLekarzaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzListePrzetworzonychZlaLekarzaOperationCompleted);
            }
            this.InvokeAsync("pobierzListePrzetworzonychZlaLekarza", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu,
                        NipPlacowki}, this.pobierzListePrzetworzonychZlaLekarzaOperationCompleted, userState);
        }
        
        private void OnpobierzListePrzetworzonychZlaLekarzaOperationCompleted(object arg) {
            if ((this.pobierzListePrzetworzonychZlaLekarzaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzListePrzetworzonychZlaLekarzaCompleted(this, new pobierzListePrzetworzonychZlaLekarzaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzAdresyPlacowek", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("NazwaPlatnika", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pobierzAdresyPlacowek([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string NIP, [System.Xml.Serialization.XmlElementAttribute("AdresyPlacowek", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_AdresyPlacowek[] AdresyPlacowek, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzAdresyPlacowek", new object[] {
                        IdSesji,
                        NIP});
            AdresyPlacowek = ((docTypeRef_AdresyPlacowek[])(results[1]));
            Rezultat = ((docTypeRef_Rezultat)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzAdresyPlacowek(string IdSesji, string NIP, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzAdresyPlacowek", new object[] {
                        IdSesji,
                        NIP}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndpobierzAdresyPlacowek(System.IAsyncResult asyncResult, out docTypeRef_AdresyPlacowek[] AdresyPlacowek, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            AdresyPlacowek = ((docTypeRef_AdresyPlacowek[])(results[1]));
            Rezultat = ((docTypeRef_Rezultat)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzAdresyPlacowekAsync(string IdSesji, string NIP) {
            this.pobierzAdresyPlacowekAsync(IdSesji, NIP, null);
        }
        
        /// <remarks/>
        public void pobierzAdresyPlacowekAsync(string IdSesji, string NIP, object userState) {
            if ((this.pobierzAdresyPlacowekOperationCompleted == null)) {
                this.pobierzAdresyPlacowekOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzAdresyPlacowekOperationCompleted);
            }
            this.InvokeAsync("pobierzAdresyPlacowek", new object[] {
                        IdSesji,
                        NIP}, this.pobierzAdresyPlacowekOperationCompleted, userState);
        }
        
        private void OnpobierzAdresyPlacowekOperationCompleted(object arg) {
            if ((this.pobierzAdresyPlacowekCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzAdresyPlacowekCompleted(this, new pobierzAdresyPlacowekCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzSlownikPrzyczynUniewaznienia", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Przyczyna", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Przyczyny[] pobierzSlownikPrzyczynUniewaznienia([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzSlownikPrzyczynUniewaznienia", new object[] {
                        IdSesji});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_Przyczyny[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzSlownikPrzyczynUniewaznienia(string IdSesji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzSlownikPrzyczynUniewaznienia", new object[] {
                        IdSesji}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Przyczyny[] EndpobierzSlownikPrzyczynUniewaznienia(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_Przyczyny[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzSlownikPrzyczynUniewaznieniaAsync(string IdSesji) {
            this.pobierzSlownikPrzyczynUniewaznieniaAsync(IdSesji, null);
        }
        
        /// <remarks/>
        public void pobierzSlownikPrzyczynUniewaznieniaAsync(string IdSesji, object userState) {
            if ((this.pobierzSlownikPrzyczynUniewaznieniaOperationCompleted == null)) {
                this.pobierzSlownikPrzyczynUniewaznieniaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzSlownikPrzyczynUniewaznieniaOperationCompleted);
            }
            this.InvokeAsync("pobierzSlownikPrzyczynUniewaznienia", new object[] {
                        IdSesji}, this.pobierzSlownikPrzyczynUniewaznieniaOperationCompleted, userState);
        }
        
        private void OnpobierzSlownikPrzyczynUniewaznieniaOperationCompleted(object arg) {
            if ((this.pobierzSlownikPrzyczynUniewaznieniaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzSlownikPrzyczynUniewaznieniaCompleted(this, new pobierzSlownikPrzyczynUniewaznieniaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzUprawnieniaNaDzien", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzUprawnieniaNaDzien([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime Data, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] [System.Xml.Serialization.XmlIgnoreAttribute()] bool DataSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool MozliwoscWystawianiaZaswiadczenia, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool MozliwoscWystawianiaZaswiadczeniaSpecified) {
            object[] results = this.Invoke("pobierzUprawnieniaNaDzien", new object[] {
                        IdSesji,
                        Data,
                        DataSpecified});
            MozliwoscWystawianiaZaswiadczenia = ((bool)(results[1]));
            MozliwoscWystawianiaZaswiadczeniaSpecified = ((bool)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzUprawnieniaNaDzien(string IdSesji, System.DateTime Data, bool DataSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzUprawnieniaNaDzien", new object[] {
                        IdSesji,
                        Data,
                        DataSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzUprawnieniaNaDzien(System.IAsyncResult asyncResult, out bool MozliwoscWystawianiaZaswiadczenia, out bool MozliwoscWystawianiaZaswiadczeniaSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            MozliwoscWystawianiaZaswiadczenia = ((bool)(results[1]));
            MozliwoscWystawianiaZaswiadczeniaSpecified = ((bool)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzUprawnieniaNaDzienAsync(string IdSesji, System.DateTime Data, bool DataSpecified) {
            this.pobierzUprawnieniaNaDzienAsync(IdSesji, Data, DataSpecified, null);
        }
        
        /// <remarks/>
        public void pobierzUprawnieniaNaDzienAsync(string IdSesji, System.DateTime Data, bool DataSpecified, object userState) {
            if ((this.pobierzUprawnieniaNaDzienOperationCompleted == null)) {
                this.pobierzUprawnieniaNaDzienOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzUprawnieniaNaDzienOperationCompleted);
            }
            this.InvokeAsync("pobierzUprawnieniaNaDzien", new object[] {
                        IdSesji,
                        Data,
                        DataSpecified}, this.pobierzUprawnieniaNaDzienOperationCompleted, userState);
        }
        
        private void OnpobierzUprawnieniaNaDzienOperationCompleted(object arg) {
            if ((this.pobierzUprawnieniaNaDzienCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzUprawnieniaNaDzienCompleted(this, new pobierzUprawnieniaNaDzienCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzStatusyDrukowZla", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzStatusyDrukowZla([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Stronicowanie Stronicowanie, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("WarunekSortowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] docTypeRef_DrukZlaSortowanieWarunek[] Sortowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_DrukZlaFiltrowanie Filtrowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string NipPlacowki, [System.Xml.Serialization.XmlElementAttribute("StatusDruku", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_StatusDruku[] StatusDruku, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string LiczbaWszystkichRekordow) {
            object[] results = this.Invoke("pobierzStatusyDrukowZla", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        NipPlacowki});
            StatusDruku = ((docTypeRef_StatusDruku[])(results[1]));
            LiczbaWszystkichRekordow = ((string)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzStatusyDrukowZla(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_DrukZlaSortowanieWarunek[] Sortowanie, docTypeRef_DrukZlaFiltrowanie Filtrowanie, string NipPlacowki, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzStatusyDrukowZla", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        NipPlacowki}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzStatusyDrukowZla(System.IAsyncResult asyncResult, out docTypeRef_StatusDruku[] StatusDruku, out string LiczbaWszystkichRekordow) {
            object[] results = this.EndInvoke(asyncResult);
            StatusDruku = ((docTypeRef_StatusDruku[])(results[1]));
            LiczbaWszystkichRekordow = ((string)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzStatusyDrukowZlaAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_DrukZlaSortowanieWarunek[] Sortowanie, docTypeRef_DrukZlaFiltrowanie Filtrowanie, string NipPlacowki) {
            this.pobierzStatusyDrukowZlaAsync(IdSesji, Stronicowanie, Sortowanie, Filtrowanie, NipPlacowki, null);
        }
        
        /// <remarks/>
        public void pobierzStatusyDrukowZlaAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_DrukZlaSortowanieWarunek[] Sortowanie, docTypeRef_DrukZlaFiltrowanie Filtrowanie, string NipPlacowki, object userState) {
            if ((this.pobierzStatusyDrukowZlaOperationCompleted == null)) {
                this.pobierzStatusyDrukowZlaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzStatusyDrukowZlaOperationCompleted);
            }
            this.InvokeAsync("pobierzStatusyDrukowZla", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        NipPlacowki}, this.pobierzStatusyDrukowZlaOperationCompleted, userState);
        }
        
        private void OnpobierzStatusyDrukowZlaOperationCompleted(object arg) {
            if ((this.pobierzStatusyDrukowZlaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzStatusyDrukowZlaCompleted(this, new pobierzStatusyDrukowZlaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzIdentyfikatorDokumentu", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("IdDokumentu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] pobierzIdentyfikatorDokumentu([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")] string IloscIdentyfikatorow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzIdentyfikatorDokumentu", new object[] {
                        IdSesji,
                        IloscIdentyfikatorow});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzIdentyfikatorDokumentu(string IdSesji, string IloscIdentyfikatorow, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzIdentyfikatorDokumentu", new object[] {
                        IdSesji,
                        IloscIdentyfikatorow}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndpobierzIdentyfikatorDokumentu(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzIdentyfikatorDokumentuAsync(string IdSesji, string IloscIdentyfikatorow) {
            this.pobierzIdentyfikatorDokumentuAsync(IdSesji, IloscIdentyfikatorow, null);
        }
        
        /// <remarks/>
        public void pobierzIdentyfikatorDokumentuAsync(string IdSesji, string IloscIdentyfikatorow, object userState) {
            if ((this.pobierzIdentyfikatorDokumentuOperationCompleted == null)) {
                this.pobierzIdentyfikatorDokumentuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzIdentyfikatorDokumentuOperationCompleted);
            }
            this.InvokeAsync("pobierzIdentyfikatorDokumentu", new object[] {
                        IdSesji,
                        IloscIdentyfikatorow}, this.pobierzIdentyfikatorDokumentuOperationCompleted, userState);
        }
        
        private void OnpobierzIdentyfikatorDokumentuOperationCompleted(object arg) {
            if ((this.pobierzIdentyfikatorDokumentuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzIdentyfikatorDokumentuCompleted(this, new pobierzIdentyfikatorDokumentuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzListeZlaUbezpieczonego", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzListeZlaUbezpieczonego([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Stronicowanie Stronicowanie, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("WarunekSortowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out long LiczbaWszystkichRekordow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool LiczbaWszystkichRekordowSpecified, [System.Xml.Serialization.XmlElementAttribute("ZaswiadczenieLekarskie", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie) {
            object[] results = this.Invoke("pobierzListeZlaUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu});
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            ZaswiadczenieLekarskie = ((docTypeRef_ZaswiadczenieLekarskie[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzListeZlaUbezpieczonego(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzListeZlaUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzListeZlaUbezpieczonego(System.IAsyncResult asyncResult, out long LiczbaWszystkichRekordow, out bool LiczbaWszystkichRekordowSpecified, out docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie) {
            object[] results = this.EndInvoke(asyncResult);
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            ZaswiadczenieLekarskie = ((docTypeRef_ZaswiadczenieLekarskie[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzListeZlaUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu) {
            this.pobierzListeZlaUbezpieczonegoAsync(IdSesji, Ubezpieczony, Stronicowanie, Sortowanie, Filtrowanie, KontekstDostepu, null);
        }
        
        /// <remarks/>
        public void pobierzListeZlaUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskieKsiSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskieKsiFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, object userState) {
            if ((this.pobierzListeZlaUbezpieczonegoOperationCompleted == null)) {
                this.pobierzListeZlaUbezpieczonegoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzListeZlaUbezpieczonegoOperationCompleted);
            }
            this.InvokeAsync("pobierzListeZlaUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu}, this.pobierzListeZlaUbezpieczonegoOperationCompleted, userState);
        }
        
        private void OnpobierzListeZlaUbezpieczonegoOperationCompleted(object arg) {
            if ((this.pobierzListeZlaUbezpieczonegoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzListeZlaUbezpieczonegoCompleted(this, new pobierzListeZlaUbezpieczonegoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzKodChoroby", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzKodChoroby([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Stronicowanie Stronicowanie, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("WarunekSortowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] docTypeRef_KodChorobySortowanieWarunek[] Sortowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_KodChorobyFiltrowanie Filtrowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out long LiczbaWszystkichRekordow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool LiczbaWszystkichRekordowSpecified, [System.Xml.Serialization.XmlElementAttribute("NumerStatystycznyChoroby", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_NumerStatystycznyChoroby[] NumerStatystycznyChoroby) {
            object[] results = this.Invoke("pobierzKodChoroby", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie});
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            NumerStatystycznyChoroby = ((docTypeRef_NumerStatystycznyChoroby[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzKodChoroby(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_KodChorobySortowanieWarunek[] Sortowanie, docTypeRef_KodChorobyFiltrowanie Filtrowanie, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzKodChoroby", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzKodChoroby(System.IAsyncResult asyncResult, out long LiczbaWszystkichRekordow, out bool LiczbaWszystkichRekordowSpecified, out docTypeRef_NumerStatystycznyChoroby[] NumerStatystycznyChoroby) {
            object[] results = this.EndInvoke(asyncResult);
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            NumerStatystycznyChoroby = ((docTypeRef_NumerStatystycznyChoroby[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzKodChorobyAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_KodChorobySortowanieWarunek[] Sortowanie, docTypeRef_KodChorobyFiltrowanie Filtrowanie) {
            this.pobierzKodChorobyAsync(IdSesji, Stronicowanie, Sortowanie, Filtrowanie, null);
        }
        
        /// <remarks/>
        public void pobierzKodChorobyAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_KodChorobySortowanieWarunek[] Sortowanie, docTypeRef_KodChorobyFiltrowanie Filtrowanie, object userState) {
            if ((this.pobierzKodChorobyOperationCompleted == null)) {
                this.pobierzKodChorobyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzKodChorobyOperationCompleted);
            }
            this.InvokeAsync("pobierzKodChoroby", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie}, this.pobierzKodChorobyOperationCompleted, userState);
        }
        
        private void OnpobierzKodChorobyOperationCompleted(object arg) {
            if ((this.pobierzKodChorobyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzKodChorobyCompleted(this, new pobierzKodChorobyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_walidujDokumenty", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat walidujDokumenty([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] TrybWystawianiaEnumeracja Tryb, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("Dokument", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] docTypeRef_Dokument[] ListaDokumentow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Dokument Dokument, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_RezultatWalidacji RezultatWalidacji) {
            object[] results = this.Invoke("walidujDokumenty", new object[] {
                        IdSesji,
                        Tryb,
                        ListaDokumentow,
                        Dokument});
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwalidujDokumenty(string IdSesji, TrybWystawianiaEnumeracja Tryb, docTypeRef_Dokument[] ListaDokumentow, docTypeRef_Dokument Dokument, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("walidujDokumenty", new object[] {
                        IdSesji,
                        Tryb,
                        ListaDokumentow,
                        Dokument}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndwalidujDokumenty(System.IAsyncResult asyncResult, out docTypeRef_RezultatWalidacji RezultatWalidacji) {
            object[] results = this.EndInvoke(asyncResult);
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void walidujDokumentyAsync(string IdSesji, TrybWystawianiaEnumeracja Tryb, docTypeRef_Dokument[] ListaDokumentow, docTypeRef_Dokument Dokument) {
            this.walidujDokumentyAsync(IdSesji, Tryb, ListaDokumentow, Dokument, null);
        }
        
        /// <remarks/>
        public void walidujDokumentyAsync(string IdSesji, TrybWystawianiaEnumeracja Tryb, docTypeRef_Dokument[] ListaDokumentow, docTypeRef_Dokument Dokument, object userState) {
            if ((this.walidujDokumentyOperationCompleted == null)) {
                this.walidujDokumentyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwalidujDokumentyOperationCompleted);
            }
            this.InvokeAsync("walidujDokumenty", new object[] {
                        IdSesji,
                        Tryb,
                        ListaDokumentow,
                        Dokument}, this.walidujDokumentyOperationCompleted, userState);
        }
        
        private void OnwalidujDokumentyOperationCompleted(object arg) {
            if ((this.walidujDokumentyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.walidujDokumentyCompleted(this, new walidujDokumentyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_rezerwujSeriaNumerZla", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat rezerwujSeriaNumerZla([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")] string Liczba, [System.Xml.Serialization.XmlElementAttribute("SeriaNumerZla", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_SeriaNumerZla[] SeriaNumerZla) {
            object[] results = this.Invoke("rezerwujSeriaNumerZla", new object[] {
                        IdSesji,
                        Liczba});
            SeriaNumerZla = ((docTypeRef_SeriaNumerZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginrezerwujSeriaNumerZla(string IdSesji, string Liczba, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("rezerwujSeriaNumerZla", new object[] {
                        IdSesji,
                        Liczba}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndrezerwujSeriaNumerZla(System.IAsyncResult asyncResult, out docTypeRef_SeriaNumerZla[] SeriaNumerZla) {
            object[] results = this.EndInvoke(asyncResult);
            SeriaNumerZla = ((docTypeRef_SeriaNumerZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void rezerwujSeriaNumerZlaAsync(string IdSesji, string Liczba) {
            this.rezerwujSeriaNumerZlaAsync(IdSesji, Liczba, null);
        }
        
        /// <remarks/>
        public void rezerwujSeriaNumerZlaAsync(string IdSesji, string Liczba, object userState) {
            if ((this.rezerwujSeriaNumerZlaOperationCompleted == null)) {
                this.rezerwujSeriaNumerZlaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrezerwujSeriaNumerZlaOperationCompleted);
            }
            this.InvokeAsync("rezerwujSeriaNumerZla", new object[] {
                        IdSesji,
                        Liczba}, this.rezerwujSeriaNumerZlaOperationCompleted, userState);
        }
        
        private void OnrezerwujSeriaNumerZlaOperationCompleted(object arg) {
            if ((this.rezerwujSeriaNumerZlaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rezerwujSeriaNumerZlaCompleted(this, new rezerwujSeriaNumerZlaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzOswiadczenie", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Oswiadczenie", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pobierzOswiadczenie() {
            object[] results = this.Invoke("pobierzOswiadczenie", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzOswiadczenie(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzOswiadczenie", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndpobierzOswiadczenie(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzOswiadczenieAsync() {
            this.pobierzOswiadczenieAsync(null);
        }
        
        /// <remarks/>
        public void pobierzOswiadczenieAsync(object userState) {
            if ((this.pobierzOswiadczenieOperationCompleted == null)) {
                this.pobierzOswiadczenieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzOswiadczenieOperationCompleted);
            }
            this.InvokeAsync("pobierzOswiadczenie", new object[0], this.pobierzOswiadczenieOperationCompleted, userState);
        }
        
        private void OnpobierzOswiadczenieOperationCompleted(object arg) {
            if ((this.pobierzOswiadczenieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzOswiadczenieCompleted(this, new pobierzOswiadczenieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzSeriaNumerZla", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("out", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public Kom_PobierzSeriaNumerZla_Wy pobierzSeriaNumerZla([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] Kom_PobierzSeriaNumerZla_We @in) {
            object[] results = this.Invoke("pobierzSeriaNumerZla", new object[] {
                        @in});
            return ((Kom_PobierzSeriaNumerZla_Wy)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzSeriaNumerZla(Kom_PobierzSeriaNumerZla_We @in, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzSeriaNumerZla", new object[] {
                        @in}, callback, asyncState);
        }
        
        /// <remarks/>
        public Kom_PobierzSeriaNumerZla_Wy EndpobierzSeriaNumerZla(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Kom_PobierzSeriaNumerZla_Wy)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzSeriaNumerZlaAsync(Kom_PobierzSeriaNumerZla_We @in) {
            this.pobierzSeriaNumerZlaAsync(@in, null);
        }
        
        /// <remarks/>
        public void pobierzSeriaNumerZlaAsync(Kom_PobierzSeriaNumerZla_We @in, object userState) {
            if ((this.pobierzSeriaNumerZlaOperationCompleted == null)) {
                this.pobierzSeriaNumerZlaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzSeriaNumerZlaOperationCompleted);
            }
            this.InvokeAsync("pobierzSeriaNumerZla", new object[] {
                        @in}, this.pobierzSeriaNumerZlaOperationCompleted, userState);
        }
        
        private void OnpobierzSeriaNumerZlaOperationCompleted(object arg) {
            if ((this.pobierzSeriaNumerZlaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzSeriaNumerZlaCompleted(this, new pobierzSeriaNumerZlaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_nadajSeriaNumerZla", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RezultatWalidacji", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_RezultatWalidacji nadajSeriaNumerZla([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute("ParaDokumentow", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ref docTypeRef_ParaDokumentowZla[] ParaDokumentow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("nadajSeriaNumerZla", new object[] {
                        IdSesji,
                        ParaDokumentow});
            ParaDokumentow = ((docTypeRef_ParaDokumentowZla[])(results[1]));
            Rezultat = ((docTypeRef_Rezultat)(results[2]));
            return ((docTypeRef_RezultatWalidacji)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginnadajSeriaNumerZla(string IdSesji, docTypeRef_ParaDokumentowZla[] ParaDokumentow, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nadajSeriaNumerZla", new object[] {
                        IdSesji,
                        ParaDokumentow}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_RezultatWalidacji EndnadajSeriaNumerZla(System.IAsyncResult asyncResult, out docTypeRef_ParaDokumentowZla[] ParaDokumentow, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            ParaDokumentow = ((docTypeRef_ParaDokumentowZla[])(results[1]));
            Rezultat = ((docTypeRef_Rezultat)(results[2]));
            return ((docTypeRef_RezultatWalidacji)(results[0]));
        }
        
        /// <remarks/>
        public void nadajSeriaNumerZlaAsync(string IdSesji, docTypeRef_ParaDokumentowZla[] ParaDokumentow) {
            this.nadajSeriaNumerZlaAsync(IdSesji, ParaDokumentow, null);
        }
        
        /// <remarks/>
        public void nadajSeriaNumerZlaAsync(string IdSesji, docTypeRef_ParaDokumentowZla[] ParaDokumentow, object userState) {
            if ((this.nadajSeriaNumerZlaOperationCompleted == null)) {
                this.nadajSeriaNumerZlaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnadajSeriaNumerZlaOperationCompleted);
            }
            this.InvokeAsync("nadajSeriaNumerZla", new object[] {
                        IdSesji,
                        ParaDokumentow}, this.nadajSeriaNumerZlaOperationCompleted, userState);
        }
        
        private void OnnadajSeriaNumerZlaOperationCompleted(object arg) {
            if ((this.nadajSeriaNumerZlaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nadajSeriaNumerZlaCompleted(this, new nadajSeriaNumerZlaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzListePowiazanychZla", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzListePowiazanychZla([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla Zla, [System.Xml.Serialization.XmlElementAttribute("PowiazaneZla", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_PowiazaneZla[] PowiazaneZla, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out long LiczbaPowiazanychZla, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool LiczbaPowiazanychZlaSpecified) {
            object[] results = this.Invoke("pobierzListePowiazanychZla", new object[] {
                        IdSesji,
                        Zla});
            PowiazaneZla = ((docTypeRef_PowiazaneZla[])(results[1]));
            LiczbaPowiazanychZla = ((long)(results[2]));
            LiczbaPowiazanychZlaSpecified = ((bool)(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzListePowiazanychZla(string IdSesji, docTypeRef_SeriaNumerZla Zla, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzListePowiazanychZla", new object[] {
                        IdSesji,
                        Zla}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzListePowiazanychZla(System.IAsyncResult asyncResult, out docTypeRef_PowiazaneZla[] PowiazaneZla, out long LiczbaPowiazanychZla, out bool LiczbaPowiazanychZlaSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            PowiazaneZla = ((docTypeRef_PowiazaneZla[])(results[1]));
            LiczbaPowiazanychZla = ((long)(results[2]));
            LiczbaPowiazanychZlaSpecified = ((bool)(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzListePowiazanychZlaAsync(string IdSesji, docTypeRef_SeriaNumerZla Zla) {
            this.pobierzListePowiazanychZlaAsync(IdSesji, Zla, null);
        }
        
        /// <remarks/>
        public void pobierzListePowiazanychZlaAsync(string IdSesji, docTypeRef_SeriaNumerZla Zla, object userState) {
            if ((this.pobierzListePowiazanychZlaOperationCompleted == null)) {
                this.pobierzListePowiazanychZlaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzListePowiazanychZlaOperationCompleted);
            }
            this.InvokeAsync("pobierzListePowiazanychZla", new object[] {
                        IdSesji,
                        Zla}, this.pobierzListePowiazanychZlaOperationCompleted, userState);
        }
        
        private void OnpobierzListePowiazanychZlaOperationCompleted(object arg) {
            if ((this.pobierzListePowiazanychZlaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzListePowiazanychZlaCompleted(this, new pobierzListePowiazanychZlaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_sprawdzMozliwoscUniewaznienia", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat sprawdzMozliwoscUniewaznienia([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute("SeriaNumerZla", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla[] SeriaNumerZla, [System.Xml.Serialization.XmlElementAttribute("MozliwoscUniewaznienia", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscUniewaznienia) {
            object[] results = this.Invoke("sprawdzMozliwoscUniewaznienia", new object[] {
                        IdSesji,
                        SeriaNumerZla});
            MozliwoscUniewaznienia = ((docTypeRef_WeryfikacjaAkcjiZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsprawdzMozliwoscUniewaznienia(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sprawdzMozliwoscUniewaznienia", new object[] {
                        IdSesji,
                        SeriaNumerZla}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndsprawdzMozliwoscUniewaznienia(System.IAsyncResult asyncResult, out docTypeRef_WeryfikacjaAkcjiZla[] MozliwoscUniewaznienia) {
            object[] results = this.EndInvoke(asyncResult);
            MozliwoscUniewaznienia = ((docTypeRef_WeryfikacjaAkcjiZla[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void sprawdzMozliwoscUniewaznieniaAsync(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla) {
            this.sprawdzMozliwoscUniewaznieniaAsync(IdSesji, SeriaNumerZla, null);
        }
        
        /// <remarks/>
        public void sprawdzMozliwoscUniewaznieniaAsync(string IdSesji, docTypeRef_SeriaNumerZla[] SeriaNumerZla, object userState) {
            if ((this.sprawdzMozliwoscUniewaznieniaOperationCompleted == null)) {
                this.sprawdzMozliwoscUniewaznieniaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsprawdzMozliwoscUniewaznieniaOperationCompleted);
            }
            this.InvokeAsync("sprawdzMozliwoscUniewaznienia", new object[] {
                        IdSesji,
                        SeriaNumerZla}, this.sprawdzMozliwoscUniewaznieniaOperationCompleted, userState);
        }
        
        private void OnsprawdzMozliwoscUniewaznieniaOperationCompleted(object arg) {
            if ((this.sprawdzMozliwoscUniewaznieniaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sprawdzMozliwoscUniewaznieniaCompleted(this, new sprawdzMozliwoscUniewaznieniaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzSlownikPrzyczynAnulowania", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Przyczyna", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Przyczyny[] pobierzSlownikPrzyczynAnulowania([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzSlownikPrzyczynAnulowania", new object[] {
                        IdSesji});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_Przyczyny[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzSlownikPrzyczynAnulowania(string IdSesji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzSlownikPrzyczynAnulowania", new object[] {
                        IdSesji}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Przyczyny[] EndpobierzSlownikPrzyczynAnulowania(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_Przyczyny[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzSlownikPrzyczynAnulowaniaAsync(string IdSesji) {
            this.pobierzSlownikPrzyczynAnulowaniaAsync(IdSesji, null);
        }
        
        /// <remarks/>
        public void pobierzSlownikPrzyczynAnulowaniaAsync(string IdSesji, object userState) {
            if ((this.pobierzSlownikPrzyczynAnulowaniaOperationCompleted == null)) {
                this.pobierzSlownikPrzyczynAnulowaniaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzSlownikPrzyczynAnulowaniaOperationCompleted);
            }
            this.InvokeAsync("pobierzSlownikPrzyczynAnulowania", new object[] {
                        IdSesji}, this.pobierzSlownikPrzyczynAnulowaniaOperationCompleted, userState);
        }
        
        private void OnpobierzSlownikPrzyczynAnulowaniaOperationCompleted(object arg) {
            if ((this.pobierzSlownikPrzyczynAnulowaniaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzSlownikPrzyczynAnulowaniaCompleted(this, new pobierzSlownikPrzyczynAnulowaniaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzListeBiezacychZlaLekarza", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzListeBiezacychZlaLekarza([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Stronicowanie Stronicowanie, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("WarunekSortowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek[] Sortowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie Filtrowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string NipPlacowki, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out long LiczbaWszystkichRekordow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool LiczbaWszystkichRekordowSpecified, [System.Xml.Serialization.XmlElementAttribute("ZaswiadczenieLekarskie", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie) {
            object[] results = this.Invoke("pobierzListeBiezacychZlaLekarza", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu,
                        NipPlacowki});
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            ZaswiadczenieLekarskie = ((docTypeRef_ZaswiadczenieLekarskie[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzListeBiezacychZlaLekarza(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, string NipPlacowki, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzListeBiezacychZlaLekarza", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu,
                        NipPlacowki}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzListeBiezacychZlaLekarza(System.IAsyncResult asyncResult, out long LiczbaWszystkichRekordow, out bool LiczbaWszystkichRekordowSpecified, out docTypeRef_ZaswiadczenieLekarskie[] ZaswiadczenieLekarskie) {
            object[] results = this.EndInvoke(asyncResult);
            LiczbaWszystkichRekordow = ((long)(results[1]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[2]));
            ZaswiadczenieLekarskie = ((docTypeRef_ZaswiadczenieLekarskie[])(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzListeBiezacychZlaLekarzaAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, string NipPlacowki) {
            this.pobierzListeBiezacychZlaLekarzaAsync(IdSesji, Stronicowanie, Sortowanie, Filtrowanie, KontekstDostepu, NipPlacowki, null);
        }
        
        /// <remarks/>
        public void pobierzListeBiezacychZlaLekarzaAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_ZaswiadczenieLekarskiePueSortowanieWarunek[] Sortowanie, docTypeRef_ZaswiadczenieLekarskiePueFiltrowanie Filtrowanie, KontekstDostepu KontekstDostepu, string NipPlacowki, object userState) {
            if ((this.pobierzListeBiezacychZlaLekarzaOperationCompleted == null)) {
                this.pobierzListeBiezacychZlaLekarzaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzListeBiezacychZlaLekarzaOperationCompleted);
            }
            this.InvokeAsync("pobierzListeBiezacychZlaLekarza", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Sortowanie,
                        Filtrowanie,
                        KontekstDostepu,
                        NipPlacowki}, this.pobierzListeBiezacychZlaLekarzaOperationCompleted, userState);
        }
        
        private void OnpobierzListeBiezacychZlaLekarzaOperationCompleted(object arg) {
            if ((this.pobierzListeBiezacychZlaLekarzaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzListeBiezacychZlaLekarzaCompleted(this, new pobierzListeBiezacychZlaLekarzaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzOpisChoroby", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzOpisChoroby([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string StatystycznyKodChoroby, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string NazwaChoroby, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string OpisChoroby) {
            object[] results = this.Invoke("pobierzOpisChoroby", new object[] {
                        IdSesji,
                        StatystycznyKodChoroby});
            NazwaChoroby = ((string)(results[1]));
            OpisChoroby = ((string)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzOpisChoroby(string IdSesji, string StatystycznyKodChoroby, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzOpisChoroby", new object[] {
                        IdSesji,
                        StatystycznyKodChoroby}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzOpisChoroby(System.IAsyncResult asyncResult, out string NazwaChoroby, out string OpisChoroby) {
            object[] results = this.EndInvoke(asyncResult);
            NazwaChoroby = ((string)(results[1]));
            OpisChoroby = ((string)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzOpisChorobyAsync(string IdSesji, string StatystycznyKodChoroby) {
            this.pobierzOpisChorobyAsync(IdSesji, StatystycznyKodChoroby, null);
        }
        
        /// <remarks/>
        public void pobierzOpisChorobyAsync(string IdSesji, string StatystycznyKodChoroby, object userState) {
            if ((this.pobierzOpisChorobyOperationCompleted == null)) {
                this.pobierzOpisChorobyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzOpisChorobyOperationCompleted);
            }
            this.InvokeAsync("pobierzOpisChoroby", new object[] {
                        IdSesji,
                        StatystycznyKodChoroby}, this.pobierzOpisChorobyOperationCompleted, userState);
        }
        
        private void OnpobierzOpisChorobyOperationCompleted(object arg) {
            if ((this.pobierzOpisChorobyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzOpisChorobyCompleted(this, new pobierzOpisChorobyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzListePr4Ubezpieczonego", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzListePr4Ubezpieczonego([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Stronicowanie Stronicowanie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DataOd, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DataDo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute("WniosekPr4", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_WniosekPr4[] WniosekPr4, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out long LiczbaWszystkichRekordow, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool LiczbaWszystkichRekordowSpecified) {
            object[] results = this.Invoke("pobierzListePr4Ubezpieczonego", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Ubezpieczony,
                        DataOd,
                        DataDo,
                        KontekstDostepu});
            WniosekPr4 = ((docTypeRef_WniosekPr4[])(results[1]));
            LiczbaWszystkichRekordow = ((long)(results[2]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzListePr4Ubezpieczonego(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, string DataOd, string DataDo, KontekstDostepu KontekstDostepu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzListePr4Ubezpieczonego", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Ubezpieczony,
                        DataOd,
                        DataDo,
                        KontekstDostepu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzListePr4Ubezpieczonego(System.IAsyncResult asyncResult, out docTypeRef_WniosekPr4[] WniosekPr4, out long LiczbaWszystkichRekordow, out bool LiczbaWszystkichRekordowSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            WniosekPr4 = ((docTypeRef_WniosekPr4[])(results[1]));
            LiczbaWszystkichRekordow = ((long)(results[2]));
            LiczbaWszystkichRekordowSpecified = ((bool)(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzListePr4UbezpieczonegoAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, string DataOd, string DataDo, KontekstDostepu KontekstDostepu) {
            this.pobierzListePr4UbezpieczonegoAsync(IdSesji, Stronicowanie, Ubezpieczony, DataOd, DataDo, KontekstDostepu, null);
        }
        
        /// <remarks/>
        public void pobierzListePr4UbezpieczonegoAsync(string IdSesji, docTypeRef_Stronicowanie Stronicowanie, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, string DataOd, string DataDo, KontekstDostepu KontekstDostepu, object userState) {
            if ((this.pobierzListePr4UbezpieczonegoOperationCompleted == null)) {
                this.pobierzListePr4UbezpieczonegoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzListePr4UbezpieczonegoOperationCompleted);
            }
            this.InvokeAsync("pobierzListePr4Ubezpieczonego", new object[] {
                        IdSesji,
                        Stronicowanie,
                        Ubezpieczony,
                        DataOd,
                        DataDo,
                        KontekstDostepu}, this.pobierzListePr4UbezpieczonegoOperationCompleted, userState);
        }
        
        private void OnpobierzListePr4UbezpieczonegoOperationCompleted(object arg) {
            if ((this.pobierzListePr4UbezpieczonegoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzListePr4UbezpieczonegoCompleted(this, new pobierzListePr4UbezpieczonegoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzSzczegolyZlaPrzetworzone", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzSzczegolyZlaPrzetworzone([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla SeriaNumerZla, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_ZaswiadczenieLekarskieDanePelne ZaswiadczeniePrzetworzoneSzczegoly, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_ZaswiadczenieLekarskieKsiKorygujace ZaswiadczenieLekarskieKorygujace) {
            object[] results = this.Invoke("pobierzSzczegolyZlaPrzetworzone", new object[] {
                        IdSesji,
                        SeriaNumerZla,
                        KontekstDostepu});
            ZaswiadczeniePrzetworzoneSzczegoly = ((docTypeRef_ZaswiadczenieLekarskieDanePelne)(results[1]));
            ZaswiadczenieLekarskieKorygujace = ((docTypeRef_ZaswiadczenieLekarskieKsiKorygujace)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzSzczegolyZlaPrzetworzone(string IdSesji, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzSzczegolyZlaPrzetworzone", new object[] {
                        IdSesji,
                        SeriaNumerZla,
                        KontekstDostepu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzSzczegolyZlaPrzetworzone(System.IAsyncResult asyncResult, out docTypeRef_ZaswiadczenieLekarskieDanePelne ZaswiadczeniePrzetworzoneSzczegoly, out docTypeRef_ZaswiadczenieLekarskieKsiKorygujace ZaswiadczenieLekarskieKorygujace) {
            object[] results = this.EndInvoke(asyncResult);
            ZaswiadczeniePrzetworzoneSzczegoly = ((docTypeRef_ZaswiadczenieLekarskieDanePelne)(results[1]));
            ZaswiadczenieLekarskieKorygujace = ((docTypeRef_ZaswiadczenieLekarskieKsiKorygujace)(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzSzczegolyZlaPrzetworzoneAsync(string IdSesji, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu) {
            this.pobierzSzczegolyZlaPrzetworzoneAsync(IdSesji, SeriaNumerZla, KontekstDostepu, null);
        }
        
        /// <remarks/>
        public void pobierzSzczegolyZlaPrzetworzoneAsync(string IdSesji, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu, object userState) {
            if ((this.pobierzSzczegolyZlaPrzetworzoneOperationCompleted == null)) {
                this.pobierzSzczegolyZlaPrzetworzoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzSzczegolyZlaPrzetworzoneOperationCompleted);
            }
            this.InvokeAsync("pobierzSzczegolyZlaPrzetworzone", new object[] {
                        IdSesji,
                        SeriaNumerZla,
                        KontekstDostepu}, this.pobierzSzczegolyZlaPrzetworzoneOperationCompleted, userState);
        }
        
        private void OnpobierzSzczegolyZlaPrzetworzoneOperationCompleted(object arg) {
            if ((this.pobierzSzczegolyZlaPrzetworzoneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzSzczegolyZlaPrzetworzoneCompleted(this, new pobierzSzczegolyZlaPrzetworzoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzDokument", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("WersjaKedu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pobierzDokument([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] RodzajDokumentuEnumeracja RodzajDokumentu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla SeriaNumerZla, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_KEDU Dokument, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzDokument", new object[] {
                        IdSesji,
                        RodzajDokumentu,
                        SeriaNumerZla,
                        KontekstDostepu});
            Dokument = ((docTypeRef_KEDU)(results[1]));
            Rezultat = ((docTypeRef_Rezultat)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzDokument(string IdSesji, RodzajDokumentuEnumeracja RodzajDokumentu, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzDokument", new object[] {
                        IdSesji,
                        RodzajDokumentu,
                        SeriaNumerZla,
                        KontekstDostepu}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndpobierzDokument(System.IAsyncResult asyncResult, out docTypeRef_KEDU Dokument, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Dokument = ((docTypeRef_KEDU)(results[1]));
            Rezultat = ((docTypeRef_Rezultat)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzDokumentAsync(string IdSesji, RodzajDokumentuEnumeracja RodzajDokumentu, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu) {
            this.pobierzDokumentAsync(IdSesji, RodzajDokumentu, SeriaNumerZla, KontekstDostepu, null);
        }
        
        /// <remarks/>
        public void pobierzDokumentAsync(string IdSesji, RodzajDokumentuEnumeracja RodzajDokumentu, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu, object userState) {
            if ((this.pobierzDokumentOperationCompleted == null)) {
                this.pobierzDokumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzDokumentOperationCompleted);
            }
            this.InvokeAsync("pobierzDokument", new object[] {
                        IdSesji,
                        RodzajDokumentu,
                        SeriaNumerZla,
                        KontekstDostepu}, this.pobierzDokumentOperationCompleted, userState);
        }
        
        private void OnpobierzDokumentOperationCompleted(object arg) {
            if ((this.pobierzDokumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzDokumentCompleted(this, new pobierzDokumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzUppDlaDokumentu", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzUppDlaDokumentu([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] RodzajDokumentuEnumeracja RodzajDokumentu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla SeriaNumerZla, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_UPP UPP) {
            object[] results = this.Invoke("pobierzUppDlaDokumentu", new object[] {
                        IdSesji,
                        RodzajDokumentu,
                        SeriaNumerZla});
            UPP = ((docTypeRef_UPP)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzUppDlaDokumentu(string IdSesji, RodzajDokumentuEnumeracja RodzajDokumentu, docTypeRef_SeriaNumerZla SeriaNumerZla, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzUppDlaDokumentu", new object[] {
                        IdSesji,
                        RodzajDokumentu,
                        SeriaNumerZla}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzUppDlaDokumentu(System.IAsyncResult asyncResult, out docTypeRef_UPP UPP) {
            object[] results = this.EndInvoke(asyncResult);
            UPP = ((docTypeRef_UPP)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzUppDlaDokumentuAsync(string IdSesji, RodzajDokumentuEnumeracja RodzajDokumentu, docTypeRef_SeriaNumerZla SeriaNumerZla) {
            this.pobierzUppDlaDokumentuAsync(IdSesji, RodzajDokumentu, SeriaNumerZla, null);
        }
        
        /// <remarks/>
        public void pobierzUppDlaDokumentuAsync(string IdSesji, RodzajDokumentuEnumeracja RodzajDokumentu, docTypeRef_SeriaNumerZla SeriaNumerZla, object userState) {
            if ((this.pobierzUppDlaDokumentuOperationCompleted == null)) {
                this.pobierzUppDlaDokumentuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzUppDlaDokumentuOperationCompleted);
            }
            this.InvokeAsync("pobierzUppDlaDokumentu", new object[] {
                        IdSesji,
                        RodzajDokumentu,
                        SeriaNumerZla}, this.pobierzUppDlaDokumentuOperationCompleted, userState);
        }
        
        private void OnpobierzUppDlaDokumentuOperationCompleted(object arg) {
            if ((this.pobierzUppDlaDokumentuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzUppDlaDokumentuCompleted(this, new pobierzUppDlaDokumentuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzDaneLekarza", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DaneLekarza", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_kmdk_Lekarz_DanePelne pobierzDaneLekarza([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzDaneLekarza", new object[] {
                        IdSesji});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_kmdk_Lekarz_DanePelne)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzDaneLekarza(string IdSesji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzDaneLekarza", new object[] {
                        IdSesji}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_kmdk_Lekarz_DanePelne EndpobierzDaneLekarza(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_kmdk_Lekarz_DanePelne)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzDaneLekarzaAsync(string IdSesji) {
            this.pobierzDaneLekarzaAsync(IdSesji, null);
        }
        
        /// <remarks/>
        public void pobierzDaneLekarzaAsync(string IdSesji, object userState) {
            if ((this.pobierzDaneLekarzaOperationCompleted == null)) {
                this.pobierzDaneLekarzaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzDaneLekarzaOperationCompleted);
            }
            this.InvokeAsync("pobierzDaneLekarza", new object[] {
                        IdSesji}, this.pobierzDaneLekarzaOperationCompleted, userState);
        }
        
        private void OnpobierzDaneLekarzaOperationCompleted(object arg) {
            if ((this.pobierzDaneLekarzaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzDaneLekarzaCompleted(this, new pobierzDaneLekarzaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_wyslijWniosek", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat wyslijWniosek([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DokumentXml, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] RodzajWnioskuEnumeracja TypDokumentu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_RezultatWalidacji RezultatWalidacji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string WynikWyslania, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_UPP UtworzoneUPP) {
            object[] results = this.Invoke("wyslijWniosek", new object[] {
                        IdSesji,
                        DokumentXml,
                        TypDokumentu});
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            WynikWyslania = ((string)(results[2]));
            UtworzoneUPP = ((docTypeRef_UPP)(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwyslijWniosek(string IdSesji, string DokumentXml, RodzajWnioskuEnumeracja TypDokumentu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wyslijWniosek", new object[] {
                        IdSesji,
                        DokumentXml,
                        TypDokumentu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndwyslijWniosek(System.IAsyncResult asyncResult, out docTypeRef_RezultatWalidacji RezultatWalidacji, out string WynikWyslania, out docTypeRef_UPP UtworzoneUPP) {
            object[] results = this.EndInvoke(asyncResult);
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            WynikWyslania = ((string)(results[2]));
            UtworzoneUPP = ((docTypeRef_UPP)(results[3]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void wyslijWniosekAsync(string IdSesji, string DokumentXml, RodzajWnioskuEnumeracja TypDokumentu) {
            this.wyslijWniosekAsync(IdSesji, DokumentXml, TypDokumentu, null);
        }
        
        /// <remarks/>
        public void wyslijWniosekAsync(string IdSesji, string DokumentXml, RodzajWnioskuEnumeracja TypDokumentu, object userState) {
            if ((this.wyslijWniosekOperationCompleted == null)) {
                this.wyslijWniosekOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwyslijWniosekOperationCompleted);
            }
            this.InvokeAsync("wyslijWniosek", new object[] {
                        IdSesji,
                        DokumentXml,
                        TypDokumentu}, this.wyslijWniosekOperationCompleted, userState);
        }
        
        private void OnwyslijWniosekOperationCompleted(object arg) {
            if ((this.wyslijWniosekCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wyslijWniosekCompleted(this, new wyslijWniosekCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzDaneUbezpieczonego", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DaneUbezpieczonego", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_kmdk_Ubezpieczony pobierzDaneUbezpieczonego([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzDaneUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        KontekstDostepu});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_kmdk_Ubezpieczony)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzDaneUbezpieczonego(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, KontekstDostepu KontekstDostepu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzDaneUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        KontekstDostepu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_kmdk_Ubezpieczony EndpobierzDaneUbezpieczonego(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_kmdk_Ubezpieczony)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzDaneUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, KontekstDostepu KontekstDostepu) {
            this.pobierzDaneUbezpieczonegoAsync(IdSesji, Ubezpieczony, KontekstDostepu, null);
        }
        
        /// <remarks/>
        public void pobierzDaneUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, KontekstDostepu KontekstDostepu, object userState) {
            if ((this.pobierzDaneUbezpieczonegoOperationCompleted == null)) {
                this.pobierzDaneUbezpieczonegoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzDaneUbezpieczonegoOperationCompleted);
            }
            this.InvokeAsync("pobierzDaneUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        KontekstDostepu}, this.pobierzDaneUbezpieczonegoOperationCompleted, userState);
        }
        
        private void OnpobierzDaneUbezpieczonegoOperationCompleted(object arg) {
            if ((this.pobierzDaneUbezpieczonegoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzDaneUbezpieczonegoCompleted(this, new pobierzDaneUbezpieczonegoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzSzczegolyZlaBiezace", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzSzczegolyZlaBiezace([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_SeriaNumerZla SeriaNumerZla, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_ZaswiadczenieLekarskieDanePelne ZaswiadczenieBiezaceSzczegoly) {
            object[] results = this.Invoke("pobierzSzczegolyZlaBiezace", new object[] {
                        IdSesji,
                        SeriaNumerZla,
                        KontekstDostepu});
            ZaswiadczenieBiezaceSzczegoly = ((docTypeRef_ZaswiadczenieLekarskieDanePelne)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzSzczegolyZlaBiezace(string IdSesji, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzSzczegolyZlaBiezace", new object[] {
                        IdSesji,
                        SeriaNumerZla,
                        KontekstDostepu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzSzczegolyZlaBiezace(System.IAsyncResult asyncResult, out docTypeRef_ZaswiadczenieLekarskieDanePelne ZaswiadczenieBiezaceSzczegoly) {
            object[] results = this.EndInvoke(asyncResult);
            ZaswiadczenieBiezaceSzczegoly = ((docTypeRef_ZaswiadczenieLekarskieDanePelne)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzSzczegolyZlaBiezaceAsync(string IdSesji, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu) {
            this.pobierzSzczegolyZlaBiezaceAsync(IdSesji, SeriaNumerZla, KontekstDostepu, null);
        }
        
        /// <remarks/>
        public void pobierzSzczegolyZlaBiezaceAsync(string IdSesji, docTypeRef_SeriaNumerZla SeriaNumerZla, KontekstDostepu KontekstDostepu, object userState) {
            if ((this.pobierzSzczegolyZlaBiezaceOperationCompleted == null)) {
                this.pobierzSzczegolyZlaBiezaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzSzczegolyZlaBiezaceOperationCompleted);
            }
            this.InvokeAsync("pobierzSzczegolyZlaBiezace", new object[] {
                        IdSesji,
                        SeriaNumerZla,
                        KontekstDostepu}, this.pobierzSzczegolyZlaBiezaceOperationCompleted, userState);
        }
        
        private void OnpobierzSzczegolyZlaBiezaceOperationCompleted(object arg) {
            if ((this.pobierzSzczegolyZlaBiezaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzSzczegolyZlaBiezaceCompleted(this, new pobierzSzczegolyZlaBiezaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_walidujWniosek", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat walidujWniosek([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DokumentXml, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] RodzajWnioskuEnumeracja TypDokumentu, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_RezultatWalidacji RezultatWalidacji) {
            object[] results = this.Invoke("walidujWniosek", new object[] {
                        IdSesji,
                        DokumentXml,
                        TypDokumentu});
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwalidujWniosek(string IdSesji, string DokumentXml, RodzajWnioskuEnumeracja TypDokumentu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("walidujWniosek", new object[] {
                        IdSesji,
                        DokumentXml,
                        TypDokumentu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndwalidujWniosek(System.IAsyncResult asyncResult, out docTypeRef_RezultatWalidacji RezultatWalidacji) {
            object[] results = this.EndInvoke(asyncResult);
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void walidujWniosekAsync(string IdSesji, string DokumentXml, RodzajWnioskuEnumeracja TypDokumentu) {
            this.walidujWniosekAsync(IdSesji, DokumentXml, TypDokumentu, null);
        }
        
        /// <remarks/>
        public void walidujWniosekAsync(string IdSesji, string DokumentXml, RodzajWnioskuEnumeracja TypDokumentu, object userState) {
            if ((this.walidujWniosekOperationCompleted == null)) {
                this.walidujWniosekOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwalidujWniosekOperationCompleted);
            }
            this.InvokeAsync("walidujWniosek", new object[] {
                        IdSesji,
                        DokumentXml,
                        TypDokumentu}, this.walidujWniosekOperationCompleted, userState);
        }
        
        private void OnwalidujWniosekOperationCompleted(object arg) {
            if ((this.walidujWniosekCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.walidujWniosekCompleted(this, new walidujWniosekCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzMiejsceWykonywaniaZawodu", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzMiejsceWykonywaniaZawodu([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute("MiejsceWykonywaniaZawodu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_kmdk_MiejsceWykonywaniaZawodu[] MiejsceWykonywaniaZawodu) {
            object[] results = this.Invoke("pobierzMiejsceWykonywaniaZawodu", new object[] {
                        IdSesji});
            MiejsceWykonywaniaZawodu = ((docTypeRef_kmdk_MiejsceWykonywaniaZawodu[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzMiejsceWykonywaniaZawodu(string IdSesji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzMiejsceWykonywaniaZawodu", new object[] {
                        IdSesji}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzMiejsceWykonywaniaZawodu(System.IAsyncResult asyncResult, out docTypeRef_kmdk_MiejsceWykonywaniaZawodu[] MiejsceWykonywaniaZawodu) {
            object[] results = this.EndInvoke(asyncResult);
            MiejsceWykonywaniaZawodu = ((docTypeRef_kmdk_MiejsceWykonywaniaZawodu[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzMiejsceWykonywaniaZawoduAsync(string IdSesji) {
            this.pobierzMiejsceWykonywaniaZawoduAsync(IdSesji, null);
        }
        
        /// <remarks/>
        public void pobierzMiejsceWykonywaniaZawoduAsync(string IdSesji, object userState) {
            if ((this.pobierzMiejsceWykonywaniaZawoduOperationCompleted == null)) {
                this.pobierzMiejsceWykonywaniaZawoduOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzMiejsceWykonywaniaZawoduOperationCompleted);
            }
            this.InvokeAsync("pobierzMiejsceWykonywaniaZawodu", new object[] {
                        IdSesji}, this.pobierzMiejsceWykonywaniaZawoduOperationCompleted, userState);
        }
        
        private void OnpobierzMiejsceWykonywaniaZawoduOperationCompleted(object arg) {
            if ((this.pobierzMiejsceWykonywaniaZawoduCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzMiejsceWykonywaniaZawoduCompleted(this, new pobierzMiejsceWykonywaniaZawoduCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzLiterowyKodChoroby", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzLiterowyKodChoroby([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string DataPoczatkuNiezdolnosci, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string StatystycznyKodChoroby, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool KodA, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool KodASpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool KodD, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool KodDSpecified) {
            object[] results = this.Invoke("pobierzLiterowyKodChoroby", new object[] {
                        IdSesji,
                        DataPoczatkuNiezdolnosci,
                        StatystycznyKodChoroby,
                        Ubezpieczony});
            KodA = ((bool)(results[1]));
            KodASpecified = ((bool)(results[2]));
            KodD = ((bool)(results[3]));
            KodDSpecified = ((bool)(results[4]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzLiterowyKodChoroby(string IdSesji, string DataPoczatkuNiezdolnosci, string StatystycznyKodChoroby, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzLiterowyKodChoroby", new object[] {
                        IdSesji,
                        DataPoczatkuNiezdolnosci,
                        StatystycznyKodChoroby,
                        Ubezpieczony}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzLiterowyKodChoroby(System.IAsyncResult asyncResult, out bool KodA, out bool KodASpecified, out bool KodD, out bool KodDSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            KodA = ((bool)(results[1]));
            KodASpecified = ((bool)(results[2]));
            KodD = ((bool)(results[3]));
            KodDSpecified = ((bool)(results[4]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzLiterowyKodChorobyAsync(string IdSesji, string DataPoczatkuNiezdolnosci, string StatystycznyKodChoroby, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony) {
            this.pobierzLiterowyKodChorobyAsync(IdSesji, DataPoczatkuNiezdolnosci, StatystycznyKodChoroby, Ubezpieczony, null);
        }
        
        /// <remarks/>
        public void pobierzLiterowyKodChorobyAsync(string IdSesji, string DataPoczatkuNiezdolnosci, string StatystycznyKodChoroby, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, object userState) {
            if ((this.pobierzLiterowyKodChorobyOperationCompleted == null)) {
                this.pobierzLiterowyKodChorobyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzLiterowyKodChorobyOperationCompleted);
            }
            this.InvokeAsync("pobierzLiterowyKodChoroby", new object[] {
                        IdSesji,
                        DataPoczatkuNiezdolnosci,
                        StatystycznyKodChoroby,
                        Ubezpieczony}, this.pobierzLiterowyKodChorobyOperationCompleted, userState);
        }
        
        private void OnpobierzLiterowyKodChorobyOperationCompleted(object arg) {
            if ((this.pobierzLiterowyKodChorobyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzLiterowyKodChorobyCompleted(this, new pobierzLiterowyKodChorobyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzCzlonkowRodzinyUbezpieczonego", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzCzlonkowRodzinyUbezpieczonego([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] KontekstDostepu KontekstDostepu, [System.Xml.Serialization.XmlElementAttribute("CzlonekRodzinyUbezpieczonego", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_CzlonekRodzinyUbezpieczonego[] CzlonekRodzinyUbezpieczonego) {
            object[] results = this.Invoke("pobierzCzlonkowRodzinyUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        KontekstDostepu});
            CzlonekRodzinyUbezpieczonego = ((docTypeRef_CzlonekRodzinyUbezpieczonego[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzCzlonkowRodzinyUbezpieczonego(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, KontekstDostepu KontekstDostepu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzCzlonkowRodzinyUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        KontekstDostepu}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzCzlonkowRodzinyUbezpieczonego(System.IAsyncResult asyncResult, out docTypeRef_CzlonekRodzinyUbezpieczonego[] CzlonekRodzinyUbezpieczonego) {
            object[] results = this.EndInvoke(asyncResult);
            CzlonekRodzinyUbezpieczonego = ((docTypeRef_CzlonekRodzinyUbezpieczonego[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzCzlonkowRodzinyUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, KontekstDostepu KontekstDostepu) {
            this.pobierzCzlonkowRodzinyUbezpieczonegoAsync(IdSesji, Ubezpieczony, KontekstDostepu, null);
        }
        
        /// <remarks/>
        public void pobierzCzlonkowRodzinyUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, KontekstDostepu KontekstDostepu, object userState) {
            if ((this.pobierzCzlonkowRodzinyUbezpieczonegoOperationCompleted == null)) {
                this.pobierzCzlonkowRodzinyUbezpieczonegoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzCzlonkowRodzinyUbezpieczonegoOperationCompleted);
            }
            this.InvokeAsync("pobierzCzlonkowRodzinyUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony,
                        KontekstDostepu}, this.pobierzCzlonkowRodzinyUbezpieczonegoOperationCompleted, userState);
        }
        
        private void OnpobierzCzlonkowRodzinyUbezpieczonegoOperationCompleted(object arg) {
            if ((this.pobierzCzlonkowRodzinyUbezpieczonegoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzCzlonkowRodzinyUbezpieczonegoCompleted(this, new pobierzCzlonkowRodzinyUbezpieczonegoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_usunSesje", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat usunSesje([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji) {
            object[] results = this.Invoke("usunSesje", new object[] {
                        IdSesji});
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginusunSesje(string IdSesji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("usunSesje", new object[] {
                        IdSesji}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndusunSesje(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void usunSesjeAsync(string IdSesji) {
            this.usunSesjeAsync(IdSesji, null);
        }
        
        /// <remarks/>
        public void usunSesjeAsync(string IdSesji, object userState) {
            if ((this.usunSesjeOperationCompleted == null)) {
                this.usunSesjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnusunSesjeOperationCompleted);
            }
            this.InvokeAsync("usunSesje", new object[] {
                        IdSesji}, this.usunSesjeOperationCompleted, userState);
        }
        
        private void OnusunSesjeOperationCompleted(object arg) {
            if ((this.usunSesjeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.usunSesjeCompleted(this, new usunSesjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_wyslijDokumenty", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat wyslijDokumenty([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] TrybWystawianiaEnumeracja Tryb, [System.Xml.Serialization.XmlElementAttribute("Dokument", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_Dokument[] Dokument, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_RezultatWalidacji RezultatWalidacji, [System.Xml.Serialization.XmlElementAttribute("RezultatWysylki", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_kmdk_RezultatWysylkiPakietu[] RezultatWysylki) {
            object[] results = this.Invoke("wyslijDokumenty", new object[] {
                        IdSesji,
                        Tryb,
                        Dokument});
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            RezultatWysylki = ((docTypeRef_kmdk_RezultatWysylkiPakietu[])(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwyslijDokumenty(string IdSesji, TrybWystawianiaEnumeracja Tryb, docTypeRef_Dokument[] Dokument, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wyslijDokumenty", new object[] {
                        IdSesji,
                        Tryb,
                        Dokument}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndwyslijDokumenty(System.IAsyncResult asyncResult, out docTypeRef_RezultatWalidacji RezultatWalidacji, out docTypeRef_kmdk_RezultatWysylkiPakietu[] RezultatWysylki) {
            object[] results = this.EndInvoke(asyncResult);
            RezultatWalidacji = ((docTypeRef_RezultatWalidacji)(results[1]));
            RezultatWysylki = ((docTypeRef_kmdk_RezultatWysylkiPakietu[])(results[2]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void wyslijDokumentyAsync(string IdSesji, TrybWystawianiaEnumeracja Tryb, docTypeRef_Dokument[] Dokument) {
            this.wyslijDokumentyAsync(IdSesji, Tryb, Dokument, null);
        }
        
        /// <remarks/>
        public void wyslijDokumentyAsync(string IdSesji, TrybWystawianiaEnumeracja Tryb, docTypeRef_Dokument[] Dokument, object userState) {
            if ((this.wyslijDokumentyOperationCompleted == null)) {
                this.wyslijDokumentyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwyslijDokumentyOperationCompleted);
            }
            this.InvokeAsync("wyslijDokumenty", new object[] {
                        IdSesji,
                        Tryb,
                        Dokument}, this.wyslijDokumentyOperationCompleted, userState);
        }
        
        private void OnwyslijDokumentyOperationCompleted(object arg) {
            if ((this.wyslijDokumentyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wyslijDokumentyCompleted(this, new wyslijDokumentyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzSlownikKodowPokrewienstwa", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("KodPokrewienstwa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_KodPokrewienstwa[] pobierzSlownikKodowPokrewienstwa([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Rezultat Rezultat) {
            object[] results = this.Invoke("pobierzSlownikKodowPokrewienstwa", new object[] {
                        IdSesji});
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_KodPokrewienstwa[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzSlownikKodowPokrewienstwa(string IdSesji, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzSlownikKodowPokrewienstwa", new object[] {
                        IdSesji}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_KodPokrewienstwa[] EndpobierzSlownikKodowPokrewienstwa(System.IAsyncResult asyncResult, out docTypeRef_Rezultat Rezultat) {
            object[] results = this.EndInvoke(asyncResult);
            Rezultat = ((docTypeRef_Rezultat)(results[1]));
            return ((docTypeRef_KodPokrewienstwa[])(results[0]));
        }
        
        /// <remarks/>
        public void pobierzSlownikKodowPokrewienstwaAsync(string IdSesji) {
            this.pobierzSlownikKodowPokrewienstwaAsync(IdSesji, null);
        }
        
        /// <remarks/>
        public void pobierzSlownikKodowPokrewienstwaAsync(string IdSesji, object userState) {
            if ((this.pobierzSlownikKodowPokrewienstwaOperationCompleted == null)) {
                this.pobierzSlownikKodowPokrewienstwaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzSlownikKodowPokrewienstwaOperationCompleted);
            }
            this.InvokeAsync("pobierzSlownikKodowPokrewienstwa", new object[] {
                        IdSesji}, this.pobierzSlownikKodowPokrewienstwaOperationCompleted, userState);
        }
        
        private void OnpobierzSlownikKodowPokrewienstwaOperationCompleted(object arg) {
            if ((this.pobierzSlownikKodowPokrewienstwaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzSlownikKodowPokrewienstwaCompleted(this, new pobierzSlownikKodowPokrewienstwaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_pobierzPlatnikowUbezpieczonego", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat pobierzPlatnikowUbezpieczonego([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, [System.Xml.Serialization.XmlElementAttribute("Platnik", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out docTypeRef_Platnik_Ubezpieczonego[] Platnik) {
            object[] results = this.Invoke("pobierzPlatnikowUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony});
            Platnik = ((docTypeRef_Platnik_Ubezpieczonego[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginpobierzPlatnikowUbezpieczonego(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pobierzPlatnikowUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndpobierzPlatnikowUbezpieczonego(System.IAsyncResult asyncResult, out docTypeRef_Platnik_Ubezpieczonego[] Platnik) {
            object[] results = this.EndInvoke(asyncResult);
            Platnik = ((docTypeRef_Platnik_Ubezpieczonego[])(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void pobierzPlatnikowUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony) {
            this.pobierzPlatnikowUbezpieczonegoAsync(IdSesji, Ubezpieczony, null);
        }
        
        /// <remarks/>
        public void pobierzPlatnikowUbezpieczonegoAsync(string IdSesji, docTypeRef_IdentyfikacjaUbezpieczonego Ubezpieczony, object userState) {
            if ((this.pobierzPlatnikowUbezpieczonegoOperationCompleted == null)) {
                this.pobierzPlatnikowUbezpieczonegoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpobierzPlatnikowUbezpieczonegoOperationCompleted);
            }
            this.InvokeAsync("pobierzPlatnikowUbezpieczonego", new object[] {
                        IdSesji,
                        Ubezpieczony}, this.pobierzPlatnikowUbezpieczonegoOperationCompleted, userState);
        }
        
        private void OnpobierzPlatnikowUbezpieczonegoOperationCompleted(object arg) {
            if ((this.pobierzPlatnikowUbezpieczonegoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.pobierzPlatnikowUbezpieczonegoCompleted(this, new pobierzPlatnikowUbezpieczonegoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("zus_channel_zla_Binder_sprawdzProfilRehabilitacji", RequestNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", ResponseNamespace="http://zus.pl/b2b/zus/channel/gabinetowe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Rezultat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public docTypeRef_Rezultat sprawdzProfilRehabilitacji([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string IdSesji, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string KodChoroby, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string ProfilRehabilitacji) {
            object[] results = this.Invoke("sprawdzProfilRehabilitacji", new object[] {
                        IdSesji,
                        KodChoroby});
            ProfilRehabilitacji = ((string)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginsprawdzProfilRehabilitacji(string IdSesji, string KodChoroby, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("sprawdzProfilRehabilitacji", new object[] {
                        IdSesji,
                        KodChoroby}, callback, asyncState);
        }
        
        /// <remarks/>
        public docTypeRef_Rezultat EndsprawdzProfilRehabilitacji(System.IAsyncResult asyncResult, out string ProfilRehabilitacji) {
            object[] results = this.EndInvoke(asyncResult);
            ProfilRehabilitacji = ((string)(results[1]));
            return ((docTypeRef_Rezultat)(results[0]));
        }
        
        /// <remarks/>
        public void sprawdzProfilRehabilitacjiAsync(string IdSesji, string KodChoroby) {
            this.sprawdzProfilRehabilitacjiAsync(IdSesji, KodChoroby, null);
        }
        
        /// <remarks/>
        public void sprawdzProfilRehabilitacjiAsync(string IdSesji, string KodChoroby, object userState) {
            if ((this.sprawdzProfilRehabilitacjiOperationCompleted == null)) {
                this.sprawdzProfilRehabilitacjiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsprawdzProfilRehabilitacjiOperationCompleted);
            }
            this.InvokeAsync("sprawdzProfilRehabilitacji", new object[] {
                        IdSesji,
                        KodChoroby}, this.sprawdzProfilRehabilitacjiOperationCompleted, userState);
        }
        
        private void OnsprawdzProfilRehabilitacjiOperationCompleted(object arg) {
            if ((this.sprawdzProfilRehabilitacjiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sprawdzProfilRehabilitacjiCompleted(this, new sprawdzProfilRehabilitacjiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
