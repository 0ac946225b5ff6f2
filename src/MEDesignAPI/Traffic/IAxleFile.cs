/*
 * Internal contract for axle data: int keys mapped to 2D double arrays, plus a category count.
 */
using System.Collections.Generic;

namespace MEDesignAPI.Traffic
{
    internal interface IAxleFile
    {
        Dictionary<int, double[,]> Data { get; }
        int LoadCategoryCount { get; }
    }
}
