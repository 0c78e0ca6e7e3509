using SolveLin.Core.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SolveLin.Core.Entities
{
	/// <summary>
	/// A staff member. Only a hash of the PIN is kept, never the PIN itself.
	/// </summary>
	public class Gebruiker
	{
        [Key]
		public int GebruikerId { get; set; }
		public required string Voornaam { get; set; }
		public required string Familienaam { get; set; }
		public required string Email { get; set; }
		public required string PincodeHash { get; set; }
		public GebruikersRol Rol { get; set; }
		public DateTime LaatstGewijzigdOp { get; set; }
        /// <summary>
        /// Collections start empty rather than null, so adding to them needs no null check.
        /// </summary>
        public virtual ICollection<Dienst> Diensten { get; set; } = new List<Dienst>();
        public virtual ICollection<Notitie> Notities { get; set; } = new List<Notitie>();
        public virtual ICollection<ToDo> AangemaakteToDos { get; set; } = new List<ToDo>();
        public virtual ICollection<ToDo> ToegewezenToDos { get; set; } = new List<ToDo>();
        public virtual ICollection<ToDo> VoltooideToDos { get; set; } = new List<ToDo>();
        public virtual ICollection<Onbeschikbaarheid> Onbeschikbaarheden { get; set; } = new List<Onbeschikbaarheid>();
	}
}
