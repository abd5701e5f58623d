/*
 * Defines the SubExtrasDetailAssignToUser entity, which holds its own Int32 key, a
 * SubExtrasDetailID and an Int64 UserID, alongside references to a SubExtrasDetail and a User.
 * Scalars follow the same sequence as the other entities: hook, report, write, report, hook. Only
 * the key setter skips unchanged values. Each navigation pair, an object property plus its
 * EntityReference, uses one association string in four places: both getters and both setters.
 * Renaming an association means changing all four.
 */
namespace Calvoro
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="SubExtrasDetailAssignToUser")]
    [global::System.Serializable()]
    public partial class SubExtrasDetailAssignToUser : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubExtrasDetailAssignToUser object.
        /// </summary>
        /// <param name="subExtrasDetailAssigntoUserID">Initial value of the SubExtrasDetailAssigntoUserID property.</param>
        /// <param name="subExtrasDetailID">Initial value of the SubExtrasDetailID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        public static SubExtrasDetailAssignToUser CreateSubExtrasDetailAssignToUser(global::System.Int32 subExtrasDetailAssigntoUserID, global::System.Int32 subExtrasDetailID, global::System.Int64 userID)
        {
            // All three parameters are non-nullable columns, so the factory covers every required
            // scalar. For example, (0, 7, 42L) gives key 0, SubExtrasDetailID 7 and UserID 42,
            // with both navigation properties still null.
            global::Calvoro.SubExtrasDetailAssignToUser subExtrasDetailAssignToUser = new global::Calvoro.SubExtrasDetailAssignToUser();
            subExtrasDetailAssignToUser.SubExtrasDetailAssigntoUserID = subExtrasDetailAssigntoUserID;
            subExtrasDetailAssignToUser.SubExtrasDetailID = subExtrasDetailID;
            subExtrasDetailAssignToUser.UserID = userID;
            return subExtrasDetailAssignToUser;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SubExtrasDetailAssigntoUserID
        {
            get
            {
                return this._SubExtrasDetailAssigntoUserID;
            }
            set
            {
                // A repeated key value returns without reporting anything. This avoids the error
                // Entity Framework raises when a tracked entity's key is edited.
                if (this._SubExtrasDetailAssigntoUserID != value)
                {
                    this.OnSubExtrasDetailAssigntoUserIDChanging(value);
                    this.ReportPropertyChanging("SubExtrasDetailAssigntoUserID");
                    // For an Int32, SetValidValue returns the value unchanged.
                    this._SubExtrasDetailAssigntoUserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SubExtrasDetailAssigntoUserID");
                    this.OnSubExtrasDetailAssigntoUserIDChanged();
                }
            }
        }
        /// <summary>
        /// The getter reads this field directly. Writing it from another part of the partial class
        /// would skip the change reports, so the context would not learn of the edit.
        /// </summary>
        private global::System.Int32 _SubExtrasDetailAssigntoUserID;
        partial void OnSubExtrasDetailAssigntoUserIDChanging(global::System.Int32 value);
        partial void OnSubExtrasDetailAssigntoUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SubExtrasDetailID
        {
            get
            {
                return this._SubExtrasDetailID;
            }
            set
            {
                // No equality check here, so even an unchanged SubExtrasDetailID is reported and
                // passes through both hooks. This setter does not compare the value with the
                // SubExtrasDetail navigation property.
                this.OnSubExtrasDetailIDChanging(value);
                this.ReportPropertyChanging("SubExtrasDetailID");
                this._SubExtrasDetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubExtrasDetailID");
                this.OnSubExtrasDetailIDChanged();
            }
        }
        private global::System.Int32 _SubExtrasDetailID;
        partial void OnSubExtrasDetailIDChanging(global::System.Int32 value);
        partial void OnSubExtrasDetailIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                // UserID is an Int64, unlike the Int32 ids around it, so values above
                // Int32.MaxValue (2147483647), such as 3000000000, still fit.
                this.OnUserIDChanging(value);
                this.ReportPropertyChanging("UserID");
                this._UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
                this.OnUserIDChanged();
            }
        }
        private global::System.Int64 _UserID;
        partial void OnUserIDChanging(global::System.Int64 value);
        partial void OnUserIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetail")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Calvoro.SubExtrasDetail SubExtrasDetail
        {
            get
            {
                // Returns the related SubExtrasDetail, or null when none is related or loaded.
                // SubExtrasDetail exposes this association as a collection too, and both sides
                // carry DataMember, so IsReference on both classes keeps data contract
                // serialization from cycling.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetail").Value;
            }
            // Setting Value moves this row to another SubExtrasDetail in the context's
            // relationship graph, or detaches it when null.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetail").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.SubExtrasDetail> SubExtrasDetailReference
        {
            get
            {
                // Gives the EntityReference itself, for calling Load or inspecting the
                // relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetail");
            }
            set
            {
                // Null is ignored. Otherwise the reference is registered with
                // InitializeRelatedReference, as a deserializer does when rebuilding the object.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Calvoro.SubExtrasDetail>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_SubExtrasDetails", "SubExtrasDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubExtrasDetailAssignToUsers_Users", "User")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Calvoro.User User
        {
            get
            {
                // Same pattern for the related User through its own association. It returns null
                // when no User is related or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_Users", "User").Value;
            }
            // This setter changes only the relationship; it does not write the UserID field.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_Users", "User").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.User> UserReference
        {
            get
            {
                // Returns the User EntityReference with the same association strings as User, so
                // both members address one relationship end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_Users", "User");
            }
            set
            {
                // A null assignment leaves the existing User reference untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubExtrasDetailAssignToUsers_Users", "User", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
