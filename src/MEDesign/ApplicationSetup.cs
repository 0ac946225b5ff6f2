/*
 * Holds process-wide settings and lookup lists as static properties, and finds interface text
 * entries by object and property name. The three message properties look up their text once and
 * keep it in a backing field. InterfaceRangeObjects must be assigned before any lookup, because
 * both GetInterfaceObject overloads search it directly.
 */
using System;
using System.Collections.Generic;
using DarwinObjects;

namespace MEDesign
{
    public static class ApplicationSetup
    { 
        public static List<DataObjectDisplayRelator> DarwinObjectInterfaceRelators { get; set; }

        public static string DefaultPath { get; set; } 

        public static List<InterfaceRangeObject> InterfaceRangeObjects { get; set; }

        public static List<SolarRadiation> SolarRadiations { get; set; }

        /// <summary>
        /// -1 lies outside every list index, so it starts out referring to no entry in
        /// SolarRadiations.
        /// </summary>
        public static int SolarRadiationIndex { get; set; } = -1;

        /// <summary>
        /// Starts as ENGLISH, not METRIC, which would be the enum's default value of 0.
        /// </summary>
        public static eUnitType UnitType { get; set; } = eUnitType.ENGLISH;

        /// <summary>
        /// Looked up on first read and cached. If the found entry's InterfaceString is null, the
        /// cache stays null and the lookup repeats on every read.
        /// </summary>
        public static string ListLengthMismatch => _ListLengthMismatch ?? (_ListLengthMismatch = GetInterfaceObject("COMPARE", "COMPARE_LENGTH_LIST_MISMATCH_WARNING").InterfaceString);
        private static string _ListLengthMismatch;

        public static string NotEqualMessage => _NotEqualMessage ?? (_NotEqualMessage = GetInterfaceObject("COMPARE", "COMPARE_NOT_EQUAL_WARNING").InterfaceString);
	 private static string _NotEqualMessage;

	 public static string ObjectIsNullMessage => _ObjectIsNullMessage ?? (_ObjectIsNullMessage = GetInterfaceObject("COMPARE", "COMPARE_NULL_OBJECT_WARNING").InterfaceString);
	 private static string _ObjectIsNullMessage;

	 /// <summary>
	 /// Never returns null: when no entry matches, it builds a fallback that uses propertyName for
	 /// its three name arguments and null for the rest.
	 /// </summary>
	 public static InterfaceRangeObject GetInterfaceObject(string objectName, string propertyName)
        {
            InterfaceRangeObject iro = InterfaceRangeObjects.Find(v => v.Object == objectName && v.Property == propertyName);
            return iro ?? new InterfaceRangeObject(objectName,
                                                   propertyName,
                                                   propertyName,
                                                   propertyName, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Prefers the entry for the exact column and row, then falls back to any entry with the
        /// same object and property. Unlike the two-argument overload, it returns null when neither
        /// matches.
        /// </summary>
        public static InterfaceRangeObject GetInterfaceObject(string objectName, string propertyName, int column, int row)
        {
            InterfaceRangeObject iro = InterfaceRangeObjects.Find(v => v.Object == objectName && v.Property == propertyName && v.Row == row && v.Column == column);
            if (iro == null) { iro = InterfaceRangeObjects.Find(v => v.Object == objectName && v.Property == propertyName); }
            return iro;
        }

        /// <summary>
        /// Uses the same type and the same name on both sides of the relator.
        /// </summary>
        public static DataObjectDisplayRelator GetObjectDisplayRelator(Type type, string p)
        {
            return new DataObjectDisplayRelator(type, type, p, p);
        }

        public static DataObjectDisplayRelator GetObjectDisplayRelator(Type type, string p, string q)
        {
            return new DataObjectDisplayRelator(type, type, p, q);
        }

        /// <summary>
        /// Treats the listed built-in numeric types and bool as numeric without parsing, and
        /// rejects null and DateTime. Anything else counts as numeric only if its text parses as a
        /// double: "3.5" gives true, while "abc" is logged under code 2026 and gives false.
        /// </summary>
        public static bool IsNumeric(object o)
        {
            if (o == null || o is DateTime) { return false; }
            if (o is short || o is int || o is long || o is decimal || o is float || o is double || o is bool) { return true; }
            try
            {
                if (o is string) {
                    double.Parse(o as string);
                } else {
                    double.Parse(o.ToString());
                }
                return true;
            } catch(Exception e) { DarwinTrace.ExceptionLog.OutputException(2026, e);}
            return false;
        }
    }
}
