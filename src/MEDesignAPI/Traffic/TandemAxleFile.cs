/*
 * Axle file parsed by AxleFile; its type name selects the configured file.
 */
using System.IO;

namespace MEDesignAPI.Traffic
{
    public class TandemAxleFile : AxleFile
    {
        public TandemAxleFile(DirectoryInfo sourceDirectory) : base(sourceDirectory)
        {
        }
    }
}
