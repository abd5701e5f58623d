namespace Calvoro {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="AdminUser")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class AdminUser : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AdminUserID {
            get {
                return _AdminUserID;
            }
            set {
                if (_AdminUserID != value) {
                    OnAdminUserIDChanging(value);
                    ReportPropertyChanging("AdminUserID");
                    _AdminUserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AdminUserID");
                    OnAdminUserIDChanged();
                }
            }
        }
        private global::System.Int32 _AdminUserID;
        partial void OnAdminUserIDChanging(global::System.Int32 value);
        partial void OnAdminUserIDChanged();

        #endregion
    }
}
