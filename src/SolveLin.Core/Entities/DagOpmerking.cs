/*
 * Pairs a calendar Datum (no time part) with required Opmerking text.
 */
using System;

namespace SolveLin.Core.Entities
{
	public class DagOpmerking
	{
		public int DagOpmerkingId { get; set; }
		public DateOnly Datum { get; set; }
		public required string Opmerking { get; set; }
	}
}
