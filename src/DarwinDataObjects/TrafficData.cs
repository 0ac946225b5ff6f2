/*
 * Holds traffic inputs in three kinds of record: per-class growth entries, per-class monthly
 * adjustment factors, and special analysis locations. Each record can be diffed against another of
 * its type and checked for errors. A record diffs itself by reading every public property through
 * reflection and comparing the string forms of the two values. The two Main containers sort both
 * lists in place, pair entries by index, merge each pair's results, and then diff their own
 * properties the same way. Validate on a container gathers the errors from each entry, and each
 * entry sends its fields to ErrorCheckValue.CheckValue along with the caller's object. The
 * container copy constructors copy every entry, so sorting a copy during a diff leaves the source
 * list in its original order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using DarwinObjects;
using MEDesign;

namespace DarwinDataObjects
{
    /// <summary>
    /// Growth setting for one vehicle class: a class number, a growth type stored as an int, and a
    /// percentage rate. Instances order by class number alone, and that ordering is what the
    /// container uses to pair entries when two containers are diffed.
    /// </summary>
    public class TrafficGrowthByClass:IComparable<TrafficGrowthByClass>,IDarwinComparison,IErrorCheck
    {

      #region Member Variables
        private int m_nClassNumber;
        private double m_dPercentGrowthRate;
        /// <summary>
        /// Stored as a plain int rather than as eTrafficGrowth, so any int can be held, including
        /// one that matches no member of that enum.
        /// </summary>
        private int m_nGrowthType;
      #endregion

      #region Constructors
        public TrafficGrowthByClass()
        {
        }

        /// <summary>
        /// The arguments are class, then growth type, then rate. The first two are both int, so
        /// swapping them still compiles.
        /// </summary>
        public TrafficGrowthByClass(int nClassNumber, int nGrowthType, double dPercentGrowth)
        {
            m_nClassNumber = nClassNumber;
            m_nGrowthType = nGrowthType;
            m_dPercentGrowthRate = dPercentGrowth;
        }

        /// <summary>
        /// Copies all three values one by one. A null source throws on the first property read. The
        /// container copy constructor calls this once per entry.
        /// </summary>
        public TrafficGrowthByClass(TrafficGrowthByClass traffic)
        {
            m_dPercentGrowthRate = traffic.percentGrowthRate;
            m_nClassNumber = traffic.classNumber;
            m_nGrowthType = traffic.growthType;
        }
      #endregion

      #region Properties
        /// <summary>
        /// ReadOnly(false) tells component-model editors, such as a property grid, that the value
        /// may be edited.
        /// </summary>
        [ReadOnly(false)]
        public int classNumber
        {
            get { return m_nClassNumber; }
            set { m_nClassNumber = value; }
        }

        [ReadOnly(false)]
        public double percentGrowthRate
        {
            get { return m_dPercentGrowthRate; }
            set { m_dPercentGrowthRate = value; }
        }

        [ReadOnly(false)]
        public int growthType
        {
            get { return m_nGrowthType; }
            set { m_nGrowthType = value; }
        }

        /// <summary>
        /// This property has no setter and is derived from growthType. Because the diff reflects
        /// over every public property, a changed growthType is reported twice: once as the int and
        /// once as this name.
        /// </summary>
        [ReadOnly(false)]
        public string growthTypeString
        {
            get
            {
                // Enum.GetName returns null when the int matches no eTrafficGrowth member. The
                // diff then treats this property as null on that side and reports
                // ObjectIsNullMessage for it.
                return Enum.GetName(typeof(MEDesign.eTrafficGrowth), m_nGrowthType);
            }
        }
      #endregion

      #region ICompare Methods
      /// <summary>
      /// Compares class numbers only, so two entries with the same class count as equal. Class 9
      /// sorts before class 10 because the ints compare numerically. A null rhs throws.
      /// </summary>
      public int CompareTo(TrafficGrowthByClass rhs)
      {
        return m_nClassNumber.CompareTo(rhs.classNumber);
      }
      #endregion      

      #region Compare Methods
      /// <summary>
      /// The cast runs before any type check. An argument of another type throws
      /// InvalidCastException here, and a null argument gets through the cast but then fails when
      /// GetType is called on it. Returns an empty list when every property matches.
      /// </summary>
      public List<DarwinComparisonResult> DarwinCompare(object obj)
      {
        TrafficGrowthByClass otherObject = (TrafficGrowthByClass)obj;
        List<DarwinComparisonResult> compareList = new List<DarwinComparisonResult>();

        compareList.AddRange(CompareProperties(otherObject));

        return compareList;
      }

      /// <summary>
      /// Takes each public property in the order reflection returns it and compares the two values
      /// by their ToString output. For example, percentGrowthRate 2.5 against 2.5 produces nothing,
      /// while 2.5 against 3 adds a NotEqualMessage result carrying both raw values and the display
      /// relator for that property name.
      /// </summary>
      private List<DarwinComparisonResult> CompareProperties(TrafficGrowthByClass comparisonObject)
      {
        List<DarwinComparisonResult> retComparison = new List<DarwinComparisonResult>();

        Type thisType = this.GetType();
        Type comparisonType = comparisonObject.GetType();
        // The parameter is already typed as this class, so the runtime types can differ only when
        // one side is a subclass. That case throws instead of comparing property sets that don't
        // match.
        if (thisType == comparisonType)
        {
          // The objects are the same type so we can access the properties.

          PropertyInfo[] properties = thisType.GetProperties();
          foreach (PropertyInfo property in properties)
          {
            // The both-null test has to come first, because the next test uses || and would
            // otherwise report two nulls as a mismatch. Of this class's properties, only the
            // string one can be null; the int and double values always box to non-null objects.
            if (thisType.GetProperty(property.Name).GetValue(this, null) == null &&
                comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // The values for both objects are null.
              continue;
            }

            if (thisType.GetProperty(property.Name).GetValue(this, null) == null ||
                comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // One but not both of the values for the object is null.
              string strMsg = ApplicationSetup.ObjectIsNullMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else if (thisType.GetProperty(property.Name).GetValue(this, null).ToString() !=
                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
            {
              // The values for the object are not null and are not equal
              string strMsg = ApplicationSetup.NotEqualMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else
            {
              // The values are the same. Do not report.
            }
          }
        }
        else
        {
          throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
        }

        return retComparison;
      }
      #endregion

      #region IErrorCheck Interface Implementation
      /// <summary>
      /// Runs the three checks in a fixed order and keeps only the results that are not null, so an
      /// empty list means every check passed. The labels are passed exactly as written, and the
      /// list argument passed to each check is always null.
      /// </summary>
      public List<ErrorObject> Validate(object ob)
      {
          List<ErrorObject> errorList = new List<ErrorObject>();
          List<ErrorObject> errorListIn = null;
          ErrorObject errorObject = null;

          errorObject = ErrorCheckValue.CheckValue(ob, "TrafficGrowthByClass", "nClassNumber", m_nClassNumber, errorListIn);
          if (errorObject != null)
              errorList.Add(errorObject);

          errorObject = ErrorCheckValue.CheckValue(ob, "TrafficGrowthByClass", "nGrowthType", m_nGrowthType, errorListIn);
          if (errorObject != null)
              errorList.Add(errorObject);

          errorObject = ErrorCheckValue.CheckValue(ob, "TrafficGrowthByClass", "dPercentGrowth", m_dPercentGrowthRate, errorListIn);
          if (errorObject != null)
              errorList.Add(errorObject);

          return errorList;
      }

      #endregion        
    }

    /// <summary>
    /// Container for the per-class growth entries, on top of whatever DarwinObject carries. The
    /// entries do all the per-value diffing and validation, and this class pairs them up and merges
    /// their results.
    /// </summary>
    public class TrafficGrowthByClassMain : DarwinObject, IDarwinComparison,IErrorCheck
    {
      #region Member Variables
        /// <summary>
        /// Starts out as an empty list, but the setter and the copy constructor can leave it null.
        /// DarwinCompare and Validate read it without a null check, so a null list makes them
        /// throw.
        /// </summary>
        private List<TrafficGrowthByClass> m_listTrafficGrowthByClass = new List<TrafficGrowthByClass>();
      #endregion

      #region Constructors

        public TrafficGrowthByClassMain()
        {
        }

        public TrafficGrowthByClassMain(TrafficGrowthByClassMain traffic)
            : base(traffic)
        {
            // The new object gets a copy of the source's list and entries, so adding, removing or
            // sorting entries through either object is not seen by the other.
            m_listTrafficGrowthByClass = traffic.trafficGrowthByClass?.ConvertAll(t => new TrafficGrowthByClass(t));
        }

      #endregion

      #region Properties
        public List<TrafficGrowthByClass> trafficGrowthByClass
        {
            get { return m_listTrafficGrowthByClass; }
            set { m_listTrafficGrowthByClass = value; }
        }
      #endregion

      #region Compare Methods

      /// <summary>
      /// Both lists are sorted by class number in place, and that includes the argument's list, so
      /// the caller sees both objects reordered afterwards. For example, this [7, 5] and other [5,
      /// 7] both become [5, 7], and class 5 is then diffed against class 5. When the counts differ,
      /// only a single ListLengthMismatch result holding both lists is added, and no entries are
      /// compared.
      /// </summary>
      public List<DarwinComparisonResult> DarwinCompare(object obj)
      {
          List<DarwinComparisonResult> retComparison = new List<DarwinComparisonResult>();
        TrafficGrowthByClassMain otherObject = (TrafficGrowthByClassMain)obj;


        // First compare the contents of the lists.
        if (otherObject.trafficGrowthByClass.Count == this.trafficGrowthByClass.Count)
        {
          if (this.trafficGrowthByClass.Count == otherObject.trafficGrowthByClass.Count)
          {
            // The lists are the same length. Compare the objects in the list.
            this.trafficGrowthByClass.Sort(delegate(TrafficGrowthByClass a, TrafficGrowthByClass b) { return a.classNumber.CompareTo(b.classNumber); });
            // List.Sort is not stable. If two entries share a class number, they can end up in
            // either order and be paired crosswise with the other list's entries.
            otherObject.trafficGrowthByClass.Sort(delegate(TrafficGrowthByClass a, TrafficGrowthByClass b) { return a.classNumber.CompareTo(b.classNumber); });

            // Indexing by the other list's count is safe because the enclosing check has already
            // made the two counts equal.
            for (int i = 0; i < otherObject.trafficGrowthByClass.Count; i++)
            {
              retComparison.AddRange(this.trafficGrowthByClass[i].DarwinCompare(otherObject.trafficGrowthByClass[i]));
            }
          }
          else
          {
            retComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                   this.trafficGrowthByClass,
                                                   otherObject.trafficGrowthByClass,
                                                   new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "trafficGrowthByClass", "trafficGrowthByClass")));
          }
        }
        else
        {
          // The display relator names the list property itself, so a length mismatch is reported
          // against trafficGrowthByClass as a whole rather than against any single entry.
          retComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                 this.trafficGrowthByClass,
                                                 otherObject.trafficGrowthByClass,
                                                 new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "trafficGrowthByClass", "trafficGrowthByClass")));
        }

        // Compare the list object properties
        retComparison.AddRange(this.CompareProperties(otherObject));

        // Entry-level results come first in the returned list, followed by any differences in the
        // container's own properties.
        return retComparison;
      }

    /// <summary>
    /// Reflects over every public property of the container, including those inherited from
    /// DarwinObject. A List's ToString returns only its type name, so for the list property this
    /// step reports something only when exactly one side is null. Differences inside the list are
    /// found by DarwinCompare.
    /// </summary>
    private List<DarwinComparisonResult> CompareProperties(TrafficGrowthByClassMain comparisonObject)
      {
        List<DarwinComparisonResult> retComparison = new List<DarwinComparisonResult>();

        Type thisType = this.GetType();
        Type comparisonType = comparisonObject.GetType();
        if (thisType == comparisonType)
        {
          // The objects are the same type so we can access the properties.

          PropertyInfo[] properties = thisType.GetProperties();
          foreach (PropertyInfo property in properties)
          {
            if (thisType.GetProperty(property.Name).GetValue(this, null) == null &&
                comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // The values for both objects are null.
              continue;
            }

            if (thisType.GetProperty(property.Name).GetValue(this, null) == null ||
                comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // One but not both of the values for the object is null.
              string strMsg = ApplicationSetup.ObjectIsNullMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else if (thisType.GetProperty(property.Name).GetValue(this, null).ToString() !=
                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
            {
              // The values for the object are not null and are not equal
              string strMsg = ApplicationSetup.NotEqualMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else
            {
              // The values are the same. Do not report.
            }
          }

        }
        else
        {
          throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
        }

        return retComparison;
      }
      #endregion

      #region IErrorCheck Interface Implementation
      /// <summary>
      /// Collects each entry's errors in list order. Each entry runs three checks, so N entries
      /// give at most 3N errors, and an empty list gives an empty result.
      /// </summary>
      public List<ErrorObject> Validate(object ob)
      {
          List<ErrorObject> errorList = new List<ErrorObject>();
          List<ErrorObject> errorListIn = null;

          foreach (TrafficGrowthByClass traffic in m_listTrafficGrowthByClass)
          {
              errorListIn = traffic.Validate(ob);

              foreach (ErrorObject error in errorListIn)
              {
                  errorList.Add(error);
              }
          }

          return errorList;
      }
      #endregion        
    }

    /// <summary>
    /// Adjustment factor for one vehicle class in one month. Entries order by class first and by
    /// month within a class, which is the order the container uses to pair them.
    /// </summary>
    public class TrafficMonthlyAdjustment:IComparable<TrafficMonthlyAdjustment>,IDarwinComparison,IErrorCheck
    {
      #region Member Variables
      private int m_nMonth;
      private int m_nClassNumber;
      private double m_dAjustmentFactor;
      #endregion

      #region Constructors
      public TrafficMonthlyAdjustment()
      {
      }
        /// <summary>
        /// Copies the factor, class and month. A null source throws on the first read.
        /// </summary>
        public TrafficMonthlyAdjustment(TrafficMonthlyAdjustment traffic)
        {
            m_dAjustmentFactor = traffic.adjustmentFactor;
            m_nClassNumber = traffic.classNumber;
            m_nMonth = traffic.month;
        }
        #endregion

      #region Properties
        [ReadOnly(false)]
      public int month
      {
          get { return m_nMonth; }
          set { m_nMonth = value; }
      }

      [ReadOnly(false)]
      public int classNumber
      {
          get { return m_nClassNumber; }
          set { m_nClassNumber = value; }
      }

      [ReadOnly(false)]
      public double adjustmentFactor
      {
          get { return m_dAjustmentFactor; }
          set { m_dAjustmentFactor = value; }
      }
      #endregion

      #region ICompare Methods       
      /// <summary>
      /// Builds the key as class*100 + month. Class 5 month 3 gives 503 and class 4 month 12 gives
      /// 412, so class 4 sorts first and months sort within each class. This only holds while month
      /// stays between 0 and 99: class 4 month 100 gives 500, which ties with class 5 month 0. A
      /// very large class number makes the product overflow int.
      /// </summary>
      public int CompareTo(TrafficMonthlyAdjustment rhs)
      {
        int nLhs = m_nClassNumber*100 + m_nMonth;
        int nRhs = rhs.classNumber*100 + rhs.month;

        return nLhs.CompareTo(nRhs);
      }

      /// <summary>
      /// The arguments are month, then class, then factor. The order differs from the growth
      /// entry's constructor, and because both leading arguments are int, swapping them compiles
      /// without complaint.
      /// </summary>
      public TrafficMonthlyAdjustment(int nMonth, int nClass, double dAdjust)
      {
        m_nMonth = nMonth;
        m_nClassNumber = nClass;
        m_dAjustmentFactor = dAdjust;
      }
        #endregion

        #region Compare Methods
      /// <summary>
      /// Same cast-then-compare flow as the growth entry. A mismatched type throws
      /// InvalidCastException before the same-type check runs.
      /// </summary>
      public List<DarwinComparisonResult> DarwinCompare(object obj)
      {
          TrafficMonthlyAdjustment otherObject = (TrafficMonthlyAdjustment)obj;
        List<DarwinComparisonResult> compareList = new List<DarwinComparisonResult>();
        
        compareList.AddRange(CompareProperties(otherObject));

        return compareList;
      }

      /// <summary>
      /// Month, classNumber and adjustmentFactor are all value types, so the null branches never
      /// match here. Results can only carry NotEqualMessage, which is added when the printed values
      /// differ, for example a factor of 1.1 against 1.2.
      /// </summary>
      private List<DarwinComparisonResult> CompareProperties(TrafficMonthlyAdjustment comparisonObject)
      {
        List<DarwinComparisonResult> retComparison = new List<DarwinComparisonResult>();

        Type thisType = this.GetType();
        Type comparisonType = comparisonObject.GetType();
        if (thisType == comparisonType)
        {
          // The objects are the same type so we can access the properties.

          PropertyInfo[] properties = thisType.GetProperties();
          foreach (PropertyInfo property in properties)
          {
            if (thisType.GetProperty(property.Name).GetValue(this, null) == null &&
                comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // The values for both objects are null.
              continue;
            }

            if (thisType.GetProperty(property.Name).GetValue(this, null) == null || comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // One but not both of the values for the object is null.
              string strMsg = ApplicationSetup.ObjectIsNullMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else if (thisType.GetProperty(property.Name).GetValue(this, null).ToString() != comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
            {
              // The values for the object are not null and are not equal
              string strMsg = ApplicationSetup.NotEqualMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else
            {
              // The values are the same. Do not report.
            }
          }

        }
        else
        {
          throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
        }

        return retComparison;
      }
        #endregion

      #region IErrorCheck Interface
      /// <summary>
      /// Checks the factor, class and month in that order, using labels that match the property
      /// names, and returns only the results that are not null.
      /// </summary>
      public List<ErrorObject> Validate(object ob)
      {
          List<ErrorObject> errorList = new List<ErrorObject>();
          List<ErrorObject> errorListIn = null;
          ErrorObject errorObject = null;

          errorObject = ErrorCheckValue.CheckValue(ob, "TrafficMonthlyAdjustment", "adjustmentFactor", m_dAjustmentFactor, errorListIn);
          if (errorObject != null)
              errorList.Add(errorObject);

          errorObject = ErrorCheckValue.CheckValue(ob, "TrafficMonthlyAdjustment", "classNumber", m_nClassNumber, errorListIn);
          if (errorObject != null)
              errorList.Add(errorObject);

          errorObject = ErrorCheckValue.CheckValue(ob, "TrafficMonthlyAdjustment", "month", m_nMonth, errorListIn);
          if (errorObject != null)
              errorList.Add(errorObject);

          return errorList;
      }
        #endregion
    }

    /// <summary>
    /// Container for the monthly adjustment entries. It pairs and diffs them the same way the
    /// growth container does, and it also supplies a display string built from DarwinObject fields.
    /// </summary>
    public class TrafficMonthlyAdjustmentMain : DarwinObject, IDarwinComparison, IErrorCheck
    {
        #region Member Variables
        /// <summary>
        /// Starts out empty, but the setter or the copy constructor can make it null. A null list
        /// makes DarwinCompare and Validate throw.
        /// </summary>
        private List<TrafficMonthlyAdjustment> m_listTrafficMonthlyAdjustment = new List<TrafficMonthlyAdjustment>();
        #endregion

        #region Constructors

        public TrafficMonthlyAdjustmentMain()
        {
        }
        public TrafficMonthlyAdjustmentMain(TrafficMonthlyAdjustmentMain traffic)
            : base(traffic)
        {
            // The list and its entries are copied, so a later sort or edit through either object
            // leaves the other as it was.
            m_listTrafficMonthlyAdjustment = traffic.trafficMonthlyAdjustment?.ConvertAll(t => new TrafficMonthlyAdjustment(t));
        }

        #endregion

        #region Properties
        public List<TrafficMonthlyAdjustment> trafficMonthlyAdjustment
        {
            get { return m_listTrafficMonthlyAdjustment; }
            set { m_listTrafficMonthlyAdjustment = value; }
        }
        #endregion

        #region Compare Methods

        /// <summary>
        /// Sorts both lists in place with the entries' own CompareTo, which changes the order of
        /// the argument's list too. For example, [(class 2, month 1), (class 1, month 6)] becomes
        /// [(1, 6), (2, 1)]. After sorting, entries are paired by index. A count mismatch adds one
        /// ListLengthMismatch result instead of any entry results.
        /// </summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            TrafficMonthlyAdjustmentMain otherObject = (TrafficMonthlyAdjustmentMain)obj;
            List<DarwinComparisonResult> retComparison = new List<DarwinComparisonResult>();

            // First compare the contents of the lists.
            if (otherObject.trafficMonthlyAdjustment.Count == this.trafficMonthlyAdjustment.Count)
            {
                if (this.trafficMonthlyAdjustment.Count == otherObject.trafficMonthlyAdjustment.Count)
                {
                    // The lists are the same length. Compare the objects in the list.
                    this.trafficMonthlyAdjustment.Sort(delegate(TrafficMonthlyAdjustment a, TrafficMonthlyAdjustment b) { return a.CompareTo(b); });
                    // Entries with the same class and month compare as equal, and because the sort
                    // is unstable they can land in either order before pairing.
                    otherObject.trafficMonthlyAdjustment.Sort(delegate(TrafficMonthlyAdjustment a, TrafficMonthlyAdjustment b) { return a.CompareTo(b); });

                    for (int i = 0; i < otherObject.trafficMonthlyAdjustment.Count; i++)
                    {
                        retComparison.AddRange(this.trafficMonthlyAdjustment[i].DarwinCompare(otherObject.trafficMonthlyAdjustment[i]));
                    }
                }
                else
                {
                    retComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                           this.trafficMonthlyAdjustment,
                                                           otherObject.trafficMonthlyAdjustment,
                                                           new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "trafficMonthlyAdjustment", "trafficMonthlyAdjustment")));
                }
            }
            else
            {
                // The result carries both whole lists and a relator naming the list property, so a
                // reader sees the two lengths rather than a per-entry difference.
                retComparison.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch,
                                                       this.trafficMonthlyAdjustment,
                                                       otherObject.trafficMonthlyAdjustment,
                                                       new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "trafficMonthlyAdjustment", "trafficMonthlyAdjustment")));
            }

            // Compare the list object properties
            retComparison.AddRange(this.CompareProperties(otherObject));

            return retComparison;
        }

        /// <summary>
        /// Also covers the public properties inherited from DarwinObject. Because List.ToString
        /// gives only the type name, the list property is reported only when one side is null.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(TrafficMonthlyAdjustmentMain comparisonObject)
        {
            List<DarwinComparisonResult> retComparison = new List<DarwinComparisonResult>();

            Type thisType = this.GetType();
            Type comparisonType = comparisonObject.GetType();
            if (thisType == comparisonType)
            {
                // The objects are the same type so we can access the properties.

                PropertyInfo[] properties = thisType.GetProperties();
                foreach (PropertyInfo property in properties)
                {
                    if (thisType.GetProperty(property.Name).GetValue(this, null) == null &&
                        comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        // The values for both objects are null.
                        continue;
                    }

                    if (thisType.GetProperty(property.Name).GetValue(this, null) == null ||
                        comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        // One but not both of the values for the object is null.
                        string strMsg = ApplicationSetup.ObjectIsNullMessage;
                        retComparison.Add(new DarwinComparisonResult(strMsg,
                                                               thisType.GetProperty(property.Name).GetValue(this, null),
                                                               comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                               ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                    }
                    else if (thisType.GetProperty(property.Name).GetValue(this, null).ToString() !=
                             comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
                    {
                        // The values for the object are not null and are not equal
                        string strMsg = ApplicationSetup.NotEqualMessage;
                        retComparison.Add(new DarwinComparisonResult(strMsg,
                                                               thisType.GetProperty(property.Name).GetValue(this, null),
                                                               comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                               ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                    }
                    else
                    {
                        // The values are the same. Do not report.
                    }
                }

            }
            else
            {
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }

            return retComparison;
        }
        #endregion

        #region IErrorCheck Interface Implementation
        /// <summary>
        /// Gathers every entry's errors in list order. An empty list returns an empty result.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> errorList = new List<ErrorObject>();
            List<ErrorObject> errorListIn = null;

            foreach (TrafficMonthlyAdjustment traffic in m_listTrafficMonthlyAdjustment)
            {
                errorListIn = traffic.Validate(ob);

                foreach (ErrorObject error in errorListIn)
                {
                    errorList.Add(error);
                }
            }

            return errorList;
        }
        #endregion

        /// <summary>
        /// Joins the inherited displayName and revisionNumber. For example, revisionNumber 3 makes
        /// the text end in " Revision:3".
        /// </summary>
        public override string ToString()
        {
            return this.displayName + " Revision:" + this.revisionNumber.ToString();
        }

    }

    /// <summary>
    /// A location given by a distance from the origin and a direction string. It has no ordering
    /// and no container here, so two locations are only ever diffed one to one.
    /// </summary>
    public class TrafficSpecialAnalysisLocations:IDarwinComparison,IErrorCheck
    {

      #region Member Variables
      private double m_dDistanceFromOrigin;
      /// <summary>
      /// Starts as an empty string, so a new object compares as non-null. If one side is set to
      /// null, the diff reports ObjectIsNullMessage for this property.
      /// </summary>
      private string m_strDirectionXorY="";
      #endregion

      #region Constructors
      public TrafficSpecialAnalysisLocations()
      {
      }

      /// <summary>
      /// Copies the distance and the direction reference. A null source throws on the first read.
      /// </summary>
      public TrafficSpecialAnalysisLocations(TrafficSpecialAnalysisLocations traffic)
      {
        m_dDistanceFromOrigin = traffic.distanceFromOrigin;
        m_strDirectionXorY = traffic.directionXorY;
      }
      #endregion

      #region Properties
        [ReadOnly(false)]
      public string directionXorY
      {
          get { return m_strDirectionXorY; }
          set { m_strDirectionXorY = value; }
      }
      
      [ReadOnly(false)]
      public double distanceFromOrigin
      {
          get { return m_dDistanceFromOrigin; }
          set { m_dDistanceFromOrigin = value; }
      }
      #endregion

      #region Compare Methods
      /// <summary>
      /// Same cast-then-compare flow as the other records. An argument of another type throws
      /// InvalidCastException.
      /// </summary>
      public List<DarwinComparisonResult> DarwinCompare(object obj)
      {
        TrafficSpecialAnalysisLocations otherObject = (TrafficSpecialAnalysisLocations)obj;
        List<DarwinComparisonResult> compareList = new List<DarwinComparisonResult>();

        compareList.AddRange(CompareProperties(otherObject));

        return compareList;
      }

      /// <summary>
      /// Only two properties are compared. The direction string is the only one that can reach the
      /// null branches, and the distance is compared by its printed value.
      /// </summary>
      private List<DarwinComparisonResult> CompareProperties(TrafficSpecialAnalysisLocations comparisonObject)
      {
        List<DarwinComparisonResult> retComparison = new List<DarwinComparisonResult>();

        Type thisType = this.GetType();
        Type comparisonType = comparisonObject.GetType();
        if (thisType == comparisonType)
        {
          // The objects are the same type so we can access the properties.

          PropertyInfo[] properties = thisType.GetProperties();
          foreach (PropertyInfo property in properties)
          {
            if (thisType.GetProperty(property.Name).GetValue(this, null) == null &&
                comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // The values for both objects are null.
              continue;
            }

            if (thisType.GetProperty(property.Name).GetValue(this, null) == null ||
                comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
            {
              // One but not both of the values for the object is null.
              string strMsg = ApplicationSetup.ObjectIsNullMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else if (thisType.GetProperty(property.Name).GetValue(this, null).ToString() !=
                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
            {
              // The values for the object are not null and are not equal
              string strMsg = ApplicationSetup.NotEqualMessage;
              retComparison.Add(new DarwinComparisonResult(strMsg,
                                                     thisType.GetProperty(property.Name).GetValue(this, null),
                                                     comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null),
                                                     ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
            }
            else
            {
              // The values are the same. Do not report.
            }
          }

        }
        else
        {
          throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
        }

        return retComparison;
      }
      #endregion

      #region IErrorCheck Interface...
      /// <summary>
      /// Only the distance goes to CheckValue. The direction string is not validated here, so the
      /// result holds at most one error.
      /// </summary>
      public List<ErrorObject> Validate(object ob)
      {
          List<ErrorObject> errorList = new List<ErrorObject>();
          List<ErrorObject> errorListIn = null;
          ErrorObject errorObject = null;

          errorObject = ErrorCheckValue.CheckValue(ob, "TrafficSpecialAnalysisLocations", "distanceFromOrigin", m_dDistanceFromOrigin, errorListIn);
          if (errorObject != null)
              errorList.Add(errorObject);

          return errorList;
      }
      #endregion
    }
}
