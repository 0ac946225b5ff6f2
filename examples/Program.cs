using System;
using MEDesign;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            // Unit helpers in metric mode.
            ApplicationSetup.UnitType = eUnitType.METRIC;
            Console.WriteLine("ConvertOut(10, IN_TO_MM) = {0}", AppHelpers.ConvertOut(10.0, ConvertConsts.IN_TO_MM));
            Console.WriteLine("ConvertIn(254, IN_TO_MM) = {0}", AppHelpers.ConvertIn(254.0, ConvertConsts.IN_TO_MM));
            Console.WriteLine("20 C = {0} F", AppHelpers.Temperature_CToF(20.0));
            Console.WriteLine("68 F = {0} C", AppHelpers.Temperature_FToC(68.0));
        }
    }
}
