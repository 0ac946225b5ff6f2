/*
 * Exception that carries only a message, which it passes on to Exception.
 */
using System;

namespace MEDesignAPI.Exceptions
{
    public class DataValueNotFoundException : Exception
    {
        public DataValueNotFoundException(String message) : base(message)
        {
        }
    }
}
