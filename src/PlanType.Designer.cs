namespace Calvoro {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Calvoro.Models;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="PlanType")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class PlanType : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new PlanTypeEntity.
        /// </summary>
        /// <param name="planID">Initial value of the PlanID property.</param>
        /// <param name="planTypes">Initial value of the PlanTypes property.</param>
        public static PlanType CreatePlanType(global::System.Int32 planID, global::System.String planTypes) {
            PlanType planType = new PlanType();
            planType.PlanID = planID;
            planType.PlanTypes = planTypes;
            return planType;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PlanID {
            get {
                return _PlanID;
            }
            set {
                if (_PlanID != value) {
                    OnPlanIDChanging(value);
                    ReportPropertyChanging("PlanID");
                    _PlanID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlanID");
                    OnPlanIDChanged();
                }
            }
        }
        private global::System.Int32 _PlanID;
        partial void OnPlanIDChanging(global::System.Int32 value);
        partial void OnPlanIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PlanTypes {
            get {
                return _PlanTypes;
            }
            set {
                OnPlanTypesChanging(value);
                ReportPropertyChanging("PlanTypes");
                _PlanTypes = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PlanTypes");
                OnPlanTypesChanged();
            }
        }
        private global::System.String _PlanTypes;
        partial void OnPlanTypesChanging(global::System.String value);
        partial void OnPlanTypesChanged();

        #endregion

        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_PlanNames_PlanTypes", "PlanName")]
        public EntityCollection<PlanName> PlanNames {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlanName>("CalvoroModel.FK_PlanNames_PlanTypes", "PlanName");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlanName>("CalvoroModel.FK_PlanNames_PlanTypes", "PlanName", value);
                }
            }
        }

        #endregion
    }
}
