namespace Calvoro {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="DirectoryListing")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class DirectoryListing : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DirectoryListingID {
            get {
                return _DirectoryListingID;
            }
            set {
                if (_DirectoryListingID != value) {
                    OnDirectoryListingIDChanging(value);
                    ReportPropertyChanging("DirectoryListingID");
                    _DirectoryListingID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DirectoryListingID");
                    OnDirectoryListingIDChanged();
                }
            }
        }
        private global::System.Int32 _DirectoryListingID;
        partial void OnDirectoryListingIDChanging(global::System.Int32 value);
        partial void OnDirectoryListingIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion
    }
}
