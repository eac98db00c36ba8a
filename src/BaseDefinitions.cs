namespace Pegasus.Common.Contracts.BaseDefinitions
{
    /// <summary>
    /// A message that is sent between the parts of the program
    /// </summary>
    public interface IMessage
    {
    }

    /// <summary>
    /// Base class of every message
    /// </summary>
    public class Message : IMessage
    {
    }

    /// <summary>
    /// A message that carries a command given by the user
    /// </summary>
    public interface IUserCommand : IMessage
    {
    }

    /// <summary>
    /// Base class of every user command
    /// </summary>
    public class UserCommand : Message, IUserCommand
    {
    }
}
