/*
 * Defines the SubExtrasDetail entity, which the Entity Framework object layer loads from and saves
 * to the CalvoroModel store. It has five scalar columns, one parent SubExtra and two child
 * collections. Every scalar setter runs the same sequence: partial Changing hook, change-tracker
 * report, field write through StructuralObject.SetValidValue, second report, then the partial
 * Changed hook. This lets the object context see each edit before and after it happens. Navigation
 * properties keep no fields of their own; they reach the RelationshipManager that EntityObject
 * supplies, keyed by association and role name strings.
 */
using System;

namespace Calvoro
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="SubExtrasDetail")]
    [global::System.Serializable()]
    public partial class SubExtrasDetail : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubExtrasDetail object.
        /// </summary>
        /// <param name="subExtrasDetailID">Initial value of the SubExtrasDetailID property.</param>
        /// <param name="visiblePublic">Initial value of the VisiblePublic property.</param>
        public static SubExtrasDetail CreateSubExtrasDetail(global::System.Int32 subExtrasDetailID, global::System.Boolean visiblePublic)
        {
            // Sets only the two non-nullable members, the key and VisiblePublic. Name, price and
            // SubExtrasID stay null, and the navigation properties stay empty until the object is
            // attached or loaded. With subExtrasDetailID 0 the key setter writes nothing, because
            // a new object already holds 0.
            global::Calvoro.SubExtrasDetail subExtrasDetail = new global::Calvoro.SubExtrasDetail();
            subExtrasDetail.SubExtrasDetailID = subExtrasDetailID;
            subExtrasDetail.VisiblePublic = visiblePublic;
            return subExtrasDetail;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SubExtrasDetailID
        {
            get
            {
                return this._SubExtrasDetailID;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the value it already
                // holds raises no reports and no hooks. For example, setting 12 on a key of 12
                // returns at once, while 13 runs the full sequence. Entity Framework rejects key
                // changes on an entity it tracks with a permanent key, so this check lets code
                // reassign an unchanged key without error.
                if (this._SubExtrasDetailID != value)
                {
                    this.OnSubExtrasDetailIDChanging(value);
                    // The Changing report comes before the field write and the Changed report
                    // after it. That way the object state manager and
                    // PropertyChanging/PropertyChanged listeners see the old value first and the
                    // new one second.
                    this.ReportPropertyChanging("SubExtrasDetailID");
                    this._SubExtrasDetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SubExtrasDetailID");
                    this.OnSubExtrasDetailIDChanged();
                }
            }
        }
        private global::System.Int32 _SubExtrasDetailID;
        /// <summary>
        /// Another part of this partial class may implement these hooks to validate or react to a
        /// key change. If no part does, the calls above are dropped and cost nothing. The Changing
        /// hook receives the incoming value while the field still holds the old one.
        /// </summary>
        partial void OnSubExtrasDetailIDChanging(global::System.Int32 value);
        partial void OnSubExtrasDetailIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SubExtrasDetailName
        {
            get
            {
                return this._SubExtrasDetailName;
            }
            set
            {
                // Unlike the key, this setter does not compare old and new values, so even
                // reassigning the current name is reported and runs both hooks.
                this.OnSubExtrasDetailNameChanging(value);
                this.ReportPropertyChanging("SubExtrasDetailName");
                // Passing true declares the column nullable, so null is accepted; with false,
                // SetValidValue would reject null with a ConstraintException.
                this._SubExtrasDetailName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SubExtrasDetailName");
                this.OnSubExtrasDetailNameChanged();
            }
        }
        private global::System.String _SubExtrasDetailName;
        partial void OnSubExtrasDetailNameChanging(global::System.String value);
        partial void OnSubExtrasDetailNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> SubExtrasDetailPrice
        {
            get
            {
                return this._SubExtrasDetailPrice;
            }
            set
            {
                this.OnSubExtrasDetailPriceChanging(value);
                this.ReportPropertyChanging("SubExtrasDetailPrice");
                // Null means no price is stored. Any decimal, including zero or a negative one,
                // passes through unchanged.
                this._SubExtrasDetailPrice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubExtrasDetailPrice");
                this.OnSubExtrasDetailPriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubExtrasDetailPrice;
        partial void OnSubExtrasDetailPriceChanging(Nullable<global::System.Decimal> value);
        partial void OnSubExtrasDetailPriceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SubExtrasID
        {
            get
            {
                return this._SubExtrasID;
            }
            set
            {
                // Accepts null or any Int32; this setter does not compare the number with the
                // SubExtra navigation property below.
                this.OnSubExtrasIDChanging(value);
                this.ReportPropertyChanging("SubExtrasID");
                this._SubExtrasID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubExtrasID");
                this.OnSubExtrasIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SubExtrasID;
        partial void OnSubExtrasIDChanging(Nullable<global::System.Int32> value);
        partial void OnSubExtrasIDChanged();
    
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
                // Non-nullable, so it always holds true or false and stays false unless the
                // factory or a caller sets it.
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
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtra")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Calvoro.SubExtra SubExtra
        {
            get
            {
                // Returns the Value of the EntityReference for the named association and role. It
                // is null when no SubExtra is related or the reference has not been loaded. The
                // strings must match the association and role in CalvoroModel, or the lookup fails
                // at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtra").Value;
            }
            // Assigning a SubExtra, or null, changes the relationship held by the
            // RelationshipManager, not a field of this class.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtra").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.SubExtra> SubExtraReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can call Load or inspect the
                // relationship without going through Value. BrowsableAttribute(false) hides it
                // from designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtra");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays. Otherwise
                // InitializeRelatedReference attaches the given reference to this entity, the
                // route a data contract deserializer uses to restore it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Calvoro.SubExtra>("CalvoroModel.FK_ExtrasSubCategoryDetails_ExtrasSubCategory", "SubExtra", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetailAssignToUser")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Calvoro.SubExtrasDetailAssignToUser> SubExtrasDetailAssignToUsers
        {
            get
            {
                // Returns the live EntityCollection for the named association; adding or removing
                // items changes the relationships the context will save. XmlIgnore and SoapIgnore
                // keep it out of XML output. DataMember keeps it in data contract output, where
                // IsReference on both classes lets each child's link back to this object be
                // written as a reference instead of looping.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Calvoro.SubExtrasDetailAssignToUser>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetailAssignToUser");
            }
            set
            {
                // Null is ignored; a non-null collection is handed to InitializeRelatedCollection
                // when a deserializer restores the children.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Calvoro.SubExtrasDetailAssignToUser>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetailAssignToUser", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "ExtraPlanQuotaAssigntoUser")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Calvoro.ExtraPlanQuotaAssigntoUser> ExtraPlanQuotaAssigntoUsers
        {
            get
            {
                // Same pattern for ExtraPlanQuotaAssigntoUser rows. It is empty until items are
                // added or loaded, and changes to it are tracked like those of the other
                // collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Calvoro.ExtraPlanQuotaAssigntoUser>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "ExtraPlanQuotaAssigntoUser");
            }
            set
            {
                // As above, null leaves the current collection in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Calvoro.ExtraPlanQuotaAssigntoUser>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "ExtraPlanQuotaAssigntoUser", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
