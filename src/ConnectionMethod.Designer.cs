namespace Calvoro {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="ConnectionMethod")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class ConnectionMethod : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ConnectionMethodID {
            get {
                return _ConnectionMethodID;
            }
            set {
                if (_ConnectionMethodID != value) {
                    OnConnectionMethodIDChanging(value);
                    ReportPropertyChanging("ConnectionMethodID");
                    _ConnectionMethodID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConnectionMethodID");
                    OnConnectionMethodIDChanged();
                }
            }
        }
        private global::System.Int32 _ConnectionMethodID;
        partial void OnConnectionMethodIDChanging(global::System.Int32 value);
        partial void OnConnectionMethodIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion
    }
}
