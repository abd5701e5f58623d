namespace Calvoro {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="SubExtra")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class SubExtra : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new SubExtraEntity.
        /// </summary>
        /// <param name="subExtrasID">Initial value of the SubExtrasID property.</param>
        /// <param name="visiblePublic">Initial value of the VisiblePublic property.</param>
        public static SubExtra CreateSubExtra(global::System.Int32 subExtrasID, global::System.Boolean visiblePublic) {
            SubExtra subExtra = new SubExtra();
            subExtra.SubExtrasID = subExtrasID;
            subExtra.VisiblePublic = visiblePublic;
            return subExtra;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SubExtrasID {
            get {
                return _SubExtrasID;
            }
            set {
                if (_SubExtrasID != value) {
                    OnSubExtrasIDChanging(value);
                    ReportPropertyChanging("SubExtrasID");
                    _SubExtrasID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SubExtrasID");
                    OnSubExtrasIDChanged();
                }
            }
        }
        private global::System.Int32 _SubExtrasID;
        partial void OnSubExtrasIDChanging(global::System.Int32 value);
        partial void OnSubExtrasIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SubExtrasName {
            get {
                return _SubExtrasName;
            }
            set {
                OnSubExtrasNameChanging(value);
                ReportPropertyChanging("SubExtrasName");
                _SubExtrasName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SubExtrasName");
                OnSubExtrasNameChanged();
            }
        }
        private global::System.String _SubExtrasName;
        partial void OnSubExtrasNameChanging(global::System.String value);
        partial void OnSubExtrasNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SubExtrasDetail {
            get {
                return _SubExtrasDetail;
            }
            set {
                OnSubExtrasDetailChanging(value);
                ReportPropertyChanging("SubExtrasDetail");
                _SubExtrasDetail = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SubExtrasDetail");
                OnSubExtrasDetailChanged();
            }
        }
        private global::System.String _SubExtrasDetail;
        partial void OnSubExtrasDetailChanging(global::System.String value);
        partial void OnSubExtrasDetailChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> SubExtrasPrice {
            get {
                return _SubExtrasPrice;
            }
            set {
                OnSubExtrasPriceChanging(value);
                ReportPropertyChanging("SubExtrasPrice");
                _SubExtrasPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubExtrasPrice");
                OnSubExtrasPriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubExtrasPrice;
        partial void OnSubExtrasPriceChanging(Nullable<global::System.Decimal> value);
        partial void OnSubExtrasPriceChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ExtrasID {
            get {
                return _ExtrasID;
            }
            set {
                OnExtrasIDChanging(value);
                ReportPropertyChanging("ExtrasID");
                _ExtrasID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtrasID");
                OnExtrasIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ExtrasID;
        partial void OnExtrasIDChanging(Nullable<global::System.Int32> value);
        partial void OnExtrasIDChanged();
        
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

        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtrasDetails_Extras", "Extra")]
        public Extra Extra {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Extra>("CalvoroModel.FK_ExtrasDetails_Extras", "Extra").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Extra>("CalvoroModel.FK_ExtrasDetails_Extras", "Extra").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Extra> ExtraReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Extra>("CalvoroModel.FK_ExtrasDetails_Extras", "Extra");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Extra>("CalvoroModel.FK_ExtrasDetails_Extras", "Extra", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtrasAssignToUser")]
        public EntityCollection<SubExtrasAssignToUser> SubExtrasAssignToUsers {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubExtrasAssignToUser>("CalvoroModel.FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtrasAssignToUser");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubExtrasAssignToUser>("CalvoroModel.FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtrasAssignToUser", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtrasDetail")]
        public EntityCollection<SubExtrasDetail> SubExtrasDetails {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubExtrasDetail>("CalvoroModel.FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtrasDetail");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubExtrasDetail>("CalvoroModel.FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtrasDetail", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtraPlanQuota_SubExtras", "ExtraPlanQuota")]
        public EntityCollection<ExtraPlanQuota> ExtraPlanQuotas {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExtraPlanQuota>("CalvoroModel.FK_ExtraPlanQuota_SubExtras", "ExtraPlanQuota");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExtraPlanQuota>("CalvoroModel.FK_ExtraPlanQuota_SubExtras", "ExtraPlanQuota", value);
                }
            }
        }

        #endregion
    }
}
