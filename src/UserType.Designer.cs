namespace Calvoro {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="UserType")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class UserType : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserTypeID {
            get {
                return _UserTypeID;
            }
            set {
                if (_UserTypeID != value) {
                    OnUserTypeIDChanging(value);
                    ReportPropertyChanging("UserTypeID");
                    _UserTypeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserTypeID");
                    OnUserTypeIDChanged();
                }
            }
        }
        private global::System.Int32 _UserTypeID;
        partial void OnUserTypeIDChanging(global::System.Int32 value);
        partial void OnUserTypeIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TypeName {
            get {
                return _TypeName;
            }
            set {
                OnTypeNameChanging(value);
                ReportPropertyChanging("TypeName");
                _TypeName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TypeName");
                OnTypeNameChanged();
            }
        }
        private global::System.String _TypeName;
        partial void OnTypeNameChanging(global::System.String value);
        partial void OnTypeNameChanged();

        #endregion
    }
}
