/*
 * Axle file parsed by AxleFile; its type name selects the configured file.
 */
using System.IO;

namespace MEDesignAPI.Traffic
{
    public class SingleAxleFile : AxleFile
    {
        public SingleAxleFile(DirectoryInfo sourceDirectory) : base(sourceDirectory)
        {
        }
    }
}
