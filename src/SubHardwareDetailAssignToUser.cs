/*
 * Defines the SubHardwareDetailAssignToUser entity, which records a SubHardwaresDetailID, an Int64
 * UserID and a Quantity under its own Int32 key. It also holds references to a SubHardwaresDetail
 * and a User. All four scalars are non-nullable, and the factory sets every one. Setters report
 * each change to the object context around the field write, with partial hooks before and after;
 * only the key setter skips unchanged values. Each navigation pair shares its association string
 * between the object property and its EntityReference, so the two must stay in step.
 */
namespace Calvoro
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="SubHardwareDetailAssignToUser")]
    [global::System.Serializable()]
    public partial class SubHardwareDetailAssignToUser : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubHardwareDetailAssignToUser object.
        /// </summary>
        /// <param name="subHardwareDetailAssigntoUserID">Initial value of the SubHardwareDetailAssigntoUserID property.</param>
        /// <param name="subHardwaresDetailID">Initial value of the SubHardwaresDetailID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        public static SubHardwareDetailAssignToUser CreateSubHardwareDetailAssignToUser(global::System.Int32 subHardwareDetailAssigntoUserID, global::System.Int32 subHardwaresDetailID, global::System.Int64 userID, global::System.Int32 quantity)
        {
            // Example: (0, 5, 42L, 3) gives key 0, SubHardwaresDetailID 5, UserID 42 and Quantity
            // 3. The key setter runs no reports for 0, since a new object already holds 0. Both
            // navigation properties stay null until the row is related or loaded.
            global::Calvoro.SubHardwareDetailAssignToUser subHardwareDetailAssignToUser = new global::Calvoro.SubHardwareDetailAssignToUser();
            subHardwareDetailAssignToUser.SubHardwareDetailAssigntoUserID = subHardwareDetailAssigntoUserID;
            subHardwareDetailAssignToUser.SubHardwaresDetailID = subHardwaresDetailID;
            subHardwareDetailAssignToUser.UserID = userID;
            subHardwareDetailAssignToUser.Quantity = quantity;
            return subHardwareDetailAssignToUser;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SubHardwareDetailAssigntoUserID
        {
            get
            {
                return this._SubHardwareDetailAssigntoUserID;
            }
            set
            {
                // An unchanged key returns without reports or hooks. This avoids Entity
                // Framework's refusal to edit the key of a tracked entity.
                if (this._SubHardwareDetailAssigntoUserID != value)
                {
                    this.OnSubHardwareDetailAssigntoUserIDChanging(value);
                    this.ReportPropertyChanging("SubHardwareDetailAssigntoUserID");
                    // SetValidValue returns an Int32 unchanged; it is kept for the shared write
                    // pattern.
                    this._SubHardwareDetailAssigntoUserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SubHardwareDetailAssigntoUserID");
                    this.OnSubHardwareDetailAssigntoUserIDChanged();
                }
            }
        }
        private global::System.Int32 _SubHardwareDetailAssigntoUserID;
        /// <summary>
        /// Optional partial hooks for key changes. If no part of the class implements them, the
        /// calls cost nothing.
        /// </summary>
        partial void OnSubHardwareDetailAssigntoUserIDChanging(global::System.Int32 value);
        partial void OnSubHardwareDetailAssigntoUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SubHardwaresDetailID
        {
            get
            {
                return this._SubHardwaresDetailID;
            }
            set
            {
                // No equality check, so an unchanged id is still reported. Nothing here compares
                // it with the SubHardwaresDetail navigation property.
                this.OnSubHardwaresDetailIDChanging(value);
                this.ReportPropertyChanging("SubHardwaresDetailID");
                this._SubHardwaresDetailID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubHardwaresDetailID");
                this.OnSubHardwaresDetailIDChanged();
            }
        }
        private global::System.Int32 _SubHardwaresDetailID;
        partial void OnSubHardwaresDetailIDChanging(global::System.Int32 value);
        partial void OnSubHardwaresDetailIDChanged();
    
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
                // Int64, so values above Int32.MaxValue fit, for example 3000000000.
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                this.OnQuantityChanging(value);
                this.ReportPropertyChanging("Quantity");
                // Any Int32 is stored, including 0 and negatives; this setter does no range check.
                // Validation in OnQuantityChanging would run before the field changes.
                this._Quantity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Quantity");
                this.OnQuantityChanged();
            }
        }
        private global::System.Int32 _Quantity;
        partial void OnQuantityChanging(global::System.Int32 value);
        partial void OnQuantityChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwaresDetail")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Calvoro.SubHardwaresDetail SubHardwaresDetail
        {
            get
            {
                // Returns the related SubHardwaresDetail through the named association, or null
                // when none is related or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubHardwaresDetail>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwaresDetail").Value;
            }
            // Setting Value changes only the relationship; the SubHardwaresDetailID field is not
            // written here.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubHardwaresDetail>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwaresDetail").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Calvoro.SubHardwaresDetail> SubHardwaresDetailReference
        {
            get
            {
                // Returns the EntityReference itself, for calling Load or inspecting the
                // relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.SubHardwaresDetail>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwaresDetail");
            }
            set
            {
                // Null is ignored; otherwise InitializeRelatedReference registers the reference,
                // as a deserializer does.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Calvoro.SubHardwaresDetail>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_SubHardwaresDetails", "SubHardwaresDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubHardwareDetailAssignToUsers_Users", "User")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Calvoro.User User
        {
            get
            {
                // Same pattern for the related User through its own association. XmlIgnore and
                // SoapIgnore keep it out of XML output.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_Users", "User").Value;
            }
            // Changes the User relationship only; the UserID field stays as it was.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_Users", "User").Value = value;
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
                // Uses the same association strings as User, so both members address one
                // relationship end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_Users", "User");
            }
            set
            {
                // A null assignment leaves the current User reference untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Calvoro.User>("CalvoroModel.FK_SubHardwareDetailAssignToUsers_Users", "User", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
