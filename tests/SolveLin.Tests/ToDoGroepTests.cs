/*
 * Checks how a to-do's Groep and GroepSorteerIndex follow from its status and from its deadline
 * relative to today.
 */
using SolveLin.Core.Entities;
using SolveLin.Core.Enums;

namespace SolveLin.Tests;

public class ToDoGroepTests
{
    [Fact]
    public void Groep_AndSorteerIndex_FollowDeadlineAndStatus()
    {
        var vandaag = DateOnly.FromDateTime(DateTime.Today);
        // Open to-dos rank by deadline: yesterday 1, today 2, tomorrow 3, later or none 4; a
        // completed one is 5 even when overdue.
        var gevallen = new (DateOnly? Deadline, ToDoStatus Status, string Groep, int Index)[]
        {
            (vandaag.AddDays(-1), ToDoStatus.Openstaand, "Te laat", 1),
            (vandaag, ToDoStatus.Openstaand, "Vandaag", 2),
            (vandaag.AddDays(1), ToDoStatus.Openstaand, "Morgen", 3),
            (vandaag.AddDays(2), ToDoStatus.Openstaand, "Later", 4),
            (null, ToDoStatus.Openstaand, "Later", 4),
            (vandaag.AddDays(-1), ToDoStatus.Voltooid, "Recent Voltooid", 5),
        };

        foreach (var geval in gevallen)
        {
            var toDo = new ToDo { Taakomschrijving = "Taak", Deadline = geval.Deadline, Status = geval.Status };
            Assert.Equal((geval.Groep, geval.Index), (toDo.Groep, toDo.GroepSorteerIndex));
        }
    }
}
