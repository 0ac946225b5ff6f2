/*
 * Holds one calibration coefficient: a type, a name, a numeric value and a factor string that can
 * be evaluated as an expression. GetCalculatedValue turns the factor into code through the
 * CalculateEvaluate library and caches the built calculator per variable and factor, so repeated
 * calls with the same inputs reuse it. The static Comparison orders coefficients by type, name and
 * factor. DarwinCompare and Validate follow the shared data-object contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using CalculateEvaluate;


namespace DarwinDataObjects
{
    public class CalibrationCoef : IDarwinComparison, IErrorCheck
    {

        #region Member Variables
        /// <summary>
        /// Cache for GetCalculatedValue, built lazily on first call. The copy constructor does not
        /// copy it, so a copy builds again on first use.
        /// </summary>
        private CalculateEvaluate.CalculateEvaluate Calculator = null;
        /// <summary>
        /// Key of the cached calculator in the form variable|factor. A change to either the
        /// variable or calibrationFactor forces a rebuild.
        /// </summary>
        private string CalculatorSource = null;
        #endregion

        #region Constructors

        public CalibrationCoef()
        {

        }

        public CalibrationCoef(CalibrationCoef other)
        {
            calibrationValue = other.calibrationValue;
            calibrationType = other.calibrationType;
            this.calibrationFactor = other.calibrationFactor;
            calibrationName = other.calibrationName;
        }

        #endregion

        #region Public Properties

        [ReadOnly(false)]
        public string calibrationFactor
        {
            get;
            set;
        }

        [ReadOnly(false)]
        public string calibrationName
        {
            get;
            set;
        }

        [ReadOnly(false)]
        public int calibrationType
        {
            get;
            set;
        }

        [ReadOnly(false)]
        public double calibrationValue
        {
            get;
            set;
        }
        #endregion

        #region Behavior

        /// <summary>
        /// This function does a comparison of two CalibrationCoef objects
        /// </summary>
        /// <param name="first">the first CalibrationCoef object to check</param>
        /// <param name="second">the second CalibrationCoef object to check</param>
        /// <returns>0 if they are same, a positive value if first sorts after second, a negative value if first sorts before second</returns>
        public static int Comparison(CalibrationCoef first, CalibrationCoef second)
        {
            // string.Compare is culture-sensitive and places null before any string, and two nulls
            // compare equal. The signature fits Comparison<CalibrationCoef>, so the method can be
            // passed straight to List.Sort.
            int returnValue = 0;
            
            if (first.calibrationType == second.calibrationType)
            {
                if (first.calibrationName == second.calibrationName)
                {
                    returnValue = string.Compare(first.calibrationFactor, second.calibrationFactor);
                }
                else
                {
                    returnValue = string.Compare(first.calibrationName, second.calibrationName);
                }
            }
            else
            {
                returnValue = first.calibrationType.CompareTo(second.calibrationType);
            }
            
            return returnValue;
        }

        public List<DarwinComparisonResult> DarwinCompare(Object other)
        {
            List<DarwinComparisonResult> rv = new List<DarwinComparisonResult>();
            CalibrationCoef cc = (CalibrationCoef)other;

            // Each field is checked on its own, so the list holds up to four results, in factor,
            // name, type, value order. The cast throws for any other type.
            if (calibrationFactor != cc.calibrationFactor)
            {
                rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, calibrationFactor, cc.calibrationFactor, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "calibrationFactor", "calibrationFactor")));
            }
            if (calibrationName != cc.calibrationName)
            {
                rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, calibrationName, cc.calibrationName, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "calibrationName", "calibrationName")));
            }
            if (calibrationType != cc.calibrationType)
            {
                rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, calibrationType, cc.calibrationType, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "calibrationType", "calibrationType")));
            }
            if (calibrationValue != cc.calibrationValue)
            {
                rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, calibrationValue, cc.calibrationValue, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "calibrationValue", "calibrationValue")));
            }

            return rv;
        }

        public double GetCalculatedValue(string variable, double value)
        {
            // Rebuilds only when no calculator exists yet or the variable|factor key has changed.
            // For example, factor "POW(O,2)" with variable "O": POW becomes XXX, giving
            // "XXX(O,2)"; the variable is bracketed, giving "XXX([O],2)"; XXX turns back into POW,
            // giving "POW([O],2)". Without the swap, the O inside POW would be bracketed too.
            // Replace works on plain text, so a literal XXX in the factor also ends up as POW, and
            // the variable is bracketed inside longer names. A null factor throws at Replace.
            if (null == Calculator || CalculatorSource != variable + "|" + this.calibrationFactor)
            {
                CalculatorSource = variable + "|" + this.calibrationFactor;
                string cfNew = this.calibrationFactor.Replace("POW", "XXX");
                cfNew = cfNew.Replace(variable, "[" + variable + "]");
                cfNew = cfNew.Replace("XXX", "POW");
                Calculator = new CalculateEvaluate.CalculateEvaluate();
                Calculator.BuildClass(cfNew, true);
                Calculator.CompileAssembly();
            }
            // The value is passed only when the built method has parameters; otherwise the method
            // is called with null. The result is unboxed, so it must be a boxed double or the cast
            // throws InvalidCastException.
            return (double)Calculator.RunMethod(Calculator.Parameters.Any() ? new object[] { value } : null);
            
        }

        #endregion // Behavior


        public override string ToString()
        {
            // For example, name "k1" with value 0.5 gives "k1(0.5)".
            return String.Format("{0}({1})", calibrationName, calibrationValue); 
        }

        #region ErrorCheck

        /// <summary>
        /// Only calibrationValue and calibrationType are checked, in that order; the name and
        /// factor are not validated.
        /// </summary>
        public List<ErrorObject> Validate(object project)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            ErrorObject error = ErrorCheckValue.CheckValue(project, "CalibrationCoef", "calibrationValue", this.calibrationValue, null);

            if (error != null)
                errorList.Add(error);

            error = ErrorCheckValue.CheckValue(project, "CalibrationCoef", "calibrationType", this.calibrationType, null);

            if (error != null)
                errorList.Add(error);

            return errorList;
        }
        #endregion
    }
}
