/*
 * Groups a ClimateData block with lists of climate stations and daily climate records, and
 * compares, checks and validates them as one unit. DarwinCompare sorts stations by stationId and
 * records by recordDate in place and pairs each list by position. It compares the propertyLocked
 * and stochastic lists by index, then runs a reflected property pass and finally ClimateData's own
 * comparison. The static CheckClimateObject walks a project's records in stored order, reporting
 * date gaps and the per-record problems returned by ClimateRecord.CheckDailyRecord. Validate joins
 * errors from the climate data, each station and each record, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MEDesign;

namespace DarwinDataObjects
{
    public class ClimateObject : DarwinObject ,IDarwinComparison, IErrorCheck
    {
        /// <summary>
        /// Starts with a fresh ClimateData, so climateData is non-null unless a caller assigns
        /// null.
        /// </summary>
        private ClimateData m_oClimateData = new ClimateData();
        List<ClimateStation> m_listClimateStation = new List<ClimateStation>();
        List<ClimateRecord> m_listClimateRecord = new List<ClimateRecord>();
        public ClimateObject()
        {
            // A new object is marked Ready through the inherited status field.
            status = (int)DataObjectStatus.Ready;
        }
        /// <summary>
        /// Assigns the source's list and ClimateData references rather than copying them. The new
        /// object and the source therefore share the same stations, records and climate data, and
        /// an in-place sort in DarwinCompare reorders both.
        /// </summary>
        public ClimateObject(ClimateObject climate)
          : base(climate)
        {
            m_listClimateRecord = climate.climateRecord;
            m_listClimateStation = climate.climateStation;
            m_oClimateData = climate.climateData;
        }

        // Climate Data
        public ClimateData climateData 
        {
            get { return m_oClimateData; }
            set { m_oClimateData = value; }
        }

        // Climate Station
        public List<ClimateStation> climateStation 
        {
            get { return m_listClimateStation; }
            set { m_listClimateStation = value; }
        }

        // Climate Record
        public List<ClimateRecord> climateRecord 
        {
            get { return m_listClimateRecord; }
            set { m_listClimateRecord = value; }
        }
        
        #region IDarwinComparison
        public List<DarwinComparisonResult> DarwinCompare(Object obj)
        {
            // Null lists on this side, and after the cast on the other side, become empty lists.
            propertyLocked = propertyLocked ?? new List<PropertyLocked>();
            stochastic = stochastic ?? new List<Stochastic>();
            var results = new List<DarwinComparisonResult>();
            var comparisonObject = (ClimateObject)obj;
            comparisonObject.propertyLocked = comparisonObject.propertyLocked ?? new List<PropertyLocked>();
            comparisonObject.stochastic = comparisonObject.stochastic ?? new List<Stochastic>();

            // Stations are paired only when the counts match. Otherwise one ListLengthMismatch
            // result stands for the whole list, and no station is compared.
            if (climateStation.Count == comparisonObject.climateStation.Count)
            {
                // Sorts both lists in place, the other object's included, so pairing does not
                // depend on stored order. List.Sort is not stable, so two stations with the same
                // stationId may pair in either order.
                climateStation.Sort((a, b) => a.stationId.CompareTo(b.stationId));
                comparisonObject.climateStation.Sort((a, b) => a.stationId.CompareTo(b.stationId));
                for (int i = 0; i < comparisonObject.climateStation.Count; i++)
                    results.AddRange(climateStation[i].DarwinCompare(comparisonObject.climateStation[i]));
            }
            else
            {
                results.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, climateStation, comparisonObject.climateStation, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "climateStation", "climateStation")));
            }

            // Daily records are paired by date, as the reflected pass below sees only the list's
            // type name.
            if (climateRecord.Count == comparisonObject.climateRecord.Count)
            {
                // Sorting by recordDate pairs the earliest record of each list with the other's
                // earliest, then the next, and so on.
                climateRecord.Sort((a, b) => a.recordDate.CompareTo(b.recordDate));
                comparisonObject.climateRecord.Sort((a, b) => a.recordDate.CompareTo(b.recordDate));
                for (int i = 0; i < comparisonObject.climateRecord.Count; i++)
                    results.AddRange(climateRecord[i].DarwinCompare(comparisonObject.climateRecord[i]));
            }
            else
            {
                results.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, climateRecord, comparisonObject.climateRecord, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "climateRecord", "climateRecord")));
            }

            if (comparisonObject.propertyLocked != null && propertyLocked != null)
            {
                // propertyLocked entries are paired in stored order without sorting, so the same
                // entries stored in different orders report differences.
                if (comparisonObject.propertyLocked.Count == propertyLocked.Count)
                {
                    for (int i = 0; i < comparisonObject.propertyLocked.Count; i++)
                        results.AddRange(propertyLocked[i].DarwinCompare(comparisonObject.propertyLocked[i]));
                }
                else
                {
                    results.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, propertyLocked, comparisonObject.propertyLocked, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "propertyLocked", "propertyLocked")));
                }
            }

            if (comparisonObject.stochastic != null && stochastic != null)
            {
                // stochastic entries are also paired by index without sorting.
                if (comparisonObject.stochastic.Count == stochastic.Count)
                {
                    for (int i = 0; i < comparisonObject.stochastic.Count; i++)
                        results.AddRange(stochastic[i].DarwinCompare(comparisonObject.stochastic[i]));
                }
                else
                {
                    results.Add(new DarwinComparisonResult(ApplicationSetup.ListLengthMismatch, stochastic, comparisonObject.stochastic, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
                }
            }    
            else if (stochastic != null || comparisonObject.stochastic != null)
            {
                results.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage, stochastic, comparisonObject.stochastic, new DarwinObjects.DataObjectDisplayRelator(this.GetType(), null, "stochastic", "stochastic")));
                
           }
                
            //compare this grid containers properties.
            results.AddRange(CompareProperties(comparisonObject));
            //compare the climate data
            results.AddRange(climateData.DarwinCompare(comparisonObject.climateData));
            // Results follow a fixed order: stations, records, propertyLocked, stochastic, this
            // object's reflected properties, then the climate data's fields.
            return results;

        }

        /// <summary>
        /// Uses the same reflected walk as ClimateData, but compares values by ToString rather than
        /// by two-decimal text.
        /// </summary>
        private List<DarwinComparisonResult> CompareProperties(ClimateObject comparisonObject)
        {
            List<DarwinComparisonResult> results = new List<DarwinComparisonResult>();
            Type type = this.GetType();
            Type comparisonType = comparisonObject.GetType();
            if (type == comparisonType)
            {
                PropertyInfo[] properties = type.GetProperties();

                foreach (PropertyInfo property in properties)
                {
                    if (type.GetProperty(property.Name).GetValue(this, null) == null && comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                        continue;
                    if (type.GetProperty(property.Name).GetValue(this, null) == null || comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null) == null)
                    {
                        results.Add(new DarwinComparisonResult(ApplicationSetup.ObjectIsNullMessage, type.GetProperty(property.Name).GetValue(this, null), comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                        continue;
                    }
                    // A list's ToString gives its type name, so list contents are left to the
                    // paired passes in DarwinCompare.
                    if (type.GetProperty(property.Name).GetValue(this, null).ToString() != comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null).ToString())
                    {
                        results.Add(new DarwinComparisonResult(ApplicationSetup.NotEqualMessage, type.GetProperty(property.Name).GetValue(this, null), comparisonType.GetProperty(property.Name).GetValue(comparisonObject, null), ApplicationSetup.GetObjectDisplayRelator(this.GetType(), property.Name)));
                        continue;
                    }

                    //match
                }
            }
            else
            {
                // Reached when the runtime types differ, such as a subclass on one side.
                throw new ArgumentException("Comparison object must be of the same type.", "comparisonObject");
            }
            return results;
        }
        #endregion

        #region CheckClimateObject

        /// <summary>
        /// Checks the project's climateObject, not any instance, against only those ranges whose
        /// Object is ClimateObject.
        /// </summary>
        static public List<PropertyGridMessage> CheckClimateObject(MEDesignProject project, List<DarwinObjects.InterfaceRangeObject> listInterfaceRange, int nMaximumErrors)
        {
            List<DarwinObjects.InterfaceRangeObject> listRanges = listInterfaceRange.FindAll(iro => iro.Object == "ClimateObject");
            List<PropertyGridMessage> PropertyGridMessages = new List<PropertyGridMessage>();
            // With no records, nothing is checked and the list comes back empty.
            if (project.climateObject.climateRecord.Count > 0)
            {
                ClimateRecord previousCR = null;
                foreach (ClimateRecord cr in project.climateObject.climateRecord)
                {
                    if (previousCR != null)
                    {
                        // Each record must fall exactly one day after the one before it. Records
                        // for 1, 2 and 5 March give one message naming 2 March, and a repeated or
                        // earlier date also fails this test.
                        if (cr.recordDate != previousCR.recordDate.AddDays(1))

                            PropertyGridMessages.Add(new PropertyGridMessage(project, "Climate data", "Date:", "Missing date/hour at " + previousCR.recordDate.ToShortDateString(), true));
                        previousCR = cr;
                    }
                    else
                        previousCR = cr;
                    // The cap only gates per-record range checks, and a record's messages are
                    // added all at once, while date-gap messages are always added. With
                    // nMaximumErrors 10 and 9 messages so far, a record that yields 3 more leaves
                    // 12.
                    if (PropertyGridMessages.Count < nMaximumErrors)
                    {
                        var climateRecordList = ClimateRecord.CheckDailyRecord(project, cr, listRanges);
                        foreach (var record in climateRecordList)
                            PropertyGridMessages.Add(record);
                    }
                }
            }
  
            return PropertyGridMessages;
            
        }

        #endregion

        #region IErrorCheck

        /// <summary>
        /// Errors come in a fixed order: climate data first, then each station in list order, then
        /// each record in list order.
        /// </summary>
        public List<ErrorObject> Validate(object ob)
        {
            List<ErrorObject> _listErrorObjects = new List<ErrorObject>();
            List<ErrorObject> _listErrorObjects_Sub = null;

            // Climate Data

            _listErrorObjects_Sub = m_oClimateData.Validate(ob);
            // m_oClimateData is dereferenced directly, so a climateData set to null makes this
            // call throw.
            foreach (ErrorObject _errorObject_temp in _listErrorObjects_Sub)
                _listErrorObjects.Add(_errorObject_temp);

            // Climate Stations
            foreach (ClimateStation _oClimateStation in m_listClimateStation)
            {
                // Valdiate each climate station object 
                _listErrorObjects_Sub = _oClimateStation.Validate(ob);
                // Each station's errors are appended as returned, keeping that station's own
                // order.
                foreach (ErrorObject _errorObject_temp in _listErrorObjects_Sub)
                    _listErrorObjects.Add(_errorObject_temp);
            }

            // Climate Records

            foreach (ClimateRecord _oClimateRecord in m_listClimateRecord)
            {
                // Valdiate each climate record object 
                _listErrorObjects_Sub = _oClimateRecord.Validate(ob);
                // Each record's errors are appended in the same way after all station errors.
                foreach (ErrorObject _errorObject_temp in _listErrorObjects_Sub)
                    _listErrorObjects.Add(_errorObject_temp);
            }

          
             return _listErrorObjects;
        }
        #endregion
        public override string ToString()
        {
            // Built from the inherited displayName and revisionNumber.
            return this.displayName + " Revision:" + this.revisionNumber.ToString();
        }

    }
}
