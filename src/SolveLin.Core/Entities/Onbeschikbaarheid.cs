using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SolveLin.Core.Entities
{
    /// <summary>
    /// A period of unavailability that can cover several users at once through a many-to-many link.
    /// </summary>
    public class Onbeschikbaarheid
    {
        [Key]
        public int OnbeschikbaarheidId { get; set; }

        public int OnbeschikbaarheidTypeId { get; set; } // Foreign key

        public required OnbeschikbaarheidType OnbeschikbaarheidType { get; set; } // Navigation property

        public DateTime StartDateTime { get; set; } // Start date and time of the unavailability

        /// <summary>
        /// Nothing here checks that the end falls after StartDateTime.
        /// </summary>
        public DateTime EindDateTime { get; set; } // End date and time of the unavailability

        public string? Omschrijving { get; set; } // Optional description

        public virtual ICollection<Gebruiker> Gebruikers { get; set; } = new List<Gebruiker>(); // Navigation property
    }
}
