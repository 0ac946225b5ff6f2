/*
 * Holds one cell of an axle load distribution: the percentTrucksPerLoad share for a given vehicle
 * class, axle count, month and axle load. DarwinCompare reports at most one difference per pair,
 * the first field that differs in a fixed order, and passes both whole objects to the result
 * rather than single values. Validate sends every field through ErrorCheckValue.CheckAxleLoad
 * instead of the generic value check. AxleLoadMain sorts lists of these by numberAxle,
 * classNumber, month and axleLoad before pairing them for comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DarwinDataObjects
{
    public class AxleLoadDistribution : IDarwinComparison, IErrorCheck
    {
        #region Member Variables
        private int m_nClassNumber;
        private int m_nNumberAxle;
        private int m_nMonth;
        /// <summary>
        /// Integer-typed despite its prefix. It backs the axleLoad property and receives the load
        /// class passed to the five-argument constructor.
        /// </summary>
        private int m_dAxleLoad;
        private double m_dPercentTrucksPerLoad;
        #endregion

        public AxleLoadDistribution()
        {
        }

        /// <summary>
        /// Argument order differs from field order: axle count first, then class, month, load class
        /// and percentage. For example, (2, 9, 1, 3, 12.5) gives numberAxle 2, classNumber 9, month
        /// 1, axleLoad 3 and percentTrucksPerLoad 12.5.
        /// </summary>
        public AxleLoadDistribution(int nAxle, int nClass, int nMonth, int nLoadClass, double dPercentTruckLoad)
        {
            m_nNumberAxle = nAxle;
            m_nClassNumber = nClass;
            m_nMonth = nMonth;
            m_dAxleLoad = nLoadClass;
            m_dPercentTrucksPerLoad = dPercentTruckLoad;
        }

        public AxleLoadDistribution(AxleLoadDistribution ald)
        {
            m_dAxleLoad = ald.axleLoad;
            m_dPercentTrucksPerLoad = ald.percentTrucksPerLoad;
            m_nClassNumber = ald.classNumber;
            m_nMonth = ald.month;
            m_nNumberAxle = ald.numberAxle;
        }

        [ReadOnly(false)]
        public int classNumber
        {
            get
            {
                return m_nClassNumber;
            }
            set
            {
                m_nClassNumber = value;
            }
        }

        [ReadOnly(false)]
        public int numberAxle
        {
            get
            {
                return m_nNumberAxle;
            }
            set
            {
                m_nNumberAxle = value;
            }
        }

        [ReadOnly(false)]
        public int month
        {
            get
            {
                return m_nMonth;
            }
            set
            {
                m_nMonth = value;
            }
        }

        [ReadOnly(false)]
        public int axleLoad
        {
            get
            {
                return m_dAxleLoad;
            }
            set
            {
                m_dAxleLoad = value;
            }
        }

        [ReadOnly(false)]
        public double percentTrucksPerLoad
        {
            get
            {
                return m_dPercentTrucksPerLoad;
            }
            set
            {
                m_dPercentTrucksPerLoad = value;
            }
        }

        #region DarwinCompare
        /// <summary>
        /// The checks form an else-if chain, so only the first mismatch in the order axleLoad,
        /// classNumber, month, numberAxle, percentTrucksPerLoad is reported, and the list holds
        /// zero or one entry. A mismatch in any key field means the paired rows are not the same
        /// cell, so their later fields are not compared.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> dcrReturnList = new List<DarwinComparisonResult>();
            AxleLoadDistribution ald = (AxleLoadDistribution)obj;

            if (this.axleLoad != ald.axleLoad)
            {
                 dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, this, ald, MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), "axleLoad")));
            }
            else if (this.classNumber != ald.classNumber)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, this, ald, MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), "classNumber")));
            }
            else if (this.month != ald.month)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, this, ald, MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), "month")));
            }
            else if (this.numberAxle != ald.numberAxle)
            {
                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, this, ald, MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), "numberAxle")));
            }
            else if (this.percentTrucksPerLoad != ald.percentTrucksPerLoad)
            {
                // Picks an axle-type label for the display relator from the axle count: 1 gives
                // Single, 2 Tandem, 3 Tridem and 4 Quad. Any other count leaves the label empty.
                String AxleTypeterm = "";
                if (this.numberAxle == 1) AxleTypeterm = "Single";
                else if (this.numberAxle == 2) AxleTypeterm = "Tandem";
                else if (this.numberAxle == 3) AxleTypeterm = "Tridem";
                else if (this.numberAxle == 4) AxleTypeterm = "Quad";

                dcrReturnList.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, this, ald, MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), "percentTrucksPerLoad", AxleTypeterm)));
            }


            return dcrReturnList;
        }
        #endregion

        #region ErrorCheck
        /// <summary>
        /// Each field goes through CheckAxleLoad under its property name, in the order percentage,
        /// load, class, month, axle count. A null result means the value passed.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> innerErrorList = null;
            ErrorObject error = null;

            error = ErrorCheckValue.CheckAxleLoad(ob, "AxleLoadDistribution", "percentTrucksPerLoad", m_dPercentTrucksPerLoad, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckAxleLoad(ob, "AxleLoadDistribution", "axleLoad", m_dAxleLoad, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckAxleLoad(ob, "AxleLoadDistribution", "classNumber", m_nClassNumber, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckAxleLoad(ob, "AxleLoadDistribution", "month", m_nMonth, innerErrorList);
            if (error != null) errorList.Add(error);
            error = ErrorCheckValue.CheckAxleLoad(ob, "AxleLoadDistribution", "numberAxle", m_nNumberAxle, innerErrorList);
            if (error != null) errorList.Add(error);
            return errorList;
        }
        #endregion
    }
}
