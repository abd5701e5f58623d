/*
 * Plain data holder pairing an integer identifier with a string name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Calvoro.Models
{
    public class ConnectionMethodModel
    {
        public int ConnectionMethodID { get; set; }
        public String Name { get; set; }
    }
}
