namespace SolveLin.Core.Enums
{
	/// <summary>
	/// Only two states, so any task that is not Voltooid counts as open.
	/// </summary>
	public enum ToDoStatus
	{
		Openstaand,
		Voltooid
	}
}
