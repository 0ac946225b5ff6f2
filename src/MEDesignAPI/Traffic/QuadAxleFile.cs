/*
 * Axle file parsed by AxleFile; its type name selects the configured file.
 */
using System.IO;

namespace MEDesignAPI.Traffic
{
    public class QuadAxleFile : AxleFile
    {
        public QuadAxleFile(DirectoryInfo sourceDirectory) : base(sourceDirectory)
        {
        }
    }
}
