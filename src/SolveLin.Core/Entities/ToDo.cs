/*
 * Holds a task with a required Taakomschrijving, a creating Gebruiker, an optional assignee and
 * completer, and an optional Deadline date. Two unmapped properties read Status and Deadline
 * against today's local date: Groep returns a bucket label and GroepSorteerIndex a number for
 * ordering those buckets, so they must change together.
 */
using SolveLin.Core.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolveLin.Core.Entities
{
	public class ToDo
	{
	    public int ToDoId { get; set; }
	    public required string Taakomschrijving { get; set; }

	    public int AangemaaktDoorId { get; set; }
	    public Gebruiker? AangemaaktDoor { get; set; }

	    public int? ToegewezenAanId { get; set; }
	    public Gebruiker? ToegewezenAan { get; set; }

	    public DateOnly? Deadline { get; set; }
	    public ToDoStatus Status { get; set; }
	    public DateTime? VoltooidOp { get; set; }
	    public int? VoltooidDoorId { get; set; }
	    public Gebruiker? VoltooidDoor { get; set; }

		public DateTime AanmaakDatum { get; set; }
		public DateTime LaatstGewijzigdOp { get; set; }

        /// <summary>
        /// Checked in order: Voltooid wins over any Deadline, then a missing Deadline gives
        /// "Later"; with today as day D, a Deadline of D-1 gives "Te laat", D+1 "Morgen", D+2
        /// "Later".
        /// </summary>
        [NotMapped]
        public string Groep
        {
            get
            {
                if (Status == ToDoStatus.Voltooid)
                {
                    return "Recent Voltooid";
                }
                else if (Deadline == null)
                {
                    return "Later";
                }
                else
                {
                    DateOnly vandaag = DateOnly.FromDateTime(DateTime.Today);
                    if (Deadline < vandaag)
                    {
                        return "Te laat";
                    }
                    else if (Deadline == vandaag)
                    {
                        return "Vandaag";
                    }
                    else if (Deadline == vandaag.AddDays(1))
                    {
                        return "Morgen";
                    }
                    else
                    {
                        return "Later";
                    }
                }
            }
        }

        /// <summary>
        /// Ranks Groep's buckets: Te laat 1, Vandaag 2, Morgen 3, Later 4 (no Deadline or past
        /// tomorrow), Recent Voltooid 5.
        /// </summary>
        [NotMapped]
        public int GroepSorteerIndex
        {
            get
            {
                if (Status == ToDoStatus.Voltooid)
                {
                    return 5;
                }

                if (Deadline == null)
                {
                    return 4;
                }

                DateOnly vandaag = DateOnly.FromDateTime(DateTime.Today);
                if (Deadline < vandaag)
                {
                    return 1;
                }
                else if (Deadline == vandaag)
                {
                    return 2;
                }
                else if (Deadline == vandaag.AddDays(1))
                {
                    return 3;
                }
                else
                {
                    return 4;
                }
            }
        }
	}
}
