#pragma warning disable 1591

namespace licencias.dorviVex {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Datos", Namespace="http://tempuri.org/")]
    public partial class Datos : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Noticia_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FechaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescripcionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Licencia_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RFCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SistemaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiseñoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VigenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistribuidorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fecha_VigenciaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ticket_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoTicketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SolicitaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AtiendeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Fecha_CierreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObservacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefonoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorreoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Cerrado_PorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] imagenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImagenDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Usuario_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Nombre_UsuarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TipoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenciaEditarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenciaAgregarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticiaEditarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticiaAgregarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Rfc_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Saldo_timbreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Cantidad_timbreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Nombre_EquipoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Registro_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensajeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Noticia_id {
            get {
                return this.Noticia_idField;
            }
            set {
                if ((object.ReferenceEquals(this.Noticia_idField, value) != true)) {
                    this.Noticia_idField = value;
                    this.RaisePropertyChanged("Noticia_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Fecha {
            get {
                return this.FechaField;
            }
            set {
                if ((object.ReferenceEquals(this.FechaField, value) != true)) {
                    this.FechaField = value;
                    this.RaisePropertyChanged("Fecha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Descripcion {
            get {
                return this.DescripcionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescripcionField, value) != true)) {
                    this.DescripcionField = value;
                    this.RaisePropertyChanged("Descripcion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Licencia_id {
            get {
                return this.Licencia_idField;
            }
            set {
                if ((object.ReferenceEquals(this.Licencia_idField, value) != true)) {
                    this.Licencia_idField = value;
                    this.RaisePropertyChanged("Licencia_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string RFC {
            get {
                return this.RFCField;
            }
            set {
                if ((object.ReferenceEquals(this.RFCField, value) != true)) {
                    this.RFCField = value;
                    this.RaisePropertyChanged("RFC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Cliente {
            get {
                return this.ClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.ClienteField, value) != true)) {
                    this.ClienteField = value;
                    this.RaisePropertyChanged("Cliente");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Sistema {
            get {
                return this.SistemaField;
            }
            set {
                if ((object.ReferenceEquals(this.SistemaField, value) != true)) {
                    this.SistemaField = value;
                    this.RaisePropertyChanged("Sistema");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Diseño {
            get {
                return this.DiseñoField;
            }
            set {
                if ((object.ReferenceEquals(this.DiseñoField, value) != true)) {
                    this.DiseñoField = value;
                    this.RaisePropertyChanged("Diseño");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Vigencia {
            get {
                return this.VigenciaField;
            }
            set {
                if ((object.ReferenceEquals(this.VigenciaField, value) != true)) {
                    this.VigenciaField = value;
                    this.RaisePropertyChanged("Vigencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Licencia {
            get {
                return this.LicenciaField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenciaField, value) != true)) {
                    this.LicenciaField = value;
                    this.RaisePropertyChanged("Licencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Distribuidor {
            get {
                return this.DistribuidorField;
            }
            set {
                if ((object.ReferenceEquals(this.DistribuidorField, value) != true)) {
                    this.DistribuidorField = value;
                    this.RaisePropertyChanged("Distribuidor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Fecha_Vigencia {
            get {
                return this.Fecha_VigenciaField;
            }
            set {
                if ((object.ReferenceEquals(this.Fecha_VigenciaField, value) != true)) {
                    this.Fecha_VigenciaField = value;
                    this.RaisePropertyChanged("Fecha_Vigencia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string ticket_id {
            get {
                return this.ticket_idField;
            }
            set {
                if ((object.ReferenceEquals(this.ticket_idField, value) != true)) {
                    this.ticket_idField = value;
                    this.RaisePropertyChanged("ticket_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string NoTicket {
            get {
                return this.NoTicketField;
            }
            set {
                if ((object.ReferenceEquals(this.NoTicketField, value) != true)) {
                    this.NoTicketField = value;
                    this.RaisePropertyChanged("NoTicket");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Solicita {
            get {
                return this.SolicitaField;
            }
            set {
                if ((object.ReferenceEquals(this.SolicitaField, value) != true)) {
                    this.SolicitaField = value;
                    this.RaisePropertyChanged("Solicita");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string Estatus {
            get {
                return this.EstatusField;
            }
            set {
                if ((object.ReferenceEquals(this.EstatusField, value) != true)) {
                    this.EstatusField = value;
                    this.RaisePropertyChanged("Estatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string Atiende {
            get {
                return this.AtiendeField;
            }
            set {
                if ((object.ReferenceEquals(this.AtiendeField, value) != true)) {
                    this.AtiendeField = value;
                    this.RaisePropertyChanged("Atiende");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string Fecha_Cierre {
            get {
                return this.Fecha_CierreField;
            }
            set {
                if ((object.ReferenceEquals(this.Fecha_CierreField, value) != true)) {
                    this.Fecha_CierreField = value;
                    this.RaisePropertyChanged("Fecha_Cierre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string Observacion {
            get {
                return this.ObservacionField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservacionField, value) != true)) {
                    this.ObservacionField = value;
                    this.RaisePropertyChanged("Observacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string Telefono {
            get {
                return this.TelefonoField;
            }
            set {
                if ((object.ReferenceEquals(this.TelefonoField, value) != true)) {
                    this.TelefonoField = value;
                    this.RaisePropertyChanged("Telefono");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string Correo {
            get {
                return this.CorreoField;
            }
            set {
                if ((object.ReferenceEquals(this.CorreoField, value) != true)) {
                    this.CorreoField = value;
                    this.RaisePropertyChanged("Correo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string Cerrado_Por {
            get {
                return this.Cerrado_PorField;
            }
            set {
                if ((object.ReferenceEquals(this.Cerrado_PorField, value) != true)) {
                    this.Cerrado_PorField = value;
                    this.RaisePropertyChanged("Cerrado_Por");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public byte[] imagen {
            get {
                return this.imagenField;
            }
            set {
                if ((object.ReferenceEquals(this.imagenField, value) != true)) {
                    this.imagenField = value;
                    this.RaisePropertyChanged("imagen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string ImagenDesc {
            get {
                return this.ImagenDescField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagenDescField, value) != true)) {
                    this.ImagenDescField = value;
                    this.RaisePropertyChanged("ImagenDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string Usuario_id {
            get {
                return this.Usuario_idField;
            }
            set {
                if ((object.ReferenceEquals(this.Usuario_idField, value) != true)) {
                    this.Usuario_idField = value;
                    this.RaisePropertyChanged("Usuario_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string Nombre_Usuario {
            get {
                return this.Nombre_UsuarioField;
            }
            set {
                if ((object.ReferenceEquals(this.Nombre_UsuarioField, value) != true)) {
                    this.Nombre_UsuarioField = value;
                    this.RaisePropertyChanged("Nombre_Usuario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string Tipo {
            get {
                return this.TipoField;
            }
            set {
                if ((object.ReferenceEquals(this.TipoField, value) != true)) {
                    this.TipoField = value;
                    this.RaisePropertyChanged("Tipo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string LicenciaEditar {
            get {
                return this.LicenciaEditarField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenciaEditarField, value) != true)) {
                    this.LicenciaEditarField = value;
                    this.RaisePropertyChanged("LicenciaEditar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string LicenciaAgregar {
            get {
                return this.LicenciaAgregarField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenciaAgregarField, value) != true)) {
                    this.LicenciaAgregarField = value;
                    this.RaisePropertyChanged("LicenciaAgregar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string NoticiaEditar {
            get {
                return this.NoticiaEditarField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticiaEditarField, value) != true)) {
                    this.NoticiaEditarField = value;
                    this.RaisePropertyChanged("NoticiaEditar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string NoticiaAgregar {
            get {
                return this.NoticiaAgregarField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticiaAgregarField, value) != true)) {
                    this.NoticiaAgregarField = value;
                    this.RaisePropertyChanged("NoticiaAgregar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string Rfc_id {
            get {
                return this.Rfc_idField;
            }
            set {
                if ((object.ReferenceEquals(this.Rfc_idField, value) != true)) {
                    this.Rfc_idField = value;
                    this.RaisePropertyChanged("Rfc_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string Folio {
            get {
                return this.FolioField;
            }
            set {
                if ((object.ReferenceEquals(this.FolioField, value) != true)) {
                    this.FolioField = value;
                    this.RaisePropertyChanged("Folio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string Saldo_timbre {
            get {
                return this.Saldo_timbreField;
            }
            set {
                if ((object.ReferenceEquals(this.Saldo_timbreField, value) != true)) {
                    this.Saldo_timbreField = value;
                    this.RaisePropertyChanged("Saldo_timbre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string Cantidad_timbre {
            get {
                return this.Cantidad_timbreField;
            }
            set {
                if ((object.ReferenceEquals(this.Cantidad_timbreField, value) != true)) {
                    this.Cantidad_timbreField = value;
                    this.RaisePropertyChanged("Cantidad_timbre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string Nombre_Equipo {
            get {
                return this.Nombre_EquipoField;
            }
            set {
                if ((object.ReferenceEquals(this.Nombre_EquipoField, value) != true)) {
                    this.Nombre_EquipoField = value;
                    this.RaisePropertyChanged("Nombre_Equipo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string Registro_id {
            get {
                return this.Registro_idField;
            }
            set {
                if ((object.ReferenceEquals(this.Registro_idField, value) != true)) {
                    this.Registro_idField = value;
                    this.RaisePropertyChanged("Registro_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string Mensaje {
            get {
                return this.MensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.MensajeField, value) != true)) {
                    this.MensajeField = value;
                    this.RaisePropertyChanged("Mensaje");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TimbresRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Timbres", Namespace="http://tempuri.org/", Order=0)]
        public licencias.dorviVex.TimbresRequestBody Body;
        
        public TimbresRequest() {
        }
        
        public TimbresRequest(licencias.dorviVex.TimbresRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class TimbresRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string opcion;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string rfc;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string llave;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string folio;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string usuario;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string nombre_equipo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string saldo_timbre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string sistema;
        
        public TimbresRequestBody() {
        }
        
        public TimbresRequestBody(string opcion, string rfc, string llave, string folio, string usuario, string nombre_equipo, string saldo_timbre, string sistema) {
            this.opcion = opcion;
            this.rfc = rfc;
            this.llave = llave;
            this.folio = folio;
            this.usuario = usuario;
            this.nombre_equipo = nombre_equipo;
            this.saldo_timbre = saldo_timbre;
            this.sistema = sistema;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TimbresResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TimbresResponse", Namespace="http://tempuri.org/", Order=0)]
        public licencias.dorviVex.TimbresResponseBody Body;
        
        public TimbresResponse() {
        }
        
        public TimbresResponse(licencias.dorviVex.TimbresResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class TimbresResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public licencias.dorviVex.Datos[] TimbresResult;
        
        public TimbresResponseBody() {
        }
        
        public TimbresResponseBody(licencias.dorviVex.Datos[] TimbresResult) {
            this.TimbresResult = TimbresResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CartaPorteSoapClient : System.ServiceModel.ClientBase<licencias.dorviVex.CartaPorteSoap>, licencias.dorviVex.CartaPorteSoap {
        
        public CartaPorteSoapClient() {
        }
        
        public CartaPorteSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CartaPorteSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CartaPorteSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CartaPorteSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        licencias.dorviVex.TimbresResponse licencias.dorviVex.CartaPorteSoap.Timbres(licencias.dorviVex.TimbresRequest request) {
            return base.Channel.Timbres(request);
        }
        
        public licencias.dorviVex.Datos[] Timbres(string opcion, string rfc, string llave, string folio, string usuario, string nombre_equipo, string saldo_timbre, string sistema) {
            licencias.dorviVex.TimbresRequest inValue = new licencias.dorviVex.TimbresRequest();
            inValue.Body = new licencias.dorviVex.TimbresRequestBody();
            inValue.Body.opcion = opcion;
            inValue.Body.rfc = rfc;
            inValue.Body.llave = llave;
            inValue.Body.folio = folio;
            inValue.Body.usuario = usuario;
            inValue.Body.nombre_equipo = nombre_equipo;
            inValue.Body.saldo_timbre = saldo_timbre;
            inValue.Body.sistema = sistema;
            licencias.dorviVex.TimbresResponse retVal = ((licencias.dorviVex.CartaPorteSoap)(this)).Timbres(inValue);
            return retVal.Body.TimbresResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<licencias.dorviVex.TimbresResponse> licencias.dorviVex.CartaPorteSoap.TimbresAsync(licencias.dorviVex.TimbresRequest request) {
            return base.Channel.TimbresAsync(request);
        }
        
        public System.Threading.Tasks.Task<licencias.dorviVex.TimbresResponse> TimbresAsync(string opcion, string rfc, string llave, string folio, string usuario, string nombre_equipo, string saldo_timbre, string sistema) {
            licencias.dorviVex.TimbresRequest inValue = new licencias.dorviVex.TimbresRequest();
            inValue.Body = new licencias.dorviVex.TimbresRequestBody();
            inValue.Body.opcion = opcion;
            inValue.Body.rfc = rfc;
            inValue.Body.llave = llave;
            inValue.Body.folio = folio;
            inValue.Body.usuario = usuario;
            inValue.Body.nombre_equipo = nombre_equipo;
            inValue.Body.saldo_timbre = saldo_timbre;
            inValue.Body.sistema = sistema;
            return ((licencias.dorviVex.CartaPorteSoap)(this)).TimbresAsync(inValue);
        }
    }
}
#pragma warning restore 1591
