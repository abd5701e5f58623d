/*
 * Holds one order's customer names, status, total and registration details, and the same type can
 * also carry a list of orders plus status options for an MVC select list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace Calvoro.Models
{
    public  class OrdersModel
    {
        public long  ID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        [Display(Name = "Order Status")]
        public int? OrderStatus { get; set; }
        public decimal? TotalCost { get; set; }
        /// <summary>
        /// Self-referencing, so one instance can wrap a whole list of orders alongside its own
        /// fields.
        /// </summary>
        public List<OrdersModel> listOrders { get; set; }
        public IEnumerable<SelectListItem> SelectedOrderStatus { get; set; }
        public DateTime? RegisterDateTime { get; set; }
        public String IPAddress { get; set; }
        public bool? OrderStatusCompleteRegistered { get; set; }
    }
}
