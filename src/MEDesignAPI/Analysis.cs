/*
 * Abstract base for analyses. It holds the two collaborators, set once in the constructor and
 * exposed read-only to derived classes.
 */
using MEDesignAPI.LORBEFEN;
using MEDesignAPI.JULEA;

namespace MEDesignAPI
{
    public abstract class Analysis : IAnalysis
    {
        protected Analysis(ILorbefen lorbefen, IJulea julea)
        {
            LORBEFEN = lorbefen;
            Julea = julea;
        }

        public ILorbefen LORBEFEN { get; }
        public IJulea Julea { get; }
    }
}
