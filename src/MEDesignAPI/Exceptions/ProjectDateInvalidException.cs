/*
 * Exception that carries only a message, which it passes on to Exception.
 */
using System;

namespace MEDesignAPI.Exceptions
{
    public class ProjectDateInvalidException : Exception
    {
        public ProjectDateInvalidException(String message) : base(message)
        {
        }
    }
}
