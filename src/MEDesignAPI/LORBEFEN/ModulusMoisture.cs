/*
 * Sublayer number with its modulus and moisture. SpaceFile builds these for subseason profiles and
 * uses number -1 for the two subgrade summary values.
 */
namespace MEDesignAPI.LORBEFEN
{
    class ModulusMoisture : IModulusMoisture
    {
        public ModulusMoisture(int number, double modulus, double moisture)
        {
            Number = number;
            Modulus = modulus;
            Moisture = moisture;
        }

        public double Modulus { get; }

        public double Moisture { get; }

        public int Number { get; }
    }
}
