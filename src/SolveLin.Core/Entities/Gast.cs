/*
 * Holds a Gast record with required Voornaam, Familienaam and Weergavenaam, which every object
 * initializer must set, plus an optional Geboortedatum, a GastStatus, free-text Opmerkingen and a
 * LaatstGewijzigdOp timestamp.
 */
using SolveLin.Core.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolveLin.Core.Entities
{
    public class Gast
    {
        public int GastId { get; set; } // NOSONAR
        public required string Voornaam { get; set; } // NOSONAR
        public required string Familienaam { get; set; } // NOSONAR
        public required string Weergavenaam { get; set; } // NOSONAR
        public DateOnly? Geboortedatum { get; set; } // NOSONAR
        public GastStatus Status { get; set; } // NOSONAR
        public string? Opmerkingen { get; set; } // NOSONAR
        public DateTime LaatstGewijzigdOp { get; set; } // NOSONAR
    }
}
