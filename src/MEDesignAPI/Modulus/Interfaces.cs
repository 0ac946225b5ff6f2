/*
 * Exposes a list of Prony series pairs, each holding an E value and a Lambda value.
 */
using System.Collections.Generic;

namespace MEDesignAPI.Modulus
{
    public interface IModulusOutFile
    {
        List<IPronySeriesPair> PronySeries { get; }
    }

    public interface IPronySeriesPair
    {
        double E { get; }
        double Lambda { get; }
    }
}
