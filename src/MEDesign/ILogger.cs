/*
 * Logging contract that takes a message string, an exception, or an exception with a prefix.
 */
using System;

namespace MEDesign
{
    public interface ILogger
    {
        void WriteOutput(string error);

        void WriteOutput(Exception e);

        void WriteOutput(Exception e, string prefix);
    }
}
