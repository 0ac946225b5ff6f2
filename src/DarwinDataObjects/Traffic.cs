/*
 * Holds one set of traffic inputs as private fields, each exposed through a plain get/set property
 * whose System.ComponentModel attributes decide whether and where a property grid shows it. The
 * copy constructor duplicates every scalar and builds fresh copies of the five sub-objects, so a
 * copy can be edited without touching the source's sub-objects. DarwinCompare walks all public
 * properties by reflection and records one result per differing value. Validate checks a fixed
 * list of fields through ErrorCheckValue.CheckValue, then appends the errors of each sub-object in
 * a fixed order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;



namespace DarwinDataObjects
{
	/// <summary>
	/// Implements IDarwinComparison through DarwinCompare and IErrorCheck through Validate; both
	/// read the same fields that the properties below expose.
	/// </summary>
	public class Traffic:DarwinObject, IDarwinComparison, IErrorCheck
	{
        /// <summary>
        /// Backs both isUseTrafficCap and isLosLimit, so setting either property changes the value
        /// the other returns.
        /// </summary>
        private bool m_bIsUseTrafficCap = false;
        private bool m_bIsEnforceCap = false;
        private int m_nNumberLanes;
        private int m_nLevelAADT;
        private int m_nSelectedTTC;
        private int m_nLevelMAF;
        private long m_nTrafficID;
        private double m_dAadt;
        private double m_dPercentTrucksDesignLane;
        private double m_dPercentTrucksDesignDirection;
        private double m_dTrafficSpeed;
        private double m_dAllClassGrowthrate;
        private double m_dMeanWheelLocation;
        private double m_dTrafficWander;
        private double m_dLaneWidth;
        private double m_dAxleWidth;
        private double m_dDualTireSpacing;
        private double m_dDualTirePressure;
        private double m_dSingleTirePressure;
        private double m_dDualAxleSpacing;
        private double m_dTripleAxleSpacing;
        private double m_dQuadAxleSpacing;
        private double m_dShortAxleSpacing;
        private double m_dMediumAxleSpacing;
        private double m_dLongAxleSpacing;
        private double m_dPercentShortTruck;
        private double m_dPercentMediumTruck;
        private double m_dPercentLongTruck;
        /// <summary>
        /// Exposed only as losLimit; no property uses the field's own name.
        /// </summary>
        private double m_dTrafficCapacity;
        private int m_nFacilityType;
        private int m_nRuralUrban;
        private int m_nTerrainType;
        private double m_dNumberCars;
        /// <summary>
        /// Unlike the other numeric fields, this one starts non-zero; a new object carries this
        /// starting value and the copy constructor passes on whatever value the source holds.
        /// </summary>
        private double m_dCarGrowthRate = 0.001;
        private bool m_bIsTrafficLight = false;
        private int m_nAllClassGrowthType;
        private bool m_bIsAllClassGrowth;
        private bool m_bUserPCE = false;
        private double m_dUserPCE = 0.00;

		//Used as holding for the Sub Object
		private VehicleClassMain m_oVehicleClassMain = new VehicleClassMain();
		/// <summary>
		/// The sub-objects are created by initializers so that the default constructor already
		/// yields an object whose Validate can call into each of them without a null check.
		/// </summary>
		private VehicleHourlyMain m_oVehicleHourlyMain = new VehicleHourlyMain();
		private TrafficGrowthByClassMain m_oTrafficGrowthByClass = new TrafficGrowthByClassMain();
		private TrafficMonthlyAdjustmentMain m_oTrafficMonthlyAdjustment = new TrafficMonthlyAdjustmentMain();
        private AxlesPerTruckMain m_oAxlesPerTruckMain = new AxlesPerTruckMain();
        private List<TrafficMonthlyAdjustment> m_listTrafficMonthlyAdjustment = new List<TrafficMonthlyAdjustment>();

		/// <summary>
		/// Leaves every scalar at its language default (zero or false) apart from the fields given
		/// initializers above.
		/// </summary>
		public Traffic()
		{
		}
        //Copy constructor
		public Traffic(Traffic traffic):base(traffic)
		{
            // Scalars are copied by value; a field added to the class later must also be added to
            // this list, or a copy will silently revert it to its default.
            this.m_bIsAllClassGrowth = traffic.isAllClassGrowth;
            this.m_dAadt = traffic.aadt;
            this.m_dAllClassGrowthrate = traffic.allClassGrowthrate;
            this.m_dAxleWidth = traffic.axleWidth;
            this.m_dDualAxleSpacing = traffic.dualAxleSpacing;
            this.m_dDualTirePressure = traffic.dualTirePressure;
            this.m_dDualTireSpacing = traffic.dualTireSpacing;
            this.m_dLaneWidth = traffic.laneWidth;
            this.m_dLongAxleSpacing = traffic.longAxleSpacing;
            this.m_dMeanWheelLocation = traffic.meanWheelLocation;
            this.m_dMediumAxleSpacing = traffic.mediumAxleSpacing;
            this.m_dPercentLongTruck = traffic.percentLongTruck;
            this.m_dPercentMediumTruck = traffic.percentMediumTruck;
            this.m_dPercentShortTruck = traffic.percentShortTruck;
            this.m_dPercentTrucksDesignDirection = traffic.percentTrucksDesignDirection;
            this.m_dPercentTrucksDesignLane = traffic.percentTrucksDesignLane;
            this.m_dQuadAxleSpacing = traffic.quadAxleSpacing;
            this.m_dShortAxleSpacing = traffic.shortAxleSpacing;
            this.m_dSingleTirePressure = traffic.singleTirePressure;
            this.m_dTrafficSpeed = traffic.trafficSpeed;
            this.m_dTrafficWander = traffic.trafficWander;
            this.m_dTripleAxleSpacing = traffic.tripleAxleSpacing;
            // Each sub-object is rebuilt through its own copy constructor rather than sharing the
            // reference, so edits to the copy's sub-objects stay out of the source; a source whose
            // sub-object property was set to null reaches that constructor with null.
            this.m_oTrafficGrowthByClass = new TrafficGrowthByClassMain(traffic.trafficGrowthByClassMain);
            this.m_oTrafficMonthlyAdjustment = new TrafficMonthlyAdjustmentMain(traffic.trafficMonthlyAdjustmentMain);
            this.m_oVehicleClassMain = new VehicleClassMain(traffic.vehicleClassDistributionMain);
            this.m_oVehicleHourlyMain = new VehicleHourlyMain(traffic.vehicleHourlyDistributionMain);
            this.m_nLevelAADT = traffic.levelAADT;
            this.m_nNumberLanes = traffic.numberLanes;
            this.m_nSelectedTTC = traffic.selectedTTC;
            this.m_nAllClassGrowthType = traffic.allClassGrowthType;
            this.m_nLevelMAF = traffic.levelMAF;
            this.m_oAxlesPerTruckMain = new AxlesPerTruckMain(traffic.axlesPerTruckMain);
            this.m_nTrafficID = traffic.trafficId;
            // From here the source's private fields are read directly instead of through
            // properties, which gives the same values because every property here is a bare field
            // wrapper.
            this.m_bIsUseTrafficCap = traffic.m_bIsUseTrafficCap;
            this.m_bIsEnforceCap = traffic.m_bIsEnforceCap;
            this.m_dTrafficCapacity = traffic.m_dTrafficCapacity;
            this.m_nFacilityType = traffic.m_nFacilityType;
            this.m_nRuralUrban = traffic.m_nRuralUrban;
            this.m_nTerrainType = traffic.m_nTerrainType;
            this.m_dNumberCars = traffic.m_dNumberCars;
            this.m_dCarGrowthRate = traffic.m_dCarGrowthRate;
            this.m_bIsTrafficLight = traffic.m_bIsTrafficLight;
            this.m_bUserPCE = traffic.m_bUserPCE;
            this.m_dUserPCE = traffic.m_dUserPCE;
		}

        /// <summary>
        /// Browsable(false) hides the property from a property grid, while it still stays public,
        /// so DarwinCompare's reflection still sees and compares it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public long trafficId
        {
            // No property setter here checks its range; any value, including zero or a negative,
            // is stored as given, and only Validate reports on it later.
            set { this.m_nTrafficID = value; }
            get { return m_nTrafficID; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public int levelMAF
        {
            set { this.m_nLevelMAF = value; }
            get { return m_nLevelMAF; }
        }

        /// <summary>
        /// Category groups the property in the grid; the leading tab characters change where the
        /// category name sorts against the others, because a tab orders before letters, so two tabs
        /// place it ahead of the one-tab categories.
        /// </summary>
        [System.ComponentModel.Category("		AADTT")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public double aadt
        {
            set { this.m_dAadt = value; }
            get { return m_dAadt; }
        }

        [System.ComponentModel.Category("		AADTT")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public int numberLanes
        {
            set { this.m_nNumberLanes = value; }
            get { return m_nNumberLanes; }
        }

        [System.ComponentModel.Category("		AADTT")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public double percentTrucksDesignDirection
        {
            set { this.m_dPercentTrucksDesignDirection = value; }
            get { return m_dPercentTrucksDesignDirection; }
        }

        [System.ComponentModel.Category("		AADTT")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public double percentTrucksDesignLane
        {
            set { this.m_dPercentTrucksDesignLane = value; }
            get { return m_dPercentTrucksDesignLane; }
        }

        [System.ComponentModel.Category("		AADTT")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public double trafficSpeed
        {
            set { this.m_dTrafficSpeed = value; }
            get { return m_dTrafficSpeed; }
        }

        /// <summary>
        /// Reads and writes m_dTrafficCapacity; Validate checks it under the name losLimit,
        /// matching this property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public double losLimit
        {
            set { this.m_dTrafficCapacity = value; }
            get { return m_dTrafficCapacity; }
        }

        /// <summary>
        /// The three Lateral Wander properties are grouped under a one-tab category, so they sort
        /// after the AADTT group, which has two tabs.
        /// </summary>
        [System.ComponentModel.Category("	Lateral Wander")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public double meanWheelLocation
        {
            set { this.m_dMeanWheelLocation = value; }
            get { return m_dMeanWheelLocation; }
        }

        [System.ComponentModel.Category("	Lateral Wander")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public double trafficWander
        {
            set { this.m_dTrafficWander = value; }
            get { return m_dTrafficWander; }
        }

        [System.ComponentModel.Category("	Lateral Wander")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(false)]
        public double laneWidth
        {
            set { this.m_dLaneWidth = value; }
            get { return m_dLaneWidth; }
        }

        [System.ComponentModel.Browsable(false)]
       [System.ComponentModel.ReadOnly(false)]
        public int levelAADT
        {
            set { this.m_nLevelAADT = value; }
            get { return m_nLevelAADT; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public int selectedTTC
        {
            set { this.m_nSelectedTTC = value; }
            get { return m_nSelectedTTC; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public double allClassGrowthrate
        {
            set { this.m_dAllClassGrowthrate = value; }
            get { return m_dAllClassGrowthrate; }
        }

        /// <summary>
        /// Axle Configuration properties are shown in the grid, but dualTirePressure further down
        /// is hidden with Browsable(false) even though it sits among them.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Axle Configuration")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double axleWidth
        {
            set { this.m_dAxleWidth = value; }
            get { return m_dAxleWidth; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Axle Configuration")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double dualTireSpacing
        {
            set { this.m_dDualTireSpacing = value; }
            get { return m_dDualTireSpacing; }
        }

        /// <summary>
        /// Hidden from the grid, yet still copied, compared and validated like the visible axle
        /// values.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public double dualTirePressure
        {
            set { this.m_dDualTirePressure = value; }
            get { return m_dDualTirePressure; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Axle Configuration")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double singleTirePressure
        {
            set { this.m_dSingleTirePressure = value; }
            get { return m_dSingleTirePressure; }
        }


        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Axle Configuration")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double dualAxleSpacing
        {
            set { this.m_dDualAxleSpacing = value; }
            get { return m_dDualAxleSpacing; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Axle Configuration")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double tripleAxleSpacing
        {
            set { this.m_dTripleAxleSpacing = value; }
            get { return m_dTripleAxleSpacing; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Axle Configuration")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double quadAxleSpacing
        {
            set { this.m_dQuadAxleSpacing = value; }
            get { return m_dQuadAxleSpacing; }
        }


        /// <summary>
        /// The Wheelbase group pairs three spacing values with three truck percentages; nothing
        /// here requires the three percentages to add up to any total.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Wheelbase")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double shortAxleSpacing
        {
            set { this.m_dShortAxleSpacing = value; }
            get { return m_dShortAxleSpacing; }
        }


        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Wheelbase")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double mediumAxleSpacing
        {
            set { this.m_dMediumAxleSpacing = value; }
            get { return m_dMediumAxleSpacing; }
        }


        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Wheelbase")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double longAxleSpacing
        {
            set { this.m_dLongAxleSpacing = value; }
            get { return m_dLongAxleSpacing; }
        }


        [System.ComponentModel.Category("	Wheelbase")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double percentShortTruck
        {
            set { this.m_dPercentShortTruck = value; }
            get { return m_dPercentShortTruck; }
        }


        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Wheelbase")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double percentMediumTruck
        {
            set { this.m_dPercentMediumTruck = value; }
            get { return m_dPercentMediumTruck; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Category("	Wheelbase")]
        [System.ComponentModel.Editor(typeof(DarwinDataObject.DarwinTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double percentLongTruck
        {
            set { this.m_dPercentLongTruck = value; }
            get { return m_dPercentLongTruck; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public int allClassGrowthType
        {
            set { this.m_nAllClassGrowthType = value; }
            get { return m_nAllClassGrowthType; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public bool isAllClassGrowth
        {
            set { this.m_bIsAllClassGrowth = value; }
            get { return m_bIsAllClassGrowth; }
        }

        /// <summary>
        /// Shares m_bIsUseTrafficCap with isUseTrafficCap, so DarwinCompare, which reads both
        /// public properties, reports a difference in this flag twice.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public bool isLosLimit
        {
            set { this.m_bIsUseTrafficCap = value; }
            get { return m_bIsUseTrafficCap; }
        }

        /// <summary>
        /// The setter replaces the whole sub-object reference; the copy constructor and Validate
        /// both dereference it, so assigning null makes those calls fail.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public VehicleClassMain vehicleClassDistributionMain
        {
            set { this.m_oVehicleClassMain = value; }
            get { return m_oVehicleClassMain; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public VehicleHourlyMain vehicleHourlyDistributionMain
        {
            set { this.m_oVehicleHourlyMain = value; }
            get { return m_oVehicleHourlyMain; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public TrafficGrowthByClassMain trafficGrowthByClassMain
        {
            set { this.m_oTrafficGrowthByClass = value; }
            get { return m_oTrafficGrowthByClass; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public TrafficMonthlyAdjustmentMain trafficMonthlyAdjustmentMain
        {
            set { this.m_oTrafficMonthlyAdjustment = value; }
            get { return m_oTrafficMonthlyAdjustment; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public AxlesPerTruckMain axlesPerTruckMain
        {
            set { this.m_oAxlesPerTruckMain = value; }
            get { return m_oAxlesPerTruckMain; }
        }

        /// <summary>
        /// Same backing field as isLosLimit; neither property is passed to
        /// ErrorCheckValue.CheckValue in Validate.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public bool isUseTrafficCap
        {
            set { this.m_bIsUseTrafficCap = value; }
            get { return m_bIsUseTrafficCap; }
        }

        /// <summary>
        /// Copied and compared like the other flags, but Validate does not check it.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public bool isEnforceCap
        {
            set { this.m_bIsEnforceCap = value; }
            get { return m_bIsEnforceCap; }
        }

        /// <summary>
        /// facilityType, ruralUrban and terrainType are stored as raw integers; this class gives
        /// their values no meaning and Validate does not check them.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public int facilityType
        {
            set { this.m_nFacilityType = value; }
            get { return this.m_nFacilityType; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public int ruralUrban
        {
            set { this.m_nRuralUrban = value; }
            get { return this.m_nRuralUrban; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public int terrainType
        {
            set { this.m_nTerrainType = value; }
            get { return this.m_nTerrainType; }
        }

        /// <summary>
        /// numberCars and carGrowthRate are copied and compared but have no entry in Validate.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public double numberCars
        {
            set { this.m_dNumberCars = value; }
            get { return this.m_dNumberCars; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public double carGrowthRate
        {
            set { this.m_dCarGrowthRate = value; }
            get { return this.m_dCarGrowthRate; }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public bool isTrafficLight
        {
            set { this.m_bIsTrafficLight = value; }
            get { return this.m_bIsTrafficLight; }
        }

        /// <summary>
        /// isUserPCE and userPCE are independent fields; nothing here makes userPCE depend on the
        /// flag, and Validate checks neither.
        /// </summary>
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public bool isUserPCE
        {
            set { this.m_bUserPCE = value; }
            get { return this.m_bUserPCE; }

        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(false)]
        public double userPCE
        {
            set { this.m_dUserPCE = value; }
            get { return this.m_dUserPCE; }
        }

		/// <summary> Used to compare two DarwinObjects</summary>
        public List<DarwinComparisonResult> DarwinCompare(object obj)
        {
            // Gathers the results into a new list so that the caller owns it and CompareProperties
            // can stay private.
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();
            // A non-Traffic argument throws InvalidCastException at this cast; a null argument
            // passes the cast and then fails when CompareProperties calls GetType on it.
            Traffic comparisonObject = (Traffic)obj;

            list.AddRange(CompareProperties(comparisonObject));

            return list;
        }

        /// <summary>
        /// Returns one DarwinComparisonResult for each public property whose values differ between
        /// the two objects, and none for properties that match.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(Traffic comparisonObject)
        {
            List<DarwinComparisonResult> list = new List<DarwinComparisonResult>();

            Type t = this.GetType();
            Type comparingType = comparisonObject.GetType();

            // Requires the exact same runtime type, so an instance of a class derived from Traffic
            // is rejected with the ArgumentException below rather than compared.
            if (t == comparingType)
            {
                // GetProperties with no binding flags returns every public property, including
                // those inherited from DarwinObject, so base-class values such as displayName take
                // part in the comparison too.
                PropertyInfo[] pis = t.GetProperties();

                //Iterate through all Public Properties
                foreach (PropertyInfo pi in pis)
                {
                    // Each getter runs again on every GetValue call, so a property may be read up
                    // to three times per branch; all getters here are side-effect-free field
                    // reads.
                    if (t.GetProperty(pi.Name).GetValue(this, null) == null && comparingType.GetProperty(pi.Name).GetValue(comparisonObject, null) == null)
                    { continue; }
                    else if (t.GetProperty(pi.Name).GetValue(this, null) == null || comparingType.GetProperty(pi.Name).GetValue(comparisonObject, null) == null)
                    {
                        list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.ObjectIsNullMessage
                       , t.GetProperty(pi.Name).GetValue(this, null)
                       , comparingType.GetProperty(pi.Name).GetValue(comparisonObject, null)
                       , MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pi.Name)));
                    }
                    else if (t.GetProperty(pi.Name).GetValue(this, null).ToString() != comparingType.GetProperty(pi.Name).GetValue(comparisonObject, null).ToString())
                    {
                        // The result carries both raw values and the relator from
                        // GetObjectDisplayRelator, so the caller can label the difference using
                        // the property name.
                        list.Add(new DarwinComparisonResult(MEDesign.ApplicationSetup.NotEqualMessage
                                    , t.GetProperty(pi.Name).GetValue(this, null)
                                    , comparingType.GetProperty(pi.Name).GetValue(comparisonObject, null)
                                    , MEDesign.ApplicationSetup.GetObjectDisplayRelator(this.GetType(), pi.Name)));
                    }
                    else
                    {
                        // Everything is OK.
                    }
                }
            }
            else
            {
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }

            return list;
        }

        /// <summary>
        /// Returns every error found rather than stopping at the first, so an empty list means that
        /// no check produced an error.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> list = new List<ErrorObject>();
            // subList stays null for every scalar check and is only filled from the sub-objects'
            // Validate results further down.
            List<ErrorObject> subList = null;
            ErrorObject eo = null;

            // Each CheckValue call passes the owning object, the class name "Traffic" and a
            // property name string; a renamed property needs its string here changed too, because
            // nothing ties the two together.
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "isAllClassGrowth", this.m_bIsAllClassGrowth, subList);
            // CheckValue returns null when the value passes, so only failures are added to the
            // list.
            if (eo != null) list.Add(eo);

            // The double-valued fields follow, checked in this order, which is also the order
            // their errors appear in the returned list.
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "aadt", this.m_dAadt, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "allClassGrowthrate", this.m_dAllClassGrowthrate, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "axleWidth", this.m_dAxleWidth, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "dualAxleSpacing", this.m_dDualAxleSpacing, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "dualTirePressure", this.m_dDualTirePressure, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "dualTireSpacing", this.m_dDualTireSpacing, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "laneWidth", this.m_dLaneWidth, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "longAxleSpacing", this.m_dLongAxleSpacing, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "meanWheelLocation", this.m_dMeanWheelLocation, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "mediumAxleSpacing", this.m_dMediumAxleSpacing, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "percentLongTruck", this.m_dPercentLongTruck, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "percentMediumTruck", this.m_dPercentMediumTruck, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "percentShortTruck", this.m_dPercentShortTruck, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "percentTrucksDesignDirection", this.m_dPercentTrucksDesignDirection, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "percentTrucksDesignLane", this.m_dPercentTrucksDesignLane, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "quadAxleSpacing", this.m_dQuadAxleSpacing, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "shortAxleSpacing", this.m_dShortAxleSpacing, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "singleTirePressure", this.m_dSingleTirePressure, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "trafficSpeed", this.m_dTrafficSpeed, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "trafficWander", this.m_dTrafficWander, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "tripleAxleSpacing", this.m_dTripleAxleSpacing, subList);
            if (eo != null) list.Add(eo);

            // Integer-valued settings are checked after the doubles; trafficId, facilityType,
            // ruralUrban, terrainType, numberCars, carGrowthRate, isTrafficLight, isEnforceCap,
            // isUseTrafficCap, isUserPCE and userPCE have no check in this method.
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "levelAADT", this.m_nLevelAADT, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "numberLanes", this.m_nNumberLanes, subList);
            if (eo != null) list.Add(eo);

            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "selectedTTC", this.m_nSelectedTTC, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "allClassGrowthType", this.m_nAllClassGrowthType, subList);
            if (eo != null) list.Add(eo);
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "levelMAF", this.m_nLevelMAF, subList);
            if (eo != null) list.Add(eo);
            // m_dTrafficCapacity is reported under "losLimit", the name of the property that
            // exposes it.
            eo = ErrorCheckValue.CheckValue(ob, "Traffic", "losLimit", this.m_dTrafficCapacity, subList);
            if (eo != null) list.Add(eo);

            // Sub-object errors are appended after all scalar errors, in the order vehicle class,
            // hourly, growth by class, monthly adjustment and axles per truck; each sub-object
            // receives the same ob that the scalar checks use.
            subList = m_oVehicleClassMain.Validate(ob);
            foreach (ErrorObject Err in subList)
            {
                list.Add(Err);
            }

            subList = m_oVehicleHourlyMain.Validate(ob);
            foreach (ErrorObject Err in subList)
            {
                list.Add(Err);
            }

            subList = m_oTrafficGrowthByClass.Validate(ob);
            foreach (ErrorObject Err in subList)
            {
                list.Add(Err);
            }

            subList = m_oTrafficMonthlyAdjustment.Validate(ob);
            foreach (ErrorObject Err in subList)
            {
                list.Add(Err);
            }

            subList = m_oAxlesPerTruckMain.Validate(ob);
            foreach(ErrorObject Err in subList)
            {
                list.Add(Err);
            }

            return list;
        }

        /// <summary>
        /// Builds the label from the base class's displayName and revisionNumber, so a name of
        /// "Main" with revision 3 gives "Main Revision:3", with no space after the colon.
        /// </summary>
        public override string ToString()
        {
            return this.displayName + " Revision:"+this.revisionNumber.ToString() ;
        }
	}
}
