namespace Calvoro.Models {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="PlanName")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class PlanName : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PlanID {
            get {
                return _PlanID;
            }
            set {
                OnPlanIDChanging(value);
                ReportPropertyChanging("PlanID");
                _PlanID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanID");
                OnPlanIDChanged();
            }
        }
        private global::System.Int32 _PlanID;
        partial void OnPlanIDChanging(global::System.Int32 value);
        partial void OnPlanIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RedirectUrl {
            get {
                return _RedirectUrl;
            }
            set {
                OnRedirectUrlChanging(value);
                ReportPropertyChanging("RedirectUrl");
                _RedirectUrl = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RedirectUrl");
                OnRedirectUrlChanged();
            }
        }
        private global::System.String _RedirectUrl;
        partial void OnRedirectUrlChanging(global::System.String value);
        partial void OnRedirectUrlChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Agreement {
            get {
                return _Agreement;
            }
            set {
                OnAgreementChanging(value);
                ReportPropertyChanging("Agreement");
                _Agreement = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Agreement");
                OnAgreementChanged();
            }
        }
        private global::System.String _Agreement;
        partial void OnAgreementChanging(global::System.String value);
        partial void OnAgreementChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean VisiblePublic {
            get {
                return _VisiblePublic;
            }
            set {
                OnVisiblePublicChanging(value);
                ReportPropertyChanging("VisiblePublic");
                _VisiblePublic = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VisiblePublic");
                OnVisiblePublicChanged();
            }
        }
        private global::System.Boolean _VisiblePublic;
        partial void OnVisiblePublicChanging(global::System.Boolean value);
        partial void OnVisiblePublicChanged();

        #endregion
    }
}
