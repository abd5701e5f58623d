/*
 * Defines an Entity Framework entity for the ExtraPlanQuota type in CalvoroModel. It holds a key,
 * a quota value, an interval string, a setup cost, a required SubExtrasID, an optional
 * SubExtrasDetailID and a public-visibility flag. Every scalar setter runs the same steps in
 * order: a partial Changing hook, ReportPropertyChanging, SetValidValue and the write,
 * ReportPropertyChanged, then a partial Changed hook. That order lets a tracking ObjectContext see
 * each change before and after it happens. The navigation properties keep no fields of their own;
 * they reach the related SubExtra and the ExtraPlanQuotaAssigntoUser rows through the
 * RelationshipManager by association and role name.
 */
namespace Calvoro
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="ExtraPlanQuota")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtraPlanQuota : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtraPlanQuota object.
        /// </summary>
        /// <param name="extraPlanQuotaID">Initial value of the ExtraPlanQuotaID property.</param>
        /// <param name="extraPlanQuotaValue">Initial value of the ExtraPlanQuotaValue property.</param>
        /// <param name="extraPlanQuotaInterval">Initial value of the ExtraPlanQuotaInterval property.</param>
        /// <param name="extraSetupCost">Initial value of the ExtraSetupCost property.</param>
        /// <param name="subExtrasID">Initial value of the SubExtrasID property.</param>
        /// <param name="visiblePublic">Initial value of the VisiblePublic property.</param>
        public static ExtraPlanQuota CreateExtraPlanQuota(global::System.Int32 extraPlanQuotaID, global::System.Int32 extraPlanQuotaValue, global::System.String extraPlanQuotaInterval, global::System.Decimal extraSetupCost, global::System.Int32 subExtrasID, global::System.Boolean visiblePublic)
        {
            // Each argument goes through its public setter, so the change hooks run even while the
            // object is being built. SubExtrasDetailID is not a parameter, so it stays null. A
            // null extraPlanQuotaInterval makes its setter throw ConstraintException, because that
            // property calls SetValidValue with nullable false. The other arguments are value
            // types and cannot be null. The returned object is not attached to any context.
            ExtraPlanQuota extraPlanQuota = new ExtraPlanQuota();
            extraPlanQuota.ExtraPlanQuotaID = extraPlanQuotaID;
            extraPlanQuota.ExtraPlanQuotaValue = extraPlanQuotaValue;
            extraPlanQuota.ExtraPlanQuotaInterval = extraPlanQuotaInterval;
            extraPlanQuota.ExtraSetupCost = extraSetupCost;
            extraPlanQuota.SubExtrasID = subExtrasID;
            extraPlanQuota.VisiblePublic = visiblePublic;
            return extraPlanQuota;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ExtraPlanQuotaID
        {
            get
            {
                return _ExtraPlanQuotaID;
            }
            set
            {
                // Only the key setter compares before it writes. Assigning the value it already
                // holds skips the hooks and notifications entirely. If the context tracks the
                // entity in any state other than Added, a different key makes
                // ReportPropertyChanging throw. This guard lets code reassign the same key without
                // hitting that.
                if (_ExtraPlanQuotaID != value)
                {
                    OnExtraPlanQuotaIDChanging(value);
                    // ReportPropertyChanging has to run before the field is overwritten so the
                    // tracker can record the original value. ReportPropertyChanged, after the
                    // write, reports the new one.
                    ReportPropertyChanging("ExtraPlanQuotaID");
                    // For Int32, SetValidValue returns its argument unchanged, so this amounts to
                    // a plain assignment.
                    _ExtraPlanQuotaID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ExtraPlanQuotaID");
                    OnExtraPlanQuotaIDChanged();
                }
            }
        }
        /// <summary>
        /// The field defaults to 0 until it is set. An ExtraPlanQuota built with new rather than
        /// the factory therefore has key 0.
        /// </summary>
        private global::System.Int32 _ExtraPlanQuotaID;
        /// <summary>
        /// These are partial hooks. If no other part of this partial class implements them, the
        /// calls in the setter do nothing. A Changing implementation receives the new value before
        /// it is stored.
        /// </summary>
        partial void OnExtraPlanQuotaIDChanging(global::System.Int32 value);
        partial void OnExtraPlanQuotaIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ExtraPlanQuotaValue
        {
            get
            {
                return _ExtraPlanQuotaValue;
            }
            set
            {
                // There is no equality check here. Assigning the current value still runs both
                // hooks and both notifications.
                OnExtraPlanQuotaValueChanging(value);
                ReportPropertyChanging("ExtraPlanQuotaValue");
                _ExtraPlanQuotaValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtraPlanQuotaValue");
                OnExtraPlanQuotaValueChanged();
            }
        }
        private global::System.Int32 _ExtraPlanQuotaValue;
        partial void OnExtraPlanQuotaValueChanging(global::System.Int32 value);
        partial void OnExtraPlanQuotaValueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ExtraPlanQuotaInterval
        {
            get
            {
                return _ExtraPlanQuotaInterval;
            }
            set
            {
                OnExtraPlanQuotaIntervalChanging(value);
                ReportPropertyChanging("ExtraPlanQuotaInterval");
                // SetValidValue(value, false) throws ConstraintException on null before the field
                // changes. ReportPropertyChanging has already run by then. For example, setting
                // ExtraPlanQuotaInterval = null throws and leaves the previous string in
                // _ExtraPlanQuotaInterval.
                _ExtraPlanQuotaInterval = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ExtraPlanQuotaInterval");
                OnExtraPlanQuotaIntervalChanged();
            }
        }
        private global::System.String _ExtraPlanQuotaInterval;
        partial void OnExtraPlanQuotaIntervalChanging(global::System.String value);
        partial void OnExtraPlanQuotaIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal ExtraSetupCost
        {
            get
            {
                return _ExtraSetupCost;
            }
            set
            {
                OnExtraSetupCostChanging(value);
                ReportPropertyChanging("ExtraSetupCost");
                // Any decimal, including zero and negative amounts, passes SetValidValue
                // unchanged. No range is enforced in this class.
                _ExtraSetupCost = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtraSetupCost");
                OnExtraSetupCostChanged();
            }
        }
        private global::System.Decimal _ExtraSetupCost;
        partial void OnExtraSetupCostChanging(global::System.Decimal value);
        partial void OnExtraSetupCostChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 SubExtrasID
        {
            get
            {
                return _SubExtrasID;
            }
            set
            {
                OnSubExtrasIDChanging(value);
                ReportPropertyChanging("SubExtrasID");
                // This is a plain integer, and nothing here checks that a SubExtra with this ID
                // exists. The SubExtra navigation property below is read through the
                // RelationshipManager, not from this field.
                _SubExtrasID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubExtrasID");
                OnSubExtrasIDChanged();
            }
        }
        private global::System.Int32 _SubExtrasID;
        partial void OnSubExtrasIDChanging(global::System.Int32 value);
        partial void OnSubExtrasIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean VisiblePublic
        {
            get
            {
                return _VisiblePublic;
            }
            set
            {
                OnVisiblePublicChanging(value);
                ReportPropertyChanging("VisiblePublic");
                _VisiblePublic = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VisiblePublic");
                OnVisiblePublicChanged();
            }
        }
        private global::System.Boolean _VisiblePublic;
        partial void OnVisiblePublicChanging(global::System.Boolean value);
        partial void OnVisiblePublicChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> SubExtrasDetailID
        {
            get
            {
                return _SubExtrasDetailID;
            }
            set
            {
                OnSubExtrasDetailIDChanging(value);
                ReportPropertyChanging("SubExtrasDetailID");
                // The Nullable<Int32> overload of SetValidValue accepts null, so this property can
                // be cleared, unlike SubExtrasID. ExtraPlanQuotaAssigntoUser declares its
                // SubExtrasDetailID as non-nullable, so copying this value there needs a HasValue
                // check first.
                _SubExtrasDetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubExtrasDetailID");
                OnSubExtrasDetailIDChanged();
            }
        }
        /// <summary>
        /// The field starts as null and the factory never sets it.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _SubExtrasDetailID;
        partial void OnSubExtrasDetailIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSubExtrasDetailIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtraPlanQuota_SubExtras", "SubExtra")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Calvoro.SubExtra SubExtra
        {
            get
            {
                // Value can be null when no SubExtra is loaded or attached, so callers must check
                // it. SubExtraReference.Load() fetches the related SubExtra explicitly when the
                // entity is tracked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtraPlanQuota_SubExtras", "SubExtra").Value;
            }
            // Assigning an entity replaces the relationship, and assigning null removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtraPlanQuota_SubExtras", "SubExtra").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.SubExtra> SubExtraReference
        {
            get
            {
                // The association and role strings must match the names in CalvoroModel exactly. A
                // mismatch surfaces only at runtime.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtraPlanQuota_SubExtras", "SubExtra");
            }
            // This setter serves DataContract deserialization, since the property carries
            // DataMember. A null value is ignored, so the reference cannot be cleared here. A
            // non-null value is passed to InitializeRelatedReference, which throws if that
            // reference is already bound to a relationship. To change the related entity, set
            // SubExtra instead.
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtraPlanQuota_SubExtras", "SubExtra", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuotaAssigntoUser")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Calvoro.ExtraPlanQuotaAssigntoUser> ExtraPlanQuotaAssigntoUsers
        {
            // Returns the live EntityCollection of assignment rows for this quota. It is empty
            // until rows are loaded or added. Adding or removing items changes the relationship
            // itself, not just a local list.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Calvoro.ExtraPlanQuotaAssigntoUser>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuotaAssigntoUser");
            }
            set
            {
                // A null collection is ignored. A non-null one goes to
                // InitializeRelatedCollection, which throws if that collection is already bound to
                // a relationship. Application code should change the returned collection rather
                // than replace it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Calvoro.ExtraPlanQuotaAssigntoUser>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuotaAssigntoUser", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
