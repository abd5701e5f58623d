namespace Calvoro {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="PlanQuota")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class PlanQuota : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new PlanQuotaEntity.
        /// </summary>
        /// <param name="planQuotaID">Initial value of the PlanQuotaID property.</param>
        /// <param name="planQuotaValue">Initial value of the PlanQuotaValue property.</param>
        /// <param name="planQuotaInterval">Initial value of the PlanQuotaInterval property.</param>
        /// <param name="setupCost">Initial value of the SetupCost property.</param>
        /// <param name="visiblePublic">Initial value of the VisiblePublic property.</param>
        public static PlanQuota CreatePlanQuota(global::System.Int32 planQuotaID, global::System.Int32 planQuotaValue, global::System.String planQuotaInterval, global::System.Decimal setupCost, global::System.Boolean visiblePublic) {
            PlanQuota planQuota = new PlanQuota();
            planQuota.PlanQuotaID = planQuotaID;
            planQuota.PlanQuotaValue = planQuotaValue;
            planQuota.PlanQuotaInterval = planQuotaInterval;
            planQuota.SetupCost = setupCost;
            planQuota.VisiblePublic = visiblePublic;
            return planQuota;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PlanQuotaID {
            get {
                return _PlanQuotaID;
            }
            set {
                if (_PlanQuotaID != value) {
                    OnPlanQuotaIDChanging(value);
                    ReportPropertyChanging("PlanQuotaID");
                    _PlanQuotaID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlanQuotaID");
                    OnPlanQuotaIDChanged();
                }
            }
        }
        private global::System.Int32 _PlanQuotaID;
        partial void OnPlanQuotaIDChanging(global::System.Int32 value);
        partial void OnPlanQuotaIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PlanQuotaValue {
            get {
                return _PlanQuotaValue;
            }
            set {
                OnPlanQuotaValueChanging(value);
                ReportPropertyChanging("PlanQuotaValue");
                _PlanQuotaValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanQuotaValue");
                OnPlanQuotaValueChanged();
            }
        }
        private global::System.Int32 _PlanQuotaValue;
        partial void OnPlanQuotaValueChanging(global::System.Int32 value);
        partial void OnPlanQuotaValueChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PlanQuotaInterval {
            get {
                return _PlanQuotaInterval;
            }
            set {
                OnPlanQuotaIntervalChanging(value);
                ReportPropertyChanging("PlanQuotaInterval");
                _PlanQuotaInterval = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PlanQuotaInterval");
                OnPlanQuotaIntervalChanged();
            }
        }
        private global::System.String _PlanQuotaInterval;
        partial void OnPlanQuotaIntervalChanging(global::System.String value);
        partial void OnPlanQuotaIntervalChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal SetupCost {
            get {
                return _SetupCost;
            }
            set {
                OnSetupCostChanging(value);
                ReportPropertyChanging("SetupCost");
                _SetupCost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SetupCost");
                OnSetupCostChanged();
            }
        }
        private global::System.Decimal _SetupCost;
        partial void OnSetupCostChanging(global::System.Decimal value);
        partial void OnSetupCostChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PlanNamesID {
            get {
                return _PlanNamesID;
            }
            set {
                OnPlanNamesIDChanging(value);
                ReportPropertyChanging("PlanNamesID");
                _PlanNamesID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanNamesID");
                OnPlanNamesIDChanged();
            }
        }
        private Nullable<global::System.Int32> _PlanNamesID;
        partial void OnPlanNamesIDChanging(Nullable<global::System.Int32> value);
        partial void OnPlanNamesIDChanged();
        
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PlanNamesDetailID {
            get {
                return _PlanNamesDetailID;
            }
            set {
                OnPlanNamesDetailIDChanging(value);
                ReportPropertyChanging("PlanNamesDetailID");
                _PlanNamesDetailID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanNamesDetailID");
                OnPlanNamesDetailIDChanged();
            }
        }
        private Nullable<global::System.Int32> _PlanNamesDetailID;
        partial void OnPlanNamesDetailIDChanging(Nullable<global::System.Int32> value);
        partial void OnPlanNamesDetailIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> EarlyExitFee {
            get {
                return _EarlyExitFee;
            }
            set {
                OnEarlyExitFeeChanging(value);
                ReportPropertyChanging("EarlyExitFee");
                _EarlyExitFee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EarlyExitFee");
                OnEarlyExitFeeChanged();
            }
        }
        private Nullable<global::System.Decimal> _EarlyExitFee;
        partial void OnEarlyExitFeeChanging(Nullable<global::System.Decimal> value);
        partial void OnEarlyExitFeeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Comment {
            get {
                return _Comment;
            }
            set {
                OnCommentChanging(value);
                ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
                OnCommentChanged();
            }
        }
        private global::System.String _Comment;
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();

        #endregion

        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_Users_PlanQuota", "User")]
        public EntityCollection<User> Users {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("CalvoroModel.FK_Users_PlanQuota", "User");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("CalvoroModel.FK_Users_PlanQuota", "User", value);
                }
            }
        }

        #endregion
    }
}
