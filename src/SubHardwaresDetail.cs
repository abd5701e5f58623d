/*
 * Entity Framework entity that holds one SubHardwaresDetail record: an integer key, a name, a
 * price, a SubHardwareID foreign-key value and a public-visibility flag, plus links to one parent
 * SubHardware and a collection of SubHardwareDetailAssignToUser rows. Every scalar setter runs the
 * same sequence: partial Changing hook, ReportPropertyChanging, store through
 * StructuralObject.SetValidValue, ReportPropertyChanged, partial Changed hook, so the owning
 * object context can track the edit. Navigation properties keep no fields of their own and read
 * and write through the RelationshipManager. The class-level IsReference=true lets reference
 * cycles between related entities survive data contract serialization.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Calvoro
{
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="SubHardwaresDetail")]
    public partial class SubHardwaresDetail : EntityObject
    {
        /// <summary>
        /// Sets only the two non-nullable properties; for example CreateSubHardwaresDetail(5, true)
        /// yields key 5 and VisiblePublic true, with name, price and SubHardwareID left null.
        /// </summary>
        public static SubHardwaresDetail CreateSubHardwaresDetail(global::System.Int32 subHardwareDetailID, global::System.Boolean visiblePublic)
        {
            SubHardwaresDetail subHardwaresDetail = new SubHardwaresDetail();
            subHardwaresDetail.SubHardwareDetailID = subHardwareDetailID;
            subHardwaresDetail.VisiblePublic = visiblePublic;
            return subHardwaresDetail;
        }
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes this the entity key that identifies the object inside the
        /// context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 SubHardwareDetailID
        {
            get
            {
                return _SubHardwareDetailID;
            }
            set
            {
                // Only the key setter skips an assignment of the value already held, so no change
                // events are raised for it; the other setters report a change even when the value
                // is the same.
                if (_SubHardwareDetailID != value)
                {
                    OnSubHardwareDetailIDChanging(value);
                    // ReportPropertyChanging must come before the write so the tracker can capture
                    // the original value, and ReportPropertyChanged after it.
                    ReportPropertyChanging("SubHardwareDetailID");
                    _SubHardwareDetailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SubHardwareDetailID");
                    OnSubHardwareDetailIDChanged();
                }
            }
        }
        private global::System.Int32 _SubHardwareDetailID;
        /// <summary>
        /// If no other part of this partial class implements these hooks, calls to them have no
        /// effect.
        /// </summary>
        partial void OnSubHardwareDetailIDChanging(global::System.Int32 value);
        partial void OnSubHardwareDetailIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String SubHardwareDetailName
        {
            get
            {
                return _SubHardwareDetailName;
            }
            set
            {
                OnSubHardwareDetailNameChanging(value);
                ReportPropertyChanging("SubHardwareDetailName");
                // The true argument permits null; with false, SetValidValue throws a
                // ConstraintException for a null string.
                _SubHardwareDetailName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SubHardwareDetailName");
                OnSubHardwareDetailNameChanged();
            }
        }
        private global::System.String _SubHardwareDetailName;
        partial void OnSubHardwareDetailNameChanging(global::System.String value);
        partial void OnSubHardwareDetailNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> SubHardwareDetailPrice
        {
            get
            {
                return _SubHardwareDetailPrice;
            }
            set
            {
                OnSubHardwareDetailPriceChanging(value);
                ReportPropertyChanging("SubHardwareDetailPrice");
                // Null is allowed here, meaning no price is recorded.
                _SubHardwareDetailPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubHardwareDetailPrice");
                OnSubHardwareDetailPriceChanged();
            }
        }
        private Nullable<global::System.Decimal> _SubHardwareDetailPrice;
        partial void OnSubHardwareDetailPriceChanging(Nullable<global::System.Decimal> value);
        partial void OnSubHardwareDetailPriceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> SubHardwareID
        {
            get
            {
                return _SubHardwareID;
            }
            set
            {
                OnSubHardwareIDChanging(value);
                ReportPropertyChanging("SubHardwareID");
                // This holds the raw foreign-key value, separate from the SubHardware navigation
                // property below.
                _SubHardwareID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubHardwareID");
                OnSubHardwareIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SubHardwareID;
        partial void OnSubHardwareIDChanging(Nullable<global::System.Int32> value);
        partial void OnSubHardwareIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // Bool is non-nullable, so a new entity defaults to false unless the factory or
                // caller sets it.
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
    
        /// <summary>
        /// XmlIgnore and SoapIgnore leave this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwareDetailAssignToUser")]
        public EntityCollection<SubHardwareDetailAssignToUser> SubHardwareDetailAssignToUsers
        {
            get
            {
                // The relationship name and role string must match the CalvoroModel association
                // exactly, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubHardwareDetailAssignToUser>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwareDetailAssignToUser");
            }
            set
            {
                // A null assignment is ignored, so this cannot detach the collection; a non-null
                // one is installed as this entity's collection for the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubHardwareDetailAssignToUser>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwareDetailAssignToUser", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubHardwaresDetails_SubHardwares", "SubHardware")]
        public SubHardware SubHardware
        {
            get
            {
                // Returns null when no related SubHardware is attached or loaded; assigning null
                // through the setter removes the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubHardware>("CalvoroModel.FK_SubHardwaresDetails_SubHardwares", "SubHardware").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubHardware>("CalvoroModel.FK_SubHardwaresDetails_SubHardwares", "SubHardware").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for example for Load or IsLoaded; Browsable(false)
        /// hides it from property-grid designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SubHardware> SubHardwareReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubHardware>("CalvoroModel.FK_SubHardwaresDetails_SubHardwares", "SubHardware");
            }
            set
            {
                // As with the collection, null is ignored and a non-null reference is installed
                // for this association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SubHardware>("CalvoroModel.FK_SubHardwaresDetails_SubHardwares", "SubHardware", value);
                }
            }
        }
        #endregion

    }
}
