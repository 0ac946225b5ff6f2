/*
 * Contracts for comparing an object with another and for validating against one, each returning a
 * list of results.
 */
using System.Collections.Generic;

namespace DarwinDataObjects
{
    public interface IDarwinComparison
    {
        List<DarwinComparisonResult> DarwinCompare(object other);
    }

    public interface IErrorCheck
    {
        List<ErrorObject> Validate(object other);
    }
}
