/*
 * Collects axle load distribution rows into a DarwinObject so they can be compared, validated and
 * exported as a unit. DarwinCompare first sorts both row lists in place by axle count, class,
 * month and load, so that rows can be paired by index. It then compares the propertyLocked and
 * stochastic lists from DarwinObject, and finally runs a reflection pass over every public
 * property. Validate only forwards to each row's Validate. Comparing reorders the rows of both
 * objects, and the new order stays visible to any caller holding the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DarwinDataObjects
{
    using System.Reflection;
    using DarwinObjects;
    using DarwinDataObjects;
    using System.Windows.Forms;
    public class AxleLoadMain : DarwinObject, IDarwinComparison, IErrorCheck
    {
        #region Member Variables
        /// <summary>
        /// Starts empty rather than null, so Count and Validate work on a fresh object. The copy
        /// constructor and the setter can still leave it null.
        /// </summary>
        private List<AxleLoadDistribution> m_listAxleLoadDistribution = new List<AxleLoadDistribution>();
        #endregion

        public AxleLoadMain()
            : base()
        {
            // Resets the inherited status to 0 after the base constructor has run.
            this.status = 0;
        }

        /// <summary>
        /// Deep-copies each row through the AxleLoadDistribution copy constructor. A null source
        /// list stays null instead of becoming empty.
        /// </summary>
        public AxleLoadMain(AxleLoadMain axlemain)
            : base(axlemain)
        {
            m_listAxleLoadDistribution = axlemain.axleLoadDistribution?.ConvertAll(a => new AxleLoadDistribution(a));
        }

        public List<AxleLoadDistribution> axleLoadDistribution
        {
            get
            {
                return m_listAxleLoadDistribution;
            }
            set
            {
                m_listAxleLoadDistribution = value;
            }
        }

        /// <summary>
        /// Only forwards to the base export and adds nothing.
        /// </summary>
        public override void ExportToXML(string strSavePath, SaveFileDialog saveFileDialog)
        {
            base.ExportToXML(strSavePath, saveFileDialog);
        }

        #region DarwinCompare
        /// <summary>
        /// The argument must be an AxleLoadMain, or the cast throws. Count is read on both row
        /// lists, so a null list on either side throws NullReferenceException.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            List<DarwinComparisonResult> rv = new List<DarwinComparisonResult>();
            AxleLoadMain alm = (AxleLoadMain)obj;

            // Axle Load Distribution (Class)
            if (alm.axleLoadDistribution.Count == this.axleLoadDistribution.Count)
            {
                // sorting the list is the easiest way to compare objects can still be returned to the user id they are not the same
                alm.axleLoadDistribution.Sort(delegate(AxleLoadDistribution a, AxleLoadDistribution b)
                {
                    // Orders rows by numberAxle, then classNumber, then month, then axleLoad. For
                    // example, (2 axles, class 9, month 1) sorts before (2 axles, class 9, month
                    // 2) whatever their loads. percentTrucksPerLoad is not part of the key, so
                    // rows with equal keys keep no fixed relative order.
                    int i = 0;
                    if (a.numberAxle == b.numberAxle)
                    {
                        if (a.classNumber == b.classNumber)
                        {
                            if (a.month == b.month)
                            {
                                i = (a.axleLoad.CompareTo(b.axleLoad));
                            }
                            else
                            {
                                i = (a.month.CompareTo(b.month));
                            }
                        }
                        else
                        {
                            i = (a.classNumber.CompareTo(b.classNumber));
                        }
                    }
                    else
                    {
                        i = (a.numberAxle.CompareTo(b.numberAxle));
                    }
                    return i;
                } );
                // Applies the same ordering to this object's rows. Both lists must use an
                // identical key, or the index pairing below would match unrelated rows.
                this.axleLoadDistribution.Sort(delegate(AxleLoadDistribution a, AxleLoadDistribution b)
                {
                    int i = 0;
                    if (a.numberAxle == b.numberAxle)
                    {
                        if (a.classNumber == b.classNumber)
                        {
                            if (a.month == b.month)
                            {
                                i = (a.axleLoad.CompareTo(b.axleLoad));
                            }
                            else
                            {
                                i = (a.month.CompareTo(b.month));
                            }
                        }
                        else
                        {
                            i = (a.classNumber.CompareTo(b.classNumber));
                        }
                    }
                    else
                    {
                        i = (a.numberAxle.CompareTo(b.numberAxle));
                    }
                    return i;
                }); 
                // After sorting, rows are paired by position, and each pair contributes at most
                // one result from AxleLoadDistribution.DarwinCompare.
                for (int icount = 0; icount < alm.axleLoadDistribution.Count; icount++)
                {
                    rv.AddRange(this.axleLoadDistribution[icount].DarwinCompare(alm.axleLoadDistribution[icount]));
                }
            }
            else
            {
                // A length mismatch skips the row-level comparison entirely and records one result
                // carrying both lists. Any exception while building that result is logged with
                // code 2011 instead of being propagated.
                try
                {
                    rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch, this.axleLoadDistribution, alm.axleLoadDistribution,
                        new DataObjectDisplayRelator(this.GetType(), null, "axleLoadDistribution", "axleLoadDistribution")));
                }
                catch (Exception ex)
                {
                    DarwinTrace.ExceptionLog.OutputException(2011, ex);
                }
            }

            // Properties locked
            if (propertyLocked != null)
            {
                // Runs only when this object has locks. The other object having no locks, or a
                // different count, gives one mismatch result. If only the other object has locks,
                // nothing is reported here. Locks are paired by index without sorting.
                if ((alm.propertyLocked != null) && (alm.propertyLocked.Count == this.propertyLocked.Count))
                {
                    for (int icount = 0; icount < alm.propertyLocked.Count; icount++)
                    {
                        rv.AddRange(this.propertyLocked[icount].DarwinCompare(alm.propertyLocked[icount]));
                    }
                }
                else
                {
                    rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch, this.propertyLocked, alm.propertyLocked,
                        new DataObjectDisplayRelator(this.GetType(), null, "propertyLocked", "propertyLocked")));
                }
            }

            // Both null counts as equal, and exactly one null gives an ObjectIsNull result.
            // Otherwise entries are paired by index when the counts match.
            if (this.stochastic != null && alm.stochastic != null)
            {
                if (alm.stochastic.Count == this.stochastic.Count)
                {
                    for (int icount = 0; icount < alm.stochastic.Count; icount++)
                    {
                        rv.AddRange(this.stochastic[icount].DarwinCompare(alm.stochastic[icount]));
                    }
                }
                else
                {
                    rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch, this.stochastic, alm.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
                }
            }
            else if (this.stochastic != null || alm.stochastic != null)
            {
                rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage, this.stochastic, alm.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
            }
            // The reflection pass runs after the list checks, so its results always come last.
            rv.AddRange(this.CompareProperties(alm));
            return rv;
        }

        /// <summary>
        /// Walks every public property of the runtime type, including inherited ones, and compares
        /// the values by their ToString text. Both null is skipped, one null gives ObjectIsNull,
        /// and different text gives NotEqual. The row list's text is its type name, so the rows are
        /// only compared by the explicit pass above. A subclass or any other type throws
        /// ArgumentException, because the types must match exactly.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(AxleLoadMain comparisonObject)
        {
            List<DarwinComparisonResult> rv = new List<DarwinComparisonResult>();
            Type objectType = this.GetType();
            Type comparisonObjectType = comparisonObject.GetType();
            if (objectType == comparisonObjectType)
            {
                PropertyInfo[] PropertyList = objectType.GetProperties();
                foreach (PropertyInfo property in PropertyList)
                {
                    if (objectType.GetProperty(property.Name).GetValue(this, null) == null && comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        continue;
                    }
                    else if (objectType.GetProperty(property.Name).GetValue(this, null) == null || comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage, objectType.GetProperty(property.Name).GetValue(this, null), 
                            comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                    }
                    else if (objectType.GetProperty(property.Name).GetValue(this, null).ToString() != comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
                    {
                        rv.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage, objectType.GetProperty(property.Name).GetValue(this, null),
                            comparisonObjectType.GetProperty(property.Name).GetValue(comparisonObject, null), MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                    }
                    else
                    {
                    }
                }
            }
            else
            {
                throw new System.ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return rv;
        }
        #endregion

        #region ErrorCheck
        /// <summary>
        /// Collects every row's errors in list order. A null row list throws
        /// NullReferenceException, and properties of this object itself are not checked.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> innerErrorList = null;

            foreach (AxleLoadDistribution bd in m_listAxleLoadDistribution)
            {
                innerErrorList = bd.Validate(ob);
                foreach (ErrorObject error in innerErrorList)
                {
                    errorList.Add(error);
                }
            }
            return errorList;
        }
        #endregion

        /// <summary>
        /// For example, a displayName of "Axle Loads" with revision 3 gives "Axle Loads
        /// Revision:3".
        /// </summary>
        public override string ToString()
        {
            return displayName + " Revision:" + revisionNumber;
        }
    }
}
