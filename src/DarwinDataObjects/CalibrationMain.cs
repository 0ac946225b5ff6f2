/*
 * Compares and validates a calibration's coefficient list. DarwinCompare sorts both lists in place
 * with CalibrationCoef.Comparison and pairs them by position. It then gathers each pair's own
 * comparison results. If the lengths differ, it returns a single mismatch result for the whole
 * list instead. Validate joins every coefficient's errors into one list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MEDesign;

namespace DarwinDataObjects
{
   public class CalibrationMain : DarwinObject, IDarwinComparison, IErrorCheck

      {
      public List<CalibrationCoef> calibrationCoef { get; set; } = new List<CalibrationCoef>();
      public List<DarwinComparisonResult> DarwinCompare(object other)
      {
         var results = new List<DarwinComparisonResult>();
         var otherCalibration = (CalibrationMain)other;
         if (calibrationCoef.Count == otherCalibration.calibrationCoef.Count)
         {
            // Both lists are reordered in place, so callers see the sorted order afterwards.
            // Sorting first lets coefficients stored in different orders still pair up.
            calibrationCoef.Sort(CalibrationCoef.Comparison);
            otherCalibration.calibrationCoef.Sort(CalibrationCoef.Comparison);

            // Zip pairs the first with the first, the second with the second, and so on.
            results.AddRange  (calibrationCoef.Zip(otherCalibration.calibrationCoef, Tuple.Create).SelectMany(both => both.Item1.DarwinCompare(both.Item2))) ; 
         }
         else
         {
            
            // With unequal counts, no coefficient is compared one by one.
            results.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, calibrationCoef, otherCalibration.calibrationCoef,
                             new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "calibrationCoef", "calibrationCoef")));

         }
         return results;
      }
      public override string ToString()
      {
         return $"{displayName} Revision:{revisionNumber}";
      }
      public List<ErrorObject> Validate(object project)
      {
         return new List<ErrorObject>(calibrationCoef.SelectMany(coefficient => coefficient.Validate(project)));
      }
   }
}
