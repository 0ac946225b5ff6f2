/*
 * Number, layer and thickness are fixed at construction. Modulus and ThermalModulus have public
 * setters that SpaceFile does not set, so they read zero until assigned.
 */
namespace MEDesignAPI.LORBEFEN
{
    public class Sublayer : ISublayer
    {
        public Sublayer(int number, int layer, double thickness)
        {
            Number = number;
            Layer = layer;
            Thickness = thickness;
        }

        public int Layer { get; private set; }
        public double Modulus { get; set; }
        public int Number { get; private set; }
        public double ThermalModulus { get; set; }
        public double Thickness { get; private set; }
    }
}
