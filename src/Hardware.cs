/*
 * Defines the Hardware entity of CalvoroModel. It has an Int32 key, an optional name and a
 * collection of SubHardware rows reached through the FK_SubHardwares_Hardwares association.
 * Setters notify the change tracker before and after each write. CreateHardware sets only the key
 * and leaves HardwareName null.
 */
namespace Calvoro
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="Hardware")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Hardware : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Hardware object.
        /// </summary>
        /// <param name="hardwareID">Initial value of the HardwareID property.</param>
        public static Hardware CreateHardware(global::System.Int32 hardwareID)
        {
            // Only the key is required. HardwareName may stay null because its setter accepts
            // null.
            Hardware hardware = new Hardware();
            hardware.HardwareID = hardwareID;
            return hardware;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 HardwareID
        {
            get
            {
                return _HardwareID;
            }
            set
            {
                // Reassigning the same key returns early without notifying. If the context tracks
                // the entity in any state other than Added, changing the key makes
                // ReportPropertyChanging throw.
                if (_HardwareID != value)
                {
                    OnHardwareIDChanging(value);
                    ReportPropertyChanging("HardwareID");
                    _HardwareID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HardwareID");
                    OnHardwareIDChanged();
                }
            }
        }
        /// <summary>
        /// The key field defaults to 0 until it is set.
        /// </summary>
        private global::System.Int32 _HardwareID;
        partial void OnHardwareIDChanging(global::System.Int32 value);
        partial void OnHardwareIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String HardwareName
        {
            get
            {
                return _HardwareName;
            }
            set
            {
                OnHardwareNameChanging(value);
                ReportPropertyChanging("HardwareName");
                // SetValidValue(value, true) lets null through, unlike the ExtraPlanQuotaInterval
                // string, which throws on null. Setting HardwareName = null therefore stores null
                // without error.
                _HardwareName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HardwareName");
                OnHardwareNameChanged();
            }
        }
        private global::System.String _HardwareName;
        partial void OnHardwareNameChanging(global::System.String value);
        partial void OnHardwareNameChanged();
    
        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_SubHardwares_Hardwares", "SubHardware")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Calvoro.SubHardware> SubHardwares
        {
            get
            {
                // Returns the live EntityCollection of SubHardware rows. It is empty until rows
                // are loaded or added. Adding a SubHardware here also sets that row's side of the
                // relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Calvoro.SubHardware>("CalvoroModel.FK_SubHardwares_Hardwares", "SubHardware");
            }
            set
            {
                // A null collection is ignored. A non-null one goes to
                // InitializeRelatedCollection, which throws if that collection is already bound,
                // so application code should change the returned collection instead.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Calvoro.SubHardware>("CalvoroModel.FK_SubHardwares_Hardwares", "SubHardware", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
