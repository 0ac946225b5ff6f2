/*
 * Exception that carries only a message, which it passes on to Exception.
 */
using System;

namespace MEDesignAPI.Exceptions
{
    public class InvalidDateTimeFormatException : Exception
    {
        public InvalidDateTimeFormatException(String message) : base(message)
        {
        }
    }
}
