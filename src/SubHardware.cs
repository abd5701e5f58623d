/*
 * Defines the SubHardware entity: an Int32 key, three nullable strings, a nullable decimal price,
 * a nullable HardwareID, a required VisiblePublic flag, one parent Hardware and a collection of
 * SubHardwaresDetail children. Each scalar setter runs, in order, the partial Changing hook, a
 * report to the object context, the write through StructuralObject.SetValidValue, a completion
 * report and the Changed hook. Navigation members store nothing in this class; they resolve
 * through the RelationshipManager by association and role name.
 */
using System;

namespace Calvoro
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="SubHardware")]
    [global::System.Serializable()]
    public partial class SubHardware : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubHardware object.
        /// </summary>
        /// <param name="subHardwareID">Initial value of the SubHardwareID property.</param>
        /// <param name="visiblePublic">Initial value of the VisiblePublic property.</param>
        public static SubHardware CreateSubHardware(global::System.Int32 subHardwareID, global::System.Boolean visiblePublic)
        {
            // Sets only the two non-nullable members. For example, CreateSubHardware(5, true)
            // gives key 5 and VisiblePublic true, while name, detail, price, HardwareID and
            // Agreement remain null.
            global::Calvoro.SubHardware subHardware = new global::Calvoro.SubHardware();
            subHardware.SubHardwareID = subHardwareID;
            subHardware.VisiblePublic = visiblePublic;
            return subHardware;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SubHardwareID
        {
            get
            {
                return this._SubHardwareID;
            }
            set
            {
                // The key setter alone compares first. Setting 5 on a key of 5 does nothing, while
                // any other number runs the full sequence. Entity Framework rejects key edits on a
                // tracked entity with a permanent key, so this check keeps same-value assignments
                // from failing.
                if (this._SubHardwareID != value)
                {
                    this.OnSubHardwareIDChanging(value);
                    this.ReportPropertyChanging("SubHardwareID");
                    // For an Int32, SetValidValue returns the value as given.
                    this._SubHardwareID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SubHardwareID");
                    this.OnSubHardwareIDChanged();
                }
            }
        }
        private global::System.Int32 _SubHardwareID;
        /// <summary>
        /// Optional partial hooks for key changes. Changing sees the new value before the field is
        /// written; Changed runs after both reports. If no part of the class implements them, the
        /// calls are dropped.
        /// </summary>
        partial void OnSubHardwareIDChanging(global::System.Int32 value);
        partial void OnSubHardwareIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SubHardwareName
        {
            get
            {
                return this._SubHardwareName;
            }
            set
            {
                this.OnSubHardwareNameChanging(value);
                this.ReportPropertyChanging("SubHardwareName");
                // True marks the column nullable, so null is stored as-is; with false, a null
                // would raise a ConstraintException.
                this._SubHardwareName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SubHardwareName");
                this.OnSubHardwareNameChanged();
            }
        }
        private global::System.String _SubHardwareName;
        partial void OnSubHardwareNameChanging(global::System.String value);
        partial void OnSubHardwareNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SubHardwareDetail
        {
            get
            {
                return this._SubHardwareDetail;
            }
            set
            {
                this.OnSubHardwareDetailChanging(value);
                this.ReportPropertyChanging("SubHardwareDetail");
                // A plain string column, separate from the SubHardwaresDetails collection below.
                // Null is allowed for the same reason as the name.
                this._SubHardwareDetail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SubHardwareDetail");
                this.OnSubHardwareDetailChanged();
            }
        }
        private global::System.String _SubHardwareDetail;
        partial void OnSubHardwareDetailChanging(global::System.String value);
        partial void OnSubHardwareDetailChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> SubHardwarePrice
        {
            get
            {
                return this._SubHardwarePrice;
            }
            set
            {
                this.OnSubHardwarePriceChanging(value);
                this.ReportPropertyChanging("SubHardwarePrice");
                // Null means no price. Any decimal value, zero or negative included, passes
                // through unchanged.
                this._SubHardwarePrice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubHardwarePrice");
                this.OnSubHardwarePriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubHardwarePrice;
        partial void OnSubHardwarePriceChanging(Nullable<global::System.Decimal> value);
        partial void OnSubHardwarePriceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> HardwareID
        {
            get
            {
                return this._HardwareID;
            }
            set
            {
                // This setter has no equality check, so even an unchanged value is reported and
                // runs both hooks.
                this.OnHardwareIDChanging(value);
                this.ReportPropertyChanging("HardwareID");
                // Null or any Int32 is stored; nothing here compares it with the Hardware
                // navigation property.
                this._HardwareID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HardwareID");
                this.OnHardwareIDChanged();
            }
        }
        private Nullable<global::System.Int32> _HardwareID;
        partial void OnHardwareIDChanging(Nullable<global::System.Int32> value);
        partial void OnHardwareIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Agreement
        {
            get
            {
                return this._Agreement;
            }
            set
            {
                this.OnAgreementChanging(value);
                this.ReportPropertyChanging("Agreement");
                // Nullable string; each assignment is reported whether or not the text changed.
                this._Agreement = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Agreement");
                this.OnAgreementChanged();
            }
        }
        private global::System.String _Agreement;
        partial void OnAgreementChanging(global::System.String value);
        partial void OnAgreementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean VisiblePublic
        {
            get
            {
                return this._VisiblePublic;
            }
            set
            {
                this.OnVisiblePublicChanging(value);
                this.ReportPropertyChanging("VisiblePublic");
                // Non-nullable flag, false by default unless the factory or a caller sets it.
                this._VisiblePublic = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VisiblePublic");
                this.OnVisiblePublicChanged();
            }
        }
        private global::System.Boolean _VisiblePublic;
        partial void OnVisiblePublicChanging(global::System.Boolean value);
        partial void OnVisiblePublicChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubHardwares_Hardwares", "Hardware")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Calvoro.Hardware Hardware
        {
            get
            {
                // Returns the related Hardware through the named association and role, or null
                // when none is related or loaded. The strings must match CalvoroModel, or the
                // lookup fails at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.Hardware>("CalvoroModel.FK_SubHardwares_Hardwares", "Hardware").Value;
            }
            // Assigning through Value changes the relationship held by the RelationshipManager,
            // not a field here.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.Hardware>("CalvoroModel.FK_SubHardwares_Hardwares", "Hardware").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.Hardware> HardwareReference
        {
            get
            {
                // Exposes the EntityReference for Load or inspection. It uses the same strings as
                // Hardware so both address one relationship end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.Hardware>("CalvoroModel.FK_SubHardwares_Hardwares", "Hardware");
            }
            set
            {
                // Null is ignored; a non-null reference is registered with
                // InitializeRelatedReference, as a deserializer does.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Calvoro.Hardware>("CalvoroModel.FK_SubHardwares_Hardwares", "Hardware", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubHardwaresDetails_SubHardwares", "SubHardwaresDetail")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Calvoro.SubHardwaresDetail> SubHardwaresDetails
        {
            get
            {
                // Returns the live EntityCollection of SubHardwaresDetail children; adding or
                // removing items changes the relationships the context will save. XmlIgnore and
                // SoapIgnore keep it out of XML output, while DataMember keeps it in data contract
                // output.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Calvoro.SubHardwaresDetail>("CalvoroModel.FK_SubHardwaresDetails_SubHardwares", "SubHardwaresDetail");
            }
            set
            {
                // A null collection is ignored; a non-null one is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Calvoro.SubHardwaresDetail>("CalvoroModel.FK_SubHardwaresDetails_SubHardwares", "SubHardwaresDetail", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
