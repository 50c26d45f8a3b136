/*
 * Defines the exceptions for failed add-on commands and a factory that turns an error code and a
 * message into one of them. Code 4001 is split by message text into a modal-dialog, an
 * ongoing-user-input or a no-project exception; every other code yields the base type.
 */
using System;

using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Commands
{
    public class CommandExecutionFailedException : Exception
    {
        public CommandExecutionFailedException(string message) : base(message) {}
    }
    
    public class NoUserProjectException : CommandExecutionFailedException
    {
        public NoUserProjectException(string message) : base(message) { }
    }

    public class OngoingUserInputException : CommandExecutionFailedException
    {
        public OngoingUserInputException() : base(AC_Resources.Connection_Error_User_Input) { }
    }

    public class ActiveModalDialogException : CommandExecutionFailedException
    {
        /// <summary>
        /// Replaces the raw message with a formatted one that inserts the dialog name parsed from
        /// the raw text.
        /// </summary>
        public override string Message
        {
            get
            {
                return string.Format(AC_Resources.Connection_Error_Window_Open, GetDialogName());
            }
        }

        public ActiveModalDialogException(string message) : base(message) { }
        
        private string GetDialogName()
        {
            // Reads base.Message, the raw text passed to the constructor, and not this class's
            // override, which would recurse.
            int lastCharIndex = base.Message.LastIndexOf(':');

            if(lastCharIndex < 0)
            {
                return "";
            }

            // Example: raw text ending in "dialog: Settings." gives ": Settings.", and dropping
            // the last character and then the first two gives "Settings". At least three
            // characters from the colon on are needed, otherwise Remove throws.
            string stringToParse = base.Message.Substring(lastCharIndex);
            return stringToParse.Remove(stringToParse.Length - 1, 1).Remove(0, 2);
        }
    }

    public static class CommandFailedExceptionFactory
    {
        public static Exception CreateException(int code, string message)
        {
            if(code != 4001)
            {
                return new CommandExecutionFailedException(message);
            }
            
            return CreateInvalidStatusException(message);
        }

        private static Exception CreateInvalidStatusException(string message)
        {
            // Order matters: a message matching both texts becomes the modal-dialog exception.
            // Both checks are case-sensitive.
            if(IsModalDialogError(message))
            {
                return new ActiveModalDialogException(message);
            }

            if (IsOngoingUserInputError(message))
            {
                return new OngoingUserInputException();
            }

            return new NoUserProjectException(message);
        }

        private static bool IsModalDialogError(string message)
        {
            return message.Contains("modal");
        }

        private static bool IsOngoingUserInputError(string message)
        {
            return message.Contains("ongoing user input");
        }
    }
}
