namespace Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContinuarActoResult", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class ContinuarActoResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdActoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkFormField;
        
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
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string IdActo {
            get {
                return this.IdActoField;
            }
            set {
                if ((object.ReferenceEquals(this.IdActoField, value) != true)) {
                    this.IdActoField = value;
                    this.RaisePropertyChanged("IdActo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string LinkForm {
            get {
                return this.LinkFormField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkFormField, value) != true)) {
                    this.LinkFormField = value;
                    this.RaisePropertyChanged("LinkForm");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetActoResult", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class GetActoResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdActoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdAnuncioPrevField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Tipo_Modelo_AnuncioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Tipo_AnuncioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UtilizadorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Entidade EntidadeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DadosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Publicacao PublicacaoField;
        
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
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string IdActo {
            get {
                return this.IdActoField;
            }
            set {
                if ((object.ReferenceEquals(this.IdActoField, value) != true)) {
                    this.IdActoField = value;
                    this.RaisePropertyChanged("IdActo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string IdAnuncioPrev {
            get {
                return this.IdAnuncioPrevField;
            }
            set {
                if ((object.ReferenceEquals(this.IdAnuncioPrevField, value) != true)) {
                    this.IdAnuncioPrevField = value;
                    this.RaisePropertyChanged("IdAnuncioPrev");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Tipo_Modelo_Anuncio {
            get {
                return this.Tipo_Modelo_AnuncioField;
            }
            set {
                if ((object.ReferenceEquals(this.Tipo_Modelo_AnuncioField, value) != true)) {
                    this.Tipo_Modelo_AnuncioField = value;
                    this.RaisePropertyChanged("Tipo_Modelo_Anuncio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Tipo_Anuncio {
            get {
                return this.Tipo_AnuncioField;
            }
            set {
                if ((object.ReferenceEquals(this.Tipo_AnuncioField, value) != true)) {
                    this.Tipo_AnuncioField = value;
                    this.RaisePropertyChanged("Tipo_Anuncio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Utilizador {
            get {
                return this.UtilizadorField;
            }
            set {
                if ((object.ReferenceEquals(this.UtilizadorField, value) != true)) {
                    this.UtilizadorField = value;
                    this.RaisePropertyChanged("Utilizador");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public Entidade Entidade {
            get {
                return this.EntidadeField;
            }
            set {
                if ((object.ReferenceEquals(this.EntidadeField, value) != true)) {
                    this.EntidadeField = value;
                    this.RaisePropertyChanged("Entidade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Dados {
            get {
                return this.DadosField;
            }
            set {
                if ((object.ReferenceEquals(this.DadosField, value) != true)) {
                    this.DadosField = value;
                    this.RaisePropertyChanged("Dados");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public Publicacao Publicacao {
            get {
                return this.PublicacaoField;
            }
            set {
                if ((object.ReferenceEquals(this.PublicacaoField, value) != true)) {
                    this.PublicacaoField = value;
                    this.RaisePropertyChanged("Publicacao");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NovoActoResult", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class NovoActoResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdActoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkFormField;
        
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
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string IdActo {
            get {
                return this.IdActoField;
            }
            set {
                if ((object.ReferenceEquals(this.IdActoField, value) != true)) {
                    this.IdActoField = value;
                    this.RaisePropertyChanged("IdActo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string LinkForm {
            get {
                return this.LinkFormField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkFormField, value) != true)) {
                    this.LinkFormField = value;
                    this.RaisePropertyChanged("LinkForm");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RectificacaoActoResult", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class RectificacaoActoResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdActoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkFormField;
        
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
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string IdActo {
            get {
                return this.IdActoField;
            }
            set {
                if ((object.ReferenceEquals(this.IdActoField, value) != true)) {
                    this.IdActoField = value;
                    this.RaisePropertyChanged("IdActo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string LinkForm {
            get {
                return this.LinkFormField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkFormField, value) != true)) {
                    this.LinkFormField = value;
                    this.RaisePropertyChanged("LinkForm");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Publicacao", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Publicacao : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiarioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkField;
        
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
        public string Diario {
            get {
                return this.DiarioField;
            }
            set {
                if ((object.ReferenceEquals(this.DiarioField, value) != true)) {
                    this.DiarioField = value;
                    this.RaisePropertyChanged("Diario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Numero {
            get {
                return this.NumeroField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroField, value) != true)) {
                    this.NumeroField = value;
                    this.RaisePropertyChanged("Numero");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Link {
            get {
                return this.LinkField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkField, value) != true)) {
                    this.LinkField = value;
                    this.RaisePropertyChanged("Link");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Entidade", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Entidade : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}

namespace Fenlalio.Communication.Library.INCMDispatcherAgent.INCMNewService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="INCMNewService.IAnuncioService")]
    public interface IAnuncioService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAnuncioService/GetAnuncio", ReplyAction="http://tempuri.org/IAnuncioService/GetAnuncioResponse")]
        GetActoResult GetAnuncio(string idActo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAnuncioService/NovoActo", ReplyAction="http://tempuri.org/IAnuncioService/NovoActoResponse")]
        NovoActoResult NovoActo(string nifEntidade, string utilizador, string idTipoActo, string linkGravar, string linkRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAnuncioService/ContinuarActo", ReplyAction="http://tempuri.org/IAnuncioService/ContinuarActoResponse")]
        ContinuarActoResult ContinuarActo(string nifEntidade, string utilizador, string idActo, string linkGravar, string linkRetorno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAnuncioService/RectificacaoActo", ReplyAction="http://tempuri.org/IAnuncioService/RectificacaoActoResponse")]
        RectificacaoActoResult RectificacaoActo(string nifEntidade, string utilizador, string idActoOriginal, string linkGravar, string linkRetorno);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AnuncioServiceClient : System.ServiceModel.ClientBase<IAnuncioService>, IAnuncioService {
        
        public AnuncioServiceClient() {
        }
        
        public GetActoResult GetAnuncio(string idActo) {
            return base.Channel.GetAnuncio(idActo);
        }
        
        public NovoActoResult NovoActo(string nifEntidade, string utilizador, string idTipoActo, string linkGravar, string linkRetorno) {
            return base.Channel.NovoActo(nifEntidade, utilizador, idTipoActo, linkGravar, linkRetorno);
        }
        
        public ContinuarActoResult ContinuarActo(string nifEntidade, string utilizador, string idActo, string linkGravar, string linkRetorno) {
            return base.Channel.ContinuarActo(nifEntidade, utilizador, idActo, linkGravar, linkRetorno);
        }
        
        public RectificacaoActoResult RectificacaoActo(string nifEntidade, string utilizador, string idActoOriginal, string linkGravar, string linkRetorno) {
            return base.Channel.RectificacaoActo(nifEntidade, utilizador, idActoOriginal, linkGravar, linkRetorno);
        }
    }
}
