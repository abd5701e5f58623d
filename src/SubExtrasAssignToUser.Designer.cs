namespace Calvoro {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="SubExtrasAssignToUser")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class SubExtrasAssignToUser : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new SubExtrasAssignToUserEntity.
        /// </summary>
        /// <param name="subExtrasAssignToUsersID">Initial value of the SubExtrasAssignToUsersID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="subExtrasID">Initial value of the SubExtrasID property.</param>
        public static SubExtrasAssignToUser CreateSubExtrasAssignToUser(global::System.Int32 subExtrasAssignToUsersID, global::System.Int64 userID, global::System.Int32 subExtrasID) {
            SubExtrasAssignToUser subExtrasAssignToUser = new SubExtrasAssignToUser();
            subExtrasAssignToUser.SubExtrasAssignToUsersID = subExtrasAssignToUsersID;
            subExtrasAssignToUser.UserID = userID;
            subExtrasAssignToUser.SubExtrasID = subExtrasID;
            return subExtrasAssignToUser;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SubExtrasAssignToUsersID {
            get {
                return _SubExtrasAssignToUsersID;
            }
            set {
                if (_SubExtrasAssignToUsersID != value) {
                    OnSubExtrasAssignToUsersIDChanging(value);
                    ReportPropertyChanging("SubExtrasAssignToUsersID");
                    _SubExtrasAssignToUsersID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SubExtrasAssignToUsersID");
                    OnSubExtrasAssignToUsersIDChanged();
                }
            }
        }
        private global::System.Int32 _SubExtrasAssignToUsersID;
        partial void OnSubExtrasAssignToUsersIDChanging(global::System.Int32 value);
        partial void OnSubExtrasAssignToUsersIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UserID {
            get {
                return _UserID;
            }
            set {
                OnUserIDChanging(value);
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
                OnUserIDChanged();
            }
        }
        private global::System.Int64 _UserID;
        partial void OnUserIDChanging(global::System.Int64 value);
        partial void OnUserIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SubExtrasID {
            get {
                return _SubExtrasID;
            }
            set {
                OnSubExtrasIDChanging(value);
                ReportPropertyChanging("SubExtrasID");
                _SubExtrasID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubExtrasID");
                OnSubExtrasIDChanged();
            }
        }
        private global::System.Int32 _SubExtrasID;
        partial void OnSubExtrasIDChanging(global::System.Int32 value);
        partial void OnSubExtrasIDChanged();

        #endregion

        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtra")]
        public SubExtra SubExtra {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubExtra>("CalvoroModel.FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtra").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubExtra>("CalvoroModel.FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtra").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SubExtra> SubExtraReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SubExtra>("CalvoroModel.FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtra");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SubExtra>("CalvoroModel.FK_ExtrasAssignToUsers_ExtrasSubCategory", "SubExtra", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtrasAssignToUsers_Users", "User")]
        public User User {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalvoroModel.FK_ExtrasAssignToUsers_Users", "User").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalvoroModel.FK_ExtrasAssignToUsers_Users", "User").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("CalvoroModel.FK_ExtrasAssignToUsers_Users", "User");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("CalvoroModel.FK_ExtrasAssignToUsers_Users", "User", value);
                }
            }
        }

        #endregion
    }
}
