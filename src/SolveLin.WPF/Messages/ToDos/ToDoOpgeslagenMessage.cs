using SolveLin.Core.Entities;

namespace SolveLin.WPF.Messages.ToDos
{
    public class ToDoOpgeslagenMessage
    {
        public ToDo? OpgeslagenToDo { get; }

        public ToDoOpgeslagenMessage()
        {
            OpgeslagenToDo = null;
        }

        public ToDoOpgeslagenMessage(ToDo opgeslagenToDo)
        {
            OpgeslagenToDo = opgeslagenToDo;
        }
    }
}
