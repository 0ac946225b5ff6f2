/*
 * Axle file parsed by AxleFile; its type name selects the configured file.
 */
using System.IO;

namespace MEDesignAPI.Traffic
{
    public class TridemAxleFile : AxleFile
    {
        public TridemAxleFile(DirectoryInfo sourceDirectory) : base(sourceDirectory)
        {
        }
    }
}
