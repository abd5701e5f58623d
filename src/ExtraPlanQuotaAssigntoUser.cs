/*
 * Defines an Entity Framework entity for the ExtraPlanQuotaAssigntoUser type in CalvoroModel. It
 * links one ExtraPlanQuota, one User and one SubExtrasDetail. The three ID scalars are stored in
 * plain fields. The matching navigation properties are looked up through the RelationshipManager
 * under three separate associations. Scalar setters follow the same order: Changing hook,
 * ReportPropertyChanging, write, ReportPropertyChanged, Changed hook. Only the key setter skips
 * work when the value is unchanged. CreateExtraPlanQuotaAssigntoUser sets all four scalars and
 * returns an entity that is not attached to any context.
 */
namespace Calvoro
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="ExtraPlanQuotaAssigntoUser")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExtraPlanQuotaAssigntoUser : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExtraPlanQuotaAssigntoUser object.
        /// </summary>
        /// <param name="extraPlanQuotaAssignToUserID">Initial value of the ExtraPlanQuotaAssignToUserID property.</param>
        /// <param name="extraPlanQuotaID">Initial value of the ExtraPlanQuotaID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="subExtrasDetailID">Initial value of the SubExtrasDetailID property.</param>
        public static ExtraPlanQuotaAssigntoUser CreateExtraPlanQuotaAssigntoUser(global::System.Int32 extraPlanQuotaAssignToUserID, global::System.Int32 extraPlanQuotaID, global::System.Int64 userID, global::System.Int32 subExtrasDetailID)
        {
            // All four parameters are non-nullable value types, so every argument is accepted.
            // None is checked against an existing ExtraPlanQuota, User or SubExtrasDetail. For
            // example, CreateExtraPlanQuotaAssigntoUser(0, 5, 42L, 7) yields key 0,
            // ExtraPlanQuotaID 5, UserID 42 and SubExtrasDetailID 7. Its three navigation
            // properties are still null.
            ExtraPlanQuotaAssigntoUser extraPlanQuotaAssigntoUser = new ExtraPlanQuotaAssigntoUser();
            extraPlanQuotaAssigntoUser.ExtraPlanQuotaAssignToUserID = extraPlanQuotaAssignToUserID;
            extraPlanQuotaAssigntoUser.ExtraPlanQuotaID = extraPlanQuotaID;
            extraPlanQuotaAssigntoUser.UserID = userID;
            extraPlanQuotaAssigntoUser.SubExtrasDetailID = subExtrasDetailID;
            return extraPlanQuotaAssigntoUser;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ExtraPlanQuotaAssignToUserID
        {
            get
            {
                return _ExtraPlanQuotaAssignToUserID;
            }
            set
            {
                // Equal values return without any notification. If the context tracks the entity
                // in any state other than Added, a different value makes ReportPropertyChanging
                // throw, because this is the entity key.
                if (_ExtraPlanQuotaAssignToUserID != value)
                {
                    OnExtraPlanQuotaAssignToUserIDChanging(value);
                    ReportPropertyChanging("ExtraPlanQuotaAssignToUserID");
                    _ExtraPlanQuotaAssignToUserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ExtraPlanQuotaAssignToUserID");
                    OnExtraPlanQuotaAssignToUserIDChanged();
                }
            }
        }
        /// <summary>
        /// The key field defaults to 0 until it is set.
        /// </summary>
        private global::System.Int32 _ExtraPlanQuotaAssignToUserID;
        partial void OnExtraPlanQuotaAssignToUserIDChanging(global::System.Int32 value);
        partial void OnExtraPlanQuotaAssignToUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ExtraPlanQuotaID
        {
            get
            {
                return _ExtraPlanQuotaID;
            }
            set
            {
                // This value has the same Int32 type as the ExtraPlanQuotaID key of
                // ExtraPlanQuota. Assigning it still reports a change even when the value is equal
                // to the current one.
                OnExtraPlanQuotaIDChanging(value);
                ReportPropertyChanging("ExtraPlanQuotaID");
                _ExtraPlanQuotaID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtraPlanQuotaID");
                OnExtraPlanQuotaIDChanged();
            }
        }
        private global::System.Int32 _ExtraPlanQuotaID;
        partial void OnExtraPlanQuotaIDChanging(global::System.Int32 value);
        partial void OnExtraPlanQuotaIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int64 UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // UserID is Int64 here, as it is in Order, so values above Int32.MaxValue
                // (2,147,483,647) are valid. A cast to int in calling code would not preserve
                // them.
                OnUserIDChanging(value);
                ReportPropertyChanging("UserID");
                _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
                OnUserIDChanged();
            }
        }
        private global::System.Int64 _UserID;
        partial void OnUserIDChanging(global::System.Int64 value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 SubExtrasDetailID
        {
            get
            {
                return _SubExtrasDetailID;
            }
            set
            {
                // Non-nullable here, while ExtraPlanQuota.SubExtrasDetailID is Nullable<int>.
                // Reading .Value from an empty nullable to fill this property throws
                // InvalidOperationException.
                OnSubExtrasDetailIDChanging(value);
                ReportPropertyChanging("SubExtrasDetailID");
                _SubExtrasDetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubExtrasDetailID");
                OnSubExtrasDetailIDChanged();
            }
        }
        /// <summary>
        /// The field defaults to 0 until it is set.
        /// </summary>
        private global::System.Int32 _SubExtrasDetailID;
        partial void OnSubExtrasDetailIDChanging(global::System.Int32 value);
        partial void OnSubExtrasDetailIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuota")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Calvoro.ExtraPlanQuota ExtraPlanQuota
        {
            get
            {
                // Value is null until the related ExtraPlanQuota is loaded or attached.
                // ExtraPlanQuotaReference.Load() fetches it when this entity is tracked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.ExtraPlanQuota>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuota").Value;
            }
            // Both ends use FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota. Assigning a quota here
            // therefore also puts this row into that quota's ExtraPlanQuotaAssigntoUsers
            // collection. Assigning null removes the link from both sides.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.ExtraPlanQuota>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuota").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.ExtraPlanQuota> ExtraPlanQuotaReference
        {
            get
            {
                // The relationship strings must match CalvoroModel. The three references here use
                // three different associations, so copying one block to another needs every name
                // changed.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.ExtraPlanQuota>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuota");
            }
            set
            {
                // A null value is ignored. A non-null reference goes to
                // InitializeRelatedReference, which throws if the reference is already bound. This
                // path serves DataContract deserialization, not changes to the related quota.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Calvoro.ExtraPlanQuota>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_ExtraPlanQuota", "ExtraPlanQuota", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtraPlanQuotaAssigntoUsers_Users", "User")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Calvoro.User User
        {
            get
            {
                // Returns the related User under FK_ExtraPlanQuotaAssigntoUsers_Users. The result
                // is null when that user is not loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_Users", "User").Value;
            }
            // Assigning a User replaces the relationship, and null removes it. Linking entities
            // that belong to two different contexts throws.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_Users", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.User> UserReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_Users", "User");
            }
            set
            {
                // A null value leaves the existing reference untouched. Only a reference that is
                // not yet bound can be passed to InitializeRelatedReference without an exception.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Calvoro.User>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_Users", "User", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "SubExtrasDetail")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Calvoro.SubExtrasDetail SubExtrasDetail
        {
            get
            {
                // Returns the related SubExtrasDetail under
                // FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails. The result is null until it is
                // loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "SubExtrasDetail").Value;
            }
            // Assigning null removes the relationship to the SubExtrasDetail, and any other value
            // replaces it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "SubExtrasDetail").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.SubExtrasDetail> SubExtrasDetailReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "SubExtrasDetail");
            }
            set
            {
                // As with the other reference setters, null is ignored and a bound reference makes
                // InitializeRelatedReference throw.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_ExtraPlanQuotaAssigntoUsers_SubExtrasDetails", "SubExtrasDetail", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
