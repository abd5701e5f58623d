/*
 * Defines the Order entity of CalvoroModel. It has an Int64 key, an Int64 UserID, an Int32
 * OrderStatus and a reference to its User through the FK_Orders_Users association. CreateOrder
 * sets all three required scalars. The key setter ignores reassignment of the same value, while
 * the other setters always report a change. The User navigation property reads and writes the
 * related entity through the RelationshipManager and keeps no field of its own.
 */
namespace Calvoro
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CalvoroModel", Name="Order")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Order : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Order object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="orderStatus">Initial value of the OrderStatus property.</param>
        public static Order CreateOrder(global::System.Int64 orderID, global::System.Int64 userID, global::System.Int32 orderStatus)
        {
            // Returns a detached Order. While it stays detached, its User navigation property is
            // null even though a userID is set, until a User is assigned.
            Order order = new Order();
            order.OrderID = orderID;
            order.UserID = userID;
            order.OrderStatus = orderStatus;
            return order;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                // An equal value returns without notifying. If the context tracks the Order in any
                // state other than Added, a different value makes ReportPropertyChanging throw,
                // because OrderID is the entity key.
                if (_OrderID != value)
                {
                    OnOrderIDChanging(value);
                    ReportPropertyChanging("OrderID");
                    _OrderID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OrderID");
                    OnOrderIDChanged();
                }
            }
        }
        /// <summary>
        /// The key is Int64, so values beyond the Int32 range are valid. It is 0 until set.
        /// </summary>
        private global::System.Int64 _OrderID;
        partial void OnOrderIDChanging(global::System.Int64 value);
        partial void OnOrderIDChanged();
    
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
                // This is Int64, like ExtraPlanQuotaAssigntoUser.UserID. Nothing here checks that
                // a User with this ID exists, and setting it does not load the User navigation
                // property.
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
        public global::System.Int32 OrderStatus
        {
            get
            {
                return _OrderStatus;
            }
            set
            {
                // Any Int32 passes SetValidValue, and this class enforces no set of allowed status
                // values. A check would have to go in an OnOrderStatusChanging implementation,
                // which runs before the field changes.
                OnOrderStatusChanging(value);
                ReportPropertyChanging("OrderStatus");
                _OrderStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderStatus");
                OnOrderStatusChanged();
            }
        }
        private global::System.Int32 _OrderStatus;
        partial void OnOrderStatusChanging(global::System.Int32 value);
        partial void OnOrderStatusChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CalvoroModel", "FK_Orders_Users", "User")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::Calvoro.User User
        {
            get
            {
                // Returns null when the User is not loaded or attached. UserReference.Load()
                // fetches it for a tracked Order.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_Orders_Users", "User").Value;
            }
            // Assigning null removes the relationship to the user. Assigning a User that belongs
            // to a different context from this Order throws.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_Orders_Users", "User").Value = value;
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
                // The association and role strings must match CalvoroModel, or the lookup fails at
                // runtime.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Calvoro.User>("CalvoroModel.FK_Orders_Users", "User");
            }
            set
            {
                // A null value is ignored. A non-null reference goes to
                // InitializeRelatedReference, which throws if it is already bound, so this setter
                // is only usable during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Calvoro.User>("CalvoroModel.FK_Orders_Users", "User", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
