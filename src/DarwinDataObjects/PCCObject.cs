/*
 * Holds the inputs for one PCC material as plain fields behind get/set properties, which a
 * property grid can show and XmlSerializer can write, plus a copy constructor that duplicates
 * every field. DarwinCompare reports how two such objects differ. It first makes sure the
 * propertyLocked and stochastic lists exist on both sides, then compares them entry by entry, then
 * appends a reflection pass over every public property done by CompareProperties. Validate passes
 * most fields, each under a name, to ErrorCheckValue.CheckValue and keeps whatever errors come
 * back. The setters apply no rules of their own, so any value is stored as given until Validate is
 * called.
 */
using DarwinObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using ErrorChecking = DarwinDataObjects;

namespace DarwinDataObjects
{
	/// <summary>
	/// propertyLocked, stochastic, displayName and revisionNumber are used here but not declared in
	/// this class, so they come from the DarwinObject side. DarwinCompare and Validate below fulfil
	/// the two interfaces.
	/// </summary>
	public class PCCObject : DarwinObject, IDarwinComparison, ErrorChecking.IErrorCheck
	{
    #region Constructors

    /// <summary>
    /// Leaves every field at its declared initializer. A new object therefore has material type 0,
    /// CValue 1, IsCUserdefined and isElastic true, and empty strings. Every other number and flag
    /// is zero or false. XmlSerializer needs a public parameterless constructor like this one to
    /// read objects back.
    /// </summary>
    public PCCObject()
    {
      
    }

    /// <summary>
    /// Copies field by field after base(pcc) has run with the same source. Most values are read
    /// through the source's properties. The last four read its private fields directly, which C#
    /// allows within the same class. Strings are shared by reference, which is harmless because
    /// .NET strings are immutable. A field added to the class must also be added here, or copies
    /// keep its default. A null pcc throws NullReferenceException at the first member read, unless
    /// the base constructor throws first.
    /// </summary>
    public PCCObject(PCCObject pcc)
      : base(pcc)
    {
      m_bIsFractured = pcc.isFractured;
      m_bIsRupture = pcc.isRupture;
      m_bIsUserCompressive = pcc.isUserCompressive;
      m_bIsUserSetTemp = pcc.isUserSetTemp;
      m_bIsUserUltStr = pcc.isUserUltStr;
      m_dCementWaterRatio = pcc.cementWaterRatio;
      m_dCompressive = pcc.compressive;
      m_dDay14CompressStrength = pcc.day14CompressStrength;
      m_dDay14Modulus = pcc.day14Modulus;
      m_dDay14Rupture = pcc.day14Rupture;
      m_dDay28CompressStrength = pcc.day28CompressStrength;
      m_dDay28Modulus = pcc.day28Modulus;
      m_dDay28Rupture = pcc.day28Rupture;
      m_dDay7CompressStrength = pcc.day7CompressStrength;
      m_dDay7Modulus = pcc.day7Modulus;
      m_dDay7Rupture = pcc.day7Rupture;
      m_dDay90CompressStrength = pcc.day90CompressStrength;
      m_dDay90Modulus = pcc.day90Modulus;
      m_dDay90Rupture = pcc.day90Rupture;
      m_dExpansion = pcc.expansion;
      m_dFracturedValue = pcc.fracturedValue;
      m_dHeatCapacity = pcc.heatCapacity;
      m_dInterfaceFriction = pcc.interfaceFriction;
      m_dModMin = pcc.modMin;
      m_dModNDT = pcc.modNDT;
      m_dModRupture = pcc.modRupture;
      m_dModulus = pcc.modulus;
      m_dPercentCementContent = pcc.percentCementContent;
      m_dPoisson = pcc.poisson;
      m_dReversableShrinkage = pcc.reversableShrinkage;
      m_dSetTemp = pcc.setTemp;
      m_dThermalCapacity = pcc.thermalCapacity;
      m_dThermalConductivity = pcc.thermalConductivity;
      m_dTimeUltimateStrength = pcc.timeUltimateStrength;
      m_dUltimateStrength = pcc.ultimateStrength;
      m_dUnitWeight = pcc.unitWeight;
      m_dYear20CompressStrength = pcc.year20CompressStrength;
      m_dYear20Modulus = pcc.year20Modulus;
      m_dYear20Rupture = pcc.year20Rupture;
      m_strAggregateType = pcc.aggregateType;
      m_strCementType = pcc.cementType;
      m_strCuringMethod = pcc.curingMethod;
      m_strTypeFracture = pcc.typeFracture;
      m_nAnalysisLevel = pcc.analysisLevel;
      m_nMaterialtype = pcc.materialType;
			m_bIsCuserdefined = pcc.IsCUserdefined;
			m_dCvalue = pcc.CValue;
			m_bIsElastic = pcc.isElastic;
      m_dSplitTensile = pcc.m_dSplitTensile;
      _fracturedSlabCrackSpacing = pcc._fracturedSlabCrackSpacing;
      _fracturedSlabLTE = pcc._fracturedSlabLTE;
      _semirigidLTE = pcc._semirigidLTE;
    }

    #endregion

    #region Accessors
    
		/// <summary>
		/// Browsable(false) keeps this property and CValue out of a PropertyGrid. Both are still
		/// public read/write properties, so XmlSerializer writes them and CompareProperties
		/// compares them.
		/// </summary>
		[ReadOnly(false), Browsable(false)]
		public bool IsCUserdefined
		{
			set
			{
				m_bIsCuserdefined = value;
			}
			get
			{
				return m_bIsCuserdefined;
			}
		}

		/// <summary>
		/// Backed by m_dCvalue, which starts at 1 rather than 0.
		/// </summary>
		[ReadOnly(false), Browsable(false)]
		public double CValue
		{
			set
			{
				m_dCvalue = value;
			}
			get
			{
				return m_dCvalue;
			}
		}

    /// <summary>
    /// XmlIgnore leaves this property out of XmlSerializer output, so an object read back from XML
    /// has material type 0 from the field initializer. It is still copied by the copy constructor
    /// and compared by CompareProperties, but Validate does not check it.
    /// </summary>
    [ReadOnly(false)]
    [XmlIgnore]
    public int materialType
    {
      get { return m_nMaterialtype; }
      set { m_nMaterialtype = value; }
    }

    /// <summary>
    /// Declared short, so it holds only -32768 to 32767, and an int value needs an explicit cast to
    /// be assigned. Validate passes it to the checker as the last item.
    /// </summary>
    [ReadOnly(false)]
    public short analysisLevel
    {
      get { return m_nAnalysisLevel; }
      set { m_nAnalysisLevel = value; }
    }

    /// <summary>
    /// Like every setter in this class, this one stores the value without checking its range.
    /// Limits apply only when Validate runs the value through ErrorCheckValue.
    /// </summary>
    [ReadOnly(false)]
    public double unitWeight
    {
      get { return m_dUnitWeight; }
      set { m_dUnitWeight = value; }
    }

    [ReadOnly(false)]
    public double poisson
    {
      get { return m_dPoisson; }
      set { m_dPoisson = value; }
    }

    [ReadOnly(false)]
    public double interfaceFriction
    {
      get { return m_dInterfaceFriction; }
      set { m_dInterfaceFriction = value; }
    }

    [ReadOnly(false)]
    public double expansion
    {
      get { return m_dExpansion; }
      set { m_dExpansion = value; }
    }

    [ReadOnly(false)]
    public double heatCapacity
    {
      get { return m_dHeatCapacity; }
      set { m_dHeatCapacity = value; }
    }

    [ReadOnly(false)]
    public double thermalCapacity
    {
      get { return m_dThermalCapacity; }
      set { m_dThermalCapacity = value; }
    }

    [ReadOnly(false)]
    public double modulus
    {
      get { return m_dModulus; }
      set { m_dModulus = value; }
    }

    [ReadOnly(false)]
    public double modMin
    {
      get { return m_dModMin; }
      set { m_dModMin = value; }
    }

    /// <summary>
    /// modNDT is copied and compared like the others, but Validate has no entry for it.
    /// </summary>
    [ReadOnly(false)]
    public double modNDT
    {
      get { return m_dModNDT; }
      set { m_dModNDT = value; }
    }

    [ReadOnly(false)]
    public double modRupture
    {
      get { return m_dModRupture; }
      set { m_dModRupture = value; }
    }

    [ReadOnly(false)]
    public double percentCementContent
    {
      get { return m_dPercentCementContent; }
      set { m_dPercentCementContent = value; }
    }

    [ReadOnly(false)]
    public double cementWaterRatio
    {
      get { return m_dCementWaterRatio; }
      set { m_dCementWaterRatio = value; }
    }

    [ReadOnly(false)]
    public double setTemp
    {
      get { return m_dSetTemp; }
      set { m_dSetTemp = value; }
    }

    [ReadOnly(false)]
    public double ultimateStrength
    {
      get { return m_dUltimateStrength; }
      set { m_dUltimateStrength = value; }
    }

    [ReadOnly(false)]
    public double reversableShrinkage
    {
      get { return m_dReversableShrinkage; }
      set { m_dReversableShrinkage = value; }
    }

    [ReadOnly(false)]
    public double timeUltimateStrength
    {
      get { return m_dTimeUltimateStrength; }
      set { m_dTimeUltimateStrength = value; }
    }

    /// <summary>
    /// The day7 to year20 modulus, rupture and compressive-strength properties form three series of
    /// five ages each. All fifteen are copied, compared and passed to Validate under their property
    /// names.
    /// </summary>
    [ReadOnly(false)]
    public double day7Modulus
    {
      get { return m_dDay7Modulus; }
      set { m_dDay7Modulus = value; }
    }

    [ReadOnly(false)]
    public double day14Modulus
    {
      get { return m_dDay14Modulus; }
      set { m_dDay14Modulus = value; }
    }

    [ReadOnly(false)]
    public double day28Modulus
    {
      get { return m_dDay28Modulus; }
      set { m_dDay28Modulus = value; }
    }

    [ReadOnly(false)]
    public double day90Modulus
    {
      get { return m_dDay90Modulus; }
      set { m_dDay90Modulus = value; }
    }

    [ReadOnly(false)]
    public double year20Modulus
    {
      get { return m_dYear20Modulus; }
      set { m_dYear20Modulus = value; }
    }

    [ReadOnly(false)]
    public double day7Rupture
    {
      get { return m_dDay7Rupture; }
      set { m_dDay7Rupture = value; }
    }

    [ReadOnly(false)]
    public double day14Rupture
    {
      get { return m_dDay14Rupture; }
      set { m_dDay14Rupture = value; }
    }

    [ReadOnly(false)]
    public double day28Rupture
    {
      get { return m_dDay28Rupture; }
      set { m_dDay28Rupture = value; }
    }

    [ReadOnly(false)]
    public double day90Rupture
    {
      get { return m_dDay90Rupture; }
      set { m_dDay90Rupture = value; }
    }

    [ReadOnly(false)]
    public double year20Rupture
    {
      get { return m_dYear20Rupture; }
      set { m_dYear20Rupture = value; }
    }

    [ReadOnly(false)]
    public double day7CompressStrength
    {
      get { return m_dDay7CompressStrength; }
      set { m_dDay7CompressStrength = value; }
    }

    [ReadOnly(false)]
    public double day14CompressStrength
    {
      get { return m_dDay14CompressStrength; }
      set { m_dDay14CompressStrength = value; }
    }

    [ReadOnly(false)]
    public double day28CompressStrength
    {
      get { return m_dDay28CompressStrength; }
      set { m_dDay28CompressStrength = value; }
    }

    [ReadOnly(false)]
    public double day90CompressStrength
    {
      get { return m_dDay90CompressStrength; }
      set { m_dDay90CompressStrength = value; }
    }

    [ReadOnly(false)]
    public double year20CompressStrength
    {
      get { return m_dYear20CompressStrength; }
      set { m_dYear20CompressStrength = value; }
    }

    [ReadOnly(false)]
    public double fracturedValue
    {
      get { return m_dFracturedValue; }
      set { m_dFracturedValue = value; }
    }

    [ReadOnly(false)]
    public double thermalConductivity
    {
      get { return m_dThermalConductivity; }
      set { m_dThermalConductivity = value; }
    }

    /// <summary>
    /// The four string properties start as empty strings, so CompareProperties reports a null for
    /// one only when it has been set to null explicitly. Validate does not check any of them.
    /// </summary>
    [ReadOnly(false)]
    public string cementType
    {
      get { return m_strCementType; }
      set { m_strCementType = value; }
    }

    [ReadOnly(false)]
    public string aggregateType
    {
      get { return m_strAggregateType; }
      set { m_strAggregateType = value; }
    }

    [ReadOnly(false)]
    public string curingMethod
    {
      get { return m_strCuringMethod; }
      set { m_strCuringMethod = value; }
    }

    [ReadOnly(false)]
    public string typeFracture
    {
      get { return m_strTypeFracture; }
      set { m_strTypeFracture = value; }
    }

    /// <summary>
    /// The five flags isUserSetTemp, isUserUltStr, isFractured, isRupture and isUserCompressive are
    /// each passed to Validate; isElastic is not.
    /// </summary>
    [ReadOnly(false)]
    public bool isUserSetTemp
    {
      get { return m_bIsUserSetTemp; }
      set { m_bIsUserSetTemp = value; }
    }

    [ReadOnly(false)]
    public bool isUserUltStr
    {
      get { return m_bIsUserUltStr; }
      set { m_bIsUserUltStr = value; }
    }

    [ReadOnly(false)]
    public bool isFractured
    {
      get { return m_bIsFractured; }
      set { m_bIsFractured = value; }
    }

    [ReadOnly(false)]
    public bool isRupture
    {
      get { return m_bIsRupture; }
      set { m_bIsRupture = value; }
    }

    [ReadOnly(false)]
    public bool isUserCompressive
    {
      get { return m_bIsUserCompressive; }
      set { m_bIsUserCompressive = value; }
    }

    [ReadOnly(false)]
    public double compressive
    {
      get { return m_dCompressive; }
      set { m_dCompressive = value; }
    }

    /// <summary>
    /// Starts true, unlike most flags, which start false.
    /// </summary>
    [ReadOnly(false)]
    public bool isElastic
    {
      get { return m_bIsElastic; }
      set { m_bIsElastic = value; }
    }

    /// <summary>
    /// This property and the three below are copied and compared, but Validate has no entry for
    /// them. The copy constructor reads their backing fields directly rather than through these
    /// properties.
    /// </summary>
    [ReadOnly(false)]
    public double splitTensile
    {
      get { return m_dSplitTensile; }
      set { m_dSplitTensile = value; }
    }

    [ReadOnly(false)]
    public double fracturedSlabCrackSpacing
    {
      get { return _fracturedSlabCrackSpacing; }
      set { _fracturedSlabCrackSpacing = value; }
    }

    [ReadOnly(false)]
    public double fracturedSlabLTE
    {
      get { return _fracturedSlabLTE; }
      set { _fracturedSlabLTE = value; }
    }

    [ReadOnly(false)]
    public double semirigidLTE
    {
      get { return _semirigidLTE; }
      set { _semirigidLTE = value; }
    }
    #endregion

    #region IDarwinComparison Members

    /// <summary>
    /// Returns an empty list when the two objects match. The argument must be a PCCObject: any
    /// other type makes the cast throw InvalidCastException. A null argument makes the first member
    /// access on comp throw NullReferenceException, after this object's lists have already been
    /// filled in. Results always come in the same order: propertyLocked entries, then stochastic
    /// entries, then the property-by-property pass.
    /// </summary>
    public List<DarwinComparisonResult> DarwinCompare(object obj)
    {
      // Both lists are created empty when missing, on this side and, after the cast, on the other,
      // so neither side is null when compared. Note that this changes the objects being compared,
      // not only the result.
      if (propertyLocked == null)
        propertyLocked = new List<PropertyLocked>();

      if (stochastic == null)
        stochastic = new List<Stochastic>();

      List<DarwinComparisonResult> result = new List<DarwinComparisonResult>();
      var comp = (PCCObject)obj;
      if (comp.propertyLocked == null)
        comp.propertyLocked = new List<PropertyLocked>();

      if (comp.stochastic == null)
        comp.stochastic = new List<Stochastic>();

      // Lists of equal length are compared by index, so each entry is matched with the one at the
      // same position on the other side. The same entries in a different order are paired with
      // different partners. For example, 2 locked entries here and 3 on the other side give one
      // ListLengthMismatch result and no entry-level compares at all.
      if (this.propertyLocked != null)
      {
        if (comp.propertyLocked.Count == this.propertyLocked.Count)
        {
          for (int i = 0; i < comp.propertyLocked.Count; i++)
          {
            result.AddRange(propertyLocked[i].DarwinCompare(comp.propertyLocked[i]));
          }
        }
		else
		{
		  result.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch,
			  this.propertyLocked, comp.propertyLocked, new DataObjectDisplayRelator(this.GetType(), null, "propertyLocked", "propertyLocked")));
		}
      }

      // Follows the same rule as propertyLocked: equal counts compare pairwise through each
      // Stochastic entry's own DarwinCompare, and unequal counts add a single ListLengthMismatch
      // result carrying both lists.
      if (this.stochastic != null && comp.stochastic != null)
      {
        if (comp.stochastic.Count == this.stochastic.Count)
          for (int i = 0; i < comp.stochastic.Count; i++)
            result.AddRange(this.stochastic[i].DarwinCompare(comp.stochastic[i]));
        else
        {
			    result.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ListLengthMismatch,
				    this.stochastic, comp.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
        }
      }
      else if (this.stochastic != null || comp.stochastic != null)
      {
			  result.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage,
				  this.stochastic, comp.stochastic, new DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
      }
      //layer property
      result.AddRange(this.CompareProperties(comp));
      return result;
    }

    /// <summary>
    /// Walks every public property of this object's runtime type, inherited ones included, and
    /// compares the two values by their ToString text. If both values are null, the property is
    /// skipped. If only one is null, an ObjectIsNullMessage result carries both values. If the
    /// texts differ, a NotEqualMessage result carries both values. For example, poisson 0.15
    /// against 0.2 adds one NotEqualMessage entry with 0.15 and 0.2, while matching values add
    /// nothing.
    /// </summary>
    private List<DarwinComparisonResult> CompareProperties(PCCObject comparisonObject)
    {
      List<DarwinComparisonResult> result = new List<DarwinComparisonResult>();

		Type oType = this.GetType();
		Type cType = comparisonObject.GetType();

		// Exact runtime types must match, because both types come from GetType. An instance of a
		// derived class compared against a plain PCCObject fails this test and throws below.
		if (oType == cType)
		{
			System.Reflection.PropertyInfo[] pInfo = oType.GetProperties();
			foreach (System.Reflection.PropertyInfo p in pInfo)
			{
				// Both values are read fresh from reflection at each use, on both objects, for the
				// same property name.
				if (oType.GetProperty(p.Name).GetValue(this, null) == null && cType.GetProperty(p.Name).GetValue(comparisonObject, null) == null) continue;

				if (oType.GetProperty(p.Name).GetValue(this, null) == null ||
					cType.GetProperty(p.Name).GetValue(comparisonObject, null) == null)
				{
					result.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage,
						oType.GetProperty(p.Name).GetValue(this, null), cType.GetProperty(p.Name).GetValue(comparisonObject, null),
						MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), p.Name)));
				}
				else if (oType.GetProperty(p.Name).GetValue(this, null).ToString() != cType.GetProperty(p.Name).GetValue(comparisonObject, null).ToString())
					{
					// Equality here means equal text. Two flags are equal when both print True,
					// and two numbers are equal when their ToString output is the same string.
					result.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage,
                            oType.GetProperty(p.Name).GetValue(this, null), cType.GetProperty(p.Name).GetValue(comparisonObject, null),
						MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), p.Name)));
				}
			}
      
		}
		else
		{
			// Reached only when the two runtime types differ, because DarwinCompare's cast already
			// ensures the argument is at least a PCCObject.
			throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
		}

      return result; 
    }
    #endregion

    #region IErrorCheck Members

    /// <summary>
    /// Each CheckValue call receives ob, the group key PCCPropertyGridObject, a name and the
    /// current field value, and returns either an ErrorObject or null. Only non-null results are
    /// kept, in call order, so an object with no problems yields an empty list. The names are
    /// passed exactly as written and differ from some property names, for example poissonsRatio for
    /// poisson. Any field without a call here is never checked.
    /// </summary>
    public List<ErrorChecking.ErrorObject> Validate(object ob)
    {
		List<ErrorChecking.ErrorObject> errors = new List<ErrorChecking.ErrorObject>();
		// checkingErrorList stays null and is passed unchanged to every call. No list of earlier
		// errors is built up between checks.
		List<ErrorChecking.ErrorObject> checkingErrorList = null;
		ErrorChecking.ErrorObject error;

		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "isFractured", m_bIsFractured, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "isRupture", m_bIsRupture, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "isUserCompressive", m_bIsUserCompressive, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "isUserSetTemp", m_bIsUserSetTemp, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "isUserUltStr", m_bIsUserUltStr, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "cementWaterRatio", m_dCementWaterRatio, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "compressive", m_dCompressive, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day14CompressStrength", m_dDay14CompressStrength, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day14Modulus", m_dDay14Modulus, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day14Rupture", m_dDay14Rupture, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day28CompressStrength", m_dDay28CompressStrength, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day28Modulus", m_dDay28Modulus, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day28Rupture", m_dDay28Rupture, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day7CompressStrength", m_dDay7CompressStrength, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day7Modulus", m_dDay7Modulus, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day7Rupture", m_dDay7Rupture, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day90CompressStrength", m_dDay90CompressStrength, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day90Modulus", m_dDay90Modulus, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "day90Rupture", m_dDay90Rupture, checkingErrorList);
        if (error != null) errors.Add(error);
		    // This check uses the name coefficientThermalExpansion, while the value comes from
		    // m_dExpansion, the field behind the expansion property.
		    error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "coefficientThermalExpansion", m_dExpansion, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "fracturedValue", m_dFracturedValue, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "heatCapacity", m_dHeatCapacity, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "interfaceFriction", m_dInterfaceFriction, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "modMin", m_dModMin, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "modRupture", m_dModRupture, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "modulus", m_dModulus, checkingErrorList);
        if (error != null) errors.Add(error);
		// This check uses the name cementContent, while the value is m_dPercentCementContent,
		// behind percentCementContent.
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "cementContent", m_dPercentCementContent, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "poissonsRatio", m_dPoisson, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "reversableShrinkage", m_dReversableShrinkage, checkingErrorList);
        if (error != null) errors.Add(error);
		// This check uses the name setTemperature for m_dSetTemp, the field behind setTemp.
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "setTemperature", m_dSetTemp, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "thermalCapacity", m_dThermalCapacity, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "thermalConductivity", m_dThermalConductivity, checkingErrorList);
        if (error != null) errors.Add(error);
		// This check uses the name timeToDevelop, while the value is m_dTimeUltimateStrength,
		// behind timeUltimateStrength.
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "timeToDevelop", m_dTimeUltimateStrength, checkingErrorList);
        if (error != null) errors.Add(error);
		    error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "ultimateStrength", m_dUltimateStrength, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "unitWeight", m_dUnitWeight, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "year20CompressStrength", m_dYear20CompressStrength, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "year20Modulus", m_dYear20Modulus, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "year20Rupture", m_dYear20Rupture, checkingErrorList);
        if (error != null) errors.Add(error);
		error = ErrorChecking.ErrorCheckValue.CheckValue(ob, "PCCPropertyGridObject", "analysisLevel", m_nAnalysisLevel, checkingErrorList);
        if (error != null) errors.Add(error);

        return errors;
    }

    #endregion

    #region ToString method

    /// <summary>
    /// Joins the inherited displayName and revisionNumber. For example, a display name of Mix A
    /// with revision 3 gives "Mix A Revision:3", with no space after the colon. A null displayName
    /// concatenates as empty text, giving " Revision:3".
    /// </summary>
    public override string ToString()
    {
        return displayName + " Revision:" + revisionNumber;
    }

    #endregion

    #region Private and protected members

		//This variable is to show the type of material ie HMA,, PCC, Base , etc
    private int m_nMaterialtype = 0;
    /// <summary>
    /// Starts true, so a new object counts as user-defined until this is set otherwise.
    /// </summary>
    private bool m_bIsCuserdefined = true;
    private double m_dModNDT = 0;
    /// <summary>
    /// Starts at 1, while the neighbouring numeric fields start at 0.
    /// </summary>
    private double m_dCvalue = 1;

    /// <summary>
    /// Fields with no initializer start at the runtime default: 0 for numbers and false for flags.
    /// The parameterless constructor leaves them that way.
    /// </summary>
    private short m_nAnalysisLevel;
    private double m_dUnitWeight;
    private double m_dPoisson;
    private double m_dInterfaceFriction;
    private double m_dExpansion;
    /// <summary>
		/// Heat Capacity of PCC
		/// </summary>
    private double m_dHeatCapacity;
    /// <summary>
		/// Thermal Capacity of PCC
		/// </summary>
    private double m_dThermalCapacity;
    /// <summary>
		/// Modulus of Elasticity of PCC
		/// </summary>
    private double m_dModulus;
    /// <summary>
    /// The modMin and modRupture fields are validated under their own names, unlike m_dModNDT
    /// above, which has no check.
    /// </summary>
    private double m_dModMin;
    private double m_dModRupture;
    /// <summary>
		/// Cement Content percentage PCC
		/// </summary>
    private double m_dPercentCementContent;
    /// <summary>
    /// This field is validated as cementWaterRatio. Like the other doubles here, it takes any
    /// value, including negatives and NaN, until the checker sees it.
    /// </summary>
    private double m_dCementWaterRatio;
    private double m_dSetTemp;
    private double m_dUltimateStrength;
    private double m_dReversableShrinkage;
    private double m_dTimeUltimateStrength;
    private double m_dDay7Modulus;
    private double m_dDay14Modulus;
    private double m_dDay28Modulus;
    private double m_dDay90Modulus;
    private double m_dYear20Modulus;
    private double m_dDay7Rupture;
    private double m_dDay14Rupture;
    private double m_dDay28Rupture;
    private double m_dDay90Rupture;
    private double m_dYear20Rupture;
    private double m_dDay7CompressStrength;
    private double m_dDay14CompressStrength;
    private double m_dDay28CompressStrength;
    private double m_dDay90CompressStrength;
    private double m_dYear20CompressStrength;
    private double m_dFracturedValue;
    private double m_dThermalConductivity;
    private double m_dCompressive;
    /// <summary>
    /// m_dSplitTensile and the three fields after it are read directly by the copy constructor on
    /// the source object, so a rename must be made there as well.
    /// </summary>
    private double m_dSplitTensile;
    private double _fracturedSlabCrackSpacing;
    private double _fracturedSlabLTE;
    private double _semirigidLTE;

    /// <summary>
    /// Strings start empty rather than null, so a new object never reports a null-string difference
    /// in CompareProperties.
    /// </summary>
    private string m_strCementType = "";
    private string m_strAggregateType = "";
    private string m_strCuringMethod = "";
    private string m_strTypeFracture = "";
    private bool m_bIsUserSetTemp;
    private bool m_bIsUserUltStr;
    private bool m_bIsFractured;
    private bool m_bIsUserCompressive;
    private bool m_bIsRupture;
		/// <summary>
		/// Starts true. Only this flag and m_bIsCuserdefined start true, and the copy constructor
		/// carries it over via isElastic.
		/// </summary>
		private bool m_bIsElastic = true;

    #endregion
	}
}
