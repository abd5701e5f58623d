namespace Calvoro {
    using System;
    
    /// <summary>
    /// Rows of the database functions GetTotalPrice, GetTotalPriceByName and GetTotalPricebyClientID.
    /// </summary>
    public partial class GetTotalPrice_Result {
        public global::System.Int64 ID { get; set; }
        public global::System.String FirstName { get; set; }
        public global::System.String LastName { get; set; }
        public Nullable<global::System.Int32> OrderStatus { get; set; }
        public Nullable<global::System.Decimal> TotalCost { get; set; }
        public global::System.String IPAddress { get; set; }
        public Nullable<global::System.DateTime> RegisterDateTime { get; set; }
    }
    
    public partial class GetTotalPriceByName_Result : GetTotalPrice_Result {
    }
    
    public partial class GetTotalPricebyClientID_Result : GetTotalPrice_Result {
    }
}
