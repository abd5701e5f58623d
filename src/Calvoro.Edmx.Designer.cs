using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Calvoro.Models;

namespace Calvoro
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class CalvoroEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new CalvoroEntities object using the connection string found in the 'CalvoroEntities' section of the application configuration file.
        /// </summary>
        public CalvoroEntities() : base("name=CalvoroEntities", "CalvoroEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new CalvoroEntities object.
        /// </summary>
        public CalvoroEntities(string connectionString) : base(connectionString, "CalvoroEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new CalvoroEntities object.
        /// </summary>
        public CalvoroEntities(EntityConnection connection) : base(connection, "CalvoroEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        #endregion
        #region Partial Methods
    
        partial void OnContextCreated();
    
        #endregion
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<User> Users
        {
            get
            {
                if ((_Users == null))
                {
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }
        private ObjectSet<User> _Users;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<UserType> UserTypes
        {
            get
            {
                if ((_UserTypes == null))
                {
                    _UserTypes = base.CreateObjectSet<UserType>("UserTypes");
                }
                return _UserTypes;
            }
        }
        private ObjectSet<UserType> _UserTypes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PlanName> PlanNames
        {
            get
            {
                if ((_PlanNames == null))
                {
                    _PlanNames = base.CreateObjectSet<PlanName>("PlanNames");
                }
                return _PlanNames;
            }
        }
        private ObjectSet<PlanName> _PlanNames;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PlanType> PlanTypes
        {
            get
            {
                if ((_PlanTypes == null))
                {
                    _PlanTypes = base.CreateObjectSet<PlanType>("PlanTypes");
                }
                return _PlanTypes;
            }
        }
        private ObjectSet<PlanType> _PlanTypes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PlanNamesDetail> PlanNamesDetails
        {
            get
            {
                if ((_PlanNamesDetails == null))
                {
                    _PlanNamesDetails = base.CreateObjectSet<PlanNamesDetail>("PlanNamesDetails");
                }
                return _PlanNamesDetails;
            }
        }
        private ObjectSet<PlanNamesDetail> _PlanNamesDetails;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AdslProvider> AdslProviders
        {
            get
            {
                if ((_AdslProviders == null))
                {
                    _AdslProviders = base.CreateObjectSet<AdslProvider>("AdslProviders");
                }
                return _AdslProviders;
            }
        }
        private ObjectSet<AdslProvider> _AdslProviders;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<PlanQuota> PlanQuotas
        {
            get
            {
                if ((_PlanQuotas == null))
                {
                    _PlanQuotas = base.CreateObjectSet<PlanQuota>("PlanQuotas");
                }
                return _PlanQuotas;
            }
        }
        private ObjectSet<PlanQuota> _PlanQuotas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Extra> Extras
        {
            get
            {
                if ((_Extras == null))
                {
                    _Extras = base.CreateObjectSet<Extra>("Extras");
                }
                return _Extras;
            }
        }
        private ObjectSet<Extra> _Extras;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SubExtra> SubExtras
        {
            get
            {
                if ((_SubExtras == null))
                {
                    _SubExtras = base.CreateObjectSet<SubExtra>("SubExtras");
                }
                return _SubExtras;
            }
        }
        private ObjectSet<SubExtra> _SubExtras;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SubExtrasAssignToUser> SubExtrasAssignToUsers
        {
            get
            {
                if ((_SubExtrasAssignToUsers == null))
                {
                    _SubExtrasAssignToUsers = base.CreateObjectSet<SubExtrasAssignToUser>("SubExtrasAssignToUsers");
                }
                return _SubExtrasAssignToUsers;
            }
        }
        private ObjectSet<SubExtrasAssignToUser> _SubExtrasAssignToUsers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SubExtrasDetailAssignToUser> SubExtrasDetailAssignToUsers
        {
            get
            {
                if ((_SubExtrasDetailAssignToUsers == null))
                {
                    _SubExtrasDetailAssignToUsers = base.CreateObjectSet<SubExtrasDetailAssignToUser>("SubExtrasDetailAssignToUsers");
                }
                return _SubExtrasDetailAssignToUsers;
            }
        }
        private ObjectSet<SubExtrasDetailAssignToUser> _SubExtrasDetailAssignToUsers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SubExtrasDetail> SubExtrasDetails
        {
            get
            {
                if ((_SubExtrasDetails == null))
                {
                    _SubExtrasDetails = base.CreateObjectSet<SubExtrasDetail>("SubExtrasDetails");
                }
                return _SubExtrasDetails;
            }
        }
        private ObjectSet<SubExtrasDetail> _SubExtrasDetails;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ExtraPlanQuota> ExtraPlanQuotas
        {
            get
            {
                if ((_ExtraPlanQuotas == null))
                {
                    _ExtraPlanQuotas = base.CreateObjectSet<ExtraPlanQuota>("ExtraPlanQuotas");
                }
                return _ExtraPlanQuotas;
            }
        }
        private ObjectSet<ExtraPlanQuota> _ExtraPlanQuotas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ExtraPlanQuotaAssigntoUser> ExtraPlanQuotaAssigntoUsers
        {
            get
            {
                if ((_ExtraPlanQuotaAssigntoUsers == null))
                {
                    _ExtraPlanQuotaAssigntoUsers = base.CreateObjectSet<ExtraPlanQuotaAssigntoUser>("ExtraPlanQuotaAssigntoUsers");
                }
                return _ExtraPlanQuotaAssigntoUsers;
            }
        }
        private ObjectSet<ExtraPlanQuotaAssigntoUser> _ExtraPlanQuotaAssigntoUsers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AdminUser> AdminUsers
        {
            get
            {
                if ((_AdminUsers == null))
                {
                    _AdminUsers = base.CreateObjectSet<AdminUser>("AdminUsers");
                }
                return _AdminUsers;
            }
        }
        private ObjectSet<AdminUser> _AdminUsers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Order> Orders
        {
            get
            {
                if ((_Orders == null))
                {
                    _Orders = base.CreateObjectSet<Order>("Orders");
                }
                return _Orders;
            }
        }
        private ObjectSet<Order> _Orders;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ConnectionMethod> ConnectionMethods
        {
            get
            {
                if ((_ConnectionMethods == null))
                {
                    _ConnectionMethods = base.CreateObjectSet<ConnectionMethod>("ConnectionMethods");
                }
                return _ConnectionMethods;
            }
        }
        private ObjectSet<ConnectionMethod> _ConnectionMethods;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DirectoryListing> DirectoryListings
        {
            get
            {
                if ((_DirectoryListings == null))
                {
                    _DirectoryListings = base.CreateObjectSet<DirectoryListing>("DirectoryListings");
                }
                return _DirectoryListings;
            }
        }
        private ObjectSet<DirectoryListing> _DirectoryListings;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Hardware> Hardwares
        {
            get
            {
                if ((_Hardwares == null))
                {
                    _Hardwares = base.CreateObjectSet<Hardware>("Hardwares");
                }
                return _Hardwares;
            }
        }
        private ObjectSet<Hardware> _Hardwares;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SubHardwareDetailAssignToUser> SubHardwareDetailAssignToUsers
        {
            get
            {
                if ((_SubHardwareDetailAssignToUsers == null))
                {
                    _SubHardwareDetailAssignToUsers = base.CreateObjectSet<SubHardwareDetailAssignToUser>("SubHardwareDetailAssignToUsers");
                }
                return _SubHardwareDetailAssignToUsers;
            }
        }
        private ObjectSet<SubHardwareDetailAssignToUser> _SubHardwareDetailAssignToUsers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SubHardware> SubHardwares
        {
            get
            {
                if ((_SubHardwares == null))
                {
                    _SubHardwares = base.CreateObjectSet<SubHardware>("SubHardwares");
                }
                return _SubHardwares;
            }
        }
        private ObjectSet<SubHardware> _SubHardwares;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SubHardwaresDetail> SubHardwaresDetails
        {
            get
            {
                if ((_SubHardwaresDetails == null))
                {
                    _SubHardwaresDetails = base.CreateObjectSet<SubHardwaresDetail>("SubHardwaresDetails");
                }
                return _SubHardwaresDetails;
            }
        }
        private ObjectSet<SubHardwaresDetail> _SubHardwaresDetails;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsers(User user)
        {
            base.AddObject("Users", user);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the UserTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserTypes(UserType userType)
        {
            base.AddObject("UserTypes", userType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the PlanNames EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPlanNames(PlanName planName)
        {
            base.AddObject("PlanNames", planName);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the PlanTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPlanTypes(PlanType planType)
        {
            base.AddObject("PlanTypes", planType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the PlanNamesDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPlanNamesDetails(PlanNamesDetail planNamesDetail)
        {
            base.AddObject("PlanNamesDetails", planNamesDetail);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AdslProviders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAdslProviders(AdslProvider adslProvider)
        {
            base.AddObject("AdslProviders", adslProvider);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the PlanQuotas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPlanQuotas(PlanQuota planQuota)
        {
            base.AddObject("PlanQuotas", planQuota);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Extras EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToExtras(Extra extra)
        {
            base.AddObject("Extras", extra);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SubExtras EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubExtras(SubExtra subExtra)
        {
            base.AddObject("SubExtras", subExtra);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SubExtrasAssignToUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubExtrasAssignToUsers(SubExtrasAssignToUser subExtrasAssignToUser)
        {
            base.AddObject("SubExtrasAssignToUsers", subExtrasAssignToUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SubExtrasDetailAssignToUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubExtrasDetailAssignToUsers(SubExtrasDetailAssignToUser subExtrasDetailAssignToUser)
        {
            base.AddObject("SubExtrasDetailAssignToUsers", subExtrasDetailAssignToUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SubExtrasDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubExtrasDetails(SubExtrasDetail subExtrasDetail)
        {
            base.AddObject("SubExtrasDetails", subExtrasDetail);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ExtraPlanQuotas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToExtraPlanQuotas(ExtraPlanQuota extraPlanQuota)
        {
            base.AddObject("ExtraPlanQuotas", extraPlanQuota);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ExtraPlanQuotaAssigntoUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToExtraPlanQuotaAssigntoUsers(ExtraPlanQuotaAssigntoUser extraPlanQuotaAssigntoUser)
        {
            base.AddObject("ExtraPlanQuotaAssigntoUsers", extraPlanQuotaAssigntoUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AdminUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAdminUsers(AdminUser adminUser)
        {
            base.AddObject("AdminUsers", adminUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Orders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOrders(Order order)
        {
            base.AddObject("Orders", order);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ConnectionMethods EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToConnectionMethods(ConnectionMethod connectionMethod)
        {
            base.AddObject("ConnectionMethods", connectionMethod);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DirectoryListings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDirectoryListings(DirectoryListing directoryListing)
        {
            base.AddObject("DirectoryListings", directoryListing);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Hardwares EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToHardwares(Hardware hardware)
        {
            base.AddObject("Hardwares", hardware);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SubHardwareDetailAssignToUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubHardwareDetailAssignToUsers(SubHardwareDetailAssignToUser subHardwareDetailAssignToUser)
        {
            base.AddObject("SubHardwareDetailAssignToUsers", subHardwareDetailAssignToUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SubHardwares EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubHardwares(SubHardware subHardware)
        {
            base.AddObject("SubHardwares", subHardware);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SubHardwaresDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSubHardwaresDetails(SubHardwaresDetail subHardwaresDetail)
        {
            base.AddObject("SubHardwaresDetails", subHardwaresDetail);
        }

        #endregion
        #region Function Imports
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<GetTotalPrice_Result> GetTotalPrice()
        {
            return base.ExecuteFunction<GetTotalPrice_Result>("GetTotalPrice");
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<GetTotalPriceByName_Result> GetTotalPriceByName(string searchString)
        {
            ObjectParameter searchStringParameter;
            if (searchString != null)
            {
                searchStringParameter = new ObjectParameter("searchString", searchString);
            }
            else
            {
                searchStringParameter = new ObjectParameter("searchString", typeof(string));
            }
            return base.ExecuteFunction<GetTotalPriceByName_Result>("GetTotalPriceByName", searchStringParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<GetTotalPricebyClientID_Result> GetTotalPricebyClientID(Nullable<long> uID)
        {
            ObjectParameter uIDParameter;
            if (uID.HasValue)
            {
                uIDParameter = new ObjectParameter("UID", uID);
            }
            else
            {
                uIDParameter = new ObjectParameter("UID", typeof(long));
            }
            return base.ExecuteFunction<GetTotalPricebyClientID_Result>("GetTotalPricebyClientID", uIDParameter);
        }

        #endregion
    }

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="AdslProvider")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AdslProvider : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new AdslProvider object.
        /// </summary>
        /// <param name="aDSLProviderID">Initial value of the ADSLProviderID property.</param>
        /// <param name="aDSLName">Initial value of the ADSLName property.</param>
        public static AdslProvider CreateAdslProvider(global::System.Int32 aDSLProviderID, global::System.String aDSLName)
        {
            AdslProvider adslProvider = new AdslProvider();
            adslProvider.ADSLProviderID = aDSLProviderID;
            adslProvider.ADSLName = aDSLName;
            return adslProvider;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ADSLProviderID
        {
            get
            {
                return _ADSLProviderID;
            }
            set
            {
                if (_ADSLProviderID != value)
                {
                    OnADSLProviderIDChanging(value);
                    ReportPropertyChanging("ADSLProviderID");
                    _ADSLProviderID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ADSLProviderID");
                    OnADSLProviderIDChanged();
                }
            }
        }
        private global::System.Int32 _ADSLProviderID;
        partial void OnADSLProviderIDChanging(global::System.Int32 value);
        partial void OnADSLProviderIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ADSLName
        {
            get
            {
                return _ADSLName;
            }
            set
            {
                OnADSLNameChanging(value);
                ReportPropertyChanging("ADSLName");
                _ADSLName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ADSLName");
                OnADSLNameChanged();
            }
        }
        private global::System.String _ADSLName;
        partial void OnADSLNameChanging(global::System.String value);
        partial void OnADSLNameChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_Users_AdslProvider", "User")]
        public EntityCollection<User> Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("CalvoroModel.FK_Users_AdslProvider", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("CalvoroModel.FK_Users_AdslProvider", "User", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="Extra")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Extra : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Extra object.
        /// </summary>
        /// <param name="extrasID">Initial value of the ExtrasID property.</param>
        public static Extra CreateExtra(global::System.Int32 extrasID)
        {
            Extra extra = new Extra();
            extra.ExtrasID = extrasID;
            return extra;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ExtrasID
        {
            get
            {
                return _ExtrasID;
            }
            set
            {
                if (_ExtrasID != value)
                {
                    OnExtrasIDChanging(value);
                    ReportPropertyChanging("ExtrasID");
                    _ExtrasID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ExtrasID");
                    OnExtrasIDChanged();
                }
            }
        }
        private global::System.Int32 _ExtrasID;
        partial void OnExtrasIDChanging(global::System.Int32 value);
        partial void OnExtrasIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ExtrasName
        {
            get
            {
                return _ExtrasName;
            }
            set
            {
                OnExtrasNameChanging(value);
                ReportPropertyChanging("ExtrasName");
                _ExtrasName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExtrasName");
                OnExtrasNameChanged();
            }
        }
        private global::System.String _ExtrasName;
        partial void OnExtrasNameChanging(global::System.String value);

        partial void OnExtrasNameChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_ExtrasDetails_Extras", "SubExtra")]
        public EntityCollection<SubExtra> SubExtras
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SubExtra>("CalvoroModel.FK_ExtrasDetails_Extras", "SubExtra");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SubExtra>("CalvoroModel.FK_ExtrasDetails_Extras", "SubExtra", value);
                }
            }
        }
        #endregion

    }
    
    #endregion
    
    
}
