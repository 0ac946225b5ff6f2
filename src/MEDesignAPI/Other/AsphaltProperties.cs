using System;

namespace MEDesignAPI.Other
{
    /// <summary>
    /// Plain holder of asphalt mix and binder values; nothing here sets or validates them.
    /// </summary>
    public class AsphaltProperties : IAsphaltProperties
    {
        public Double A { get; set; }
        public Double AirVoids { get; set; }
        public Double Alpha { get; set; }
        public Double Beta { get; set; }
        public Double CShift { get; set; }
        public Double Delta { get; set; }
        public Double EffBitumContent { get; set; }
        public Double Gamma { get; set; }
        public Double PercentPass200 { get; set; }
        public Double PercentRet3_4 { get; set; }
        public Double PercentRet3_8 { get; set; }
        public Double PercentRet4 { get; set; }
        public Double R2Sigmoidal { get; set; }
        public Double R2Vts { get; set; }
        public Double RefTemp { get; set; }
        public Double SeSigmoidal { get; set; }
        public Double Unitweight { get; set; }
        public Double Vts { get; set; }
    }
}
