namespace Calvoro {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Calvoro.Models;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="PlanNamesDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class PlanNamesDetail : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new PlanNamesDetailEntity.
        /// </summary>
        /// <param name="planNamesDetailID">Initial value of the PlanNamesDetailID property.</param>
        /// <param name="planDetailName">Initial value of the PlanDetailName property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="planNamesID">Initial value of the PlanNamesID property.</param>
        /// <param name="planDetailQuota">Initial value of the PlanDetailQuota property.</param>
        /// <param name="visiblePublic">Initial value of the VisiblePublic property.</param>
        public static PlanNamesDetail CreatePlanNamesDetail(global::System.Int32 planNamesDetailID, global::System.String planDetailName, global::System.Decimal price, global::System.Int32 planNamesID, global::System.String planDetailQuota, global::System.Boolean visiblePublic) {
            PlanNamesDetail planNamesDetail = new PlanNamesDetail();
            planNamesDetail.PlanNamesDetailID = planNamesDetailID;
            planNamesDetail.PlanDetailName = planDetailName;
            planNamesDetail.Price = price;
            planNamesDetail.PlanNamesID = planNamesID;
            planNamesDetail.PlanDetailQuota = planDetailQuota;
            planNamesDetail.VisiblePublic = visiblePublic;
            return planNamesDetail;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PlanNamesDetailID {
            get {
                return _PlanNamesDetailID;
            }
            set {
                if (_PlanNamesDetailID != value) {
                    OnPlanNamesDetailIDChanging(value);
                    ReportPropertyChanging("PlanNamesDetailID");
                    _PlanNamesDetailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlanNamesDetailID");
                    OnPlanNamesDetailIDChanged();
                }
            }
        }
        private global::System.Int32 _PlanNamesDetailID;
        partial void OnPlanNamesDetailIDChanging(global::System.Int32 value);
        partial void OnPlanNamesDetailIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PlanDetailName {
            get {
                return _PlanDetailName;
            }
            set {
                OnPlanDetailNameChanging(value);
                ReportPropertyChanging("PlanDetailName");
                _PlanDetailName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PlanDetailName");
                OnPlanDetailNameChanged();
            }
        }
        private global::System.String _PlanDetailName;
        partial void OnPlanDetailNameChanging(global::System.String value);
        partial void OnPlanDetailNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Price {
            get {
                return _Price;
            }
            set {
                OnPriceChanging(value);
                ReportPropertyChanging("Price");
                _Price = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Price");
                OnPriceChanged();
            }
        }
        private global::System.Decimal _Price;
        partial void OnPriceChanging(global::System.Decimal value);
        partial void OnPriceChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PlanNamesID {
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
        private global::System.Int32 _PlanNamesID;
        partial void OnPlanNamesIDChanging(global::System.Int32 value);
        partial void OnPlanNamesIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PlanDetailQuota {
            get {
                return _PlanDetailQuota;
            }
            set {
                OnPlanDetailQuotaChanging(value);
                ReportPropertyChanging("PlanDetailQuota");
                _PlanDetailQuota = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PlanDetailQuota");
                OnPlanDetailQuotaChanged();
            }
        }
        private global::System.String _PlanDetailQuota;
        partial void OnPlanDetailQuotaChanging(global::System.String value);
        partial void OnPlanDetailQuotaChanged();
        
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
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_PlanNamesDetail_PlanNames", "PlanName")]
        public PlanName PlanName {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlanName>("CalvoroModel.FK_PlanNamesDetail_PlanNames", "PlanName").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlanName>("CalvoroModel.FK_PlanNamesDetail_PlanNames", "PlanName").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PlanName> PlanNameReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlanName>("CalvoroModel.FK_PlanNamesDetail_PlanNames", "PlanName");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PlanName>("CalvoroModel.FK_PlanNamesDetail_PlanNames", "PlanName", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_Users_PlanNamesDetail", "User")]
        public EntityCollection<User> Users {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("CalvoroModel.FK_Users_PlanNamesDetail", "User");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("CalvoroModel.FK_Users_PlanNamesDetail", "User", value);
                }
            }
        }

        #endregion
    }
}
