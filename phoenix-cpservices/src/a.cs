/*
 * Declares assembly metadata, three data structs, a three-value enum and a class of twenty-four
 * static string-to-int tables. Nothing in this code fills or reads these members. The structs only
 * carry values, and every table field starts as null. Since the fields are internal, only code in
 * this assembly can set or read them.
 */
using System;
using System.Collections.Generic;


#region AssemblyInfo
[assembly : System.Reflection.AssemblyTitleAttribute("phoenix-cpservices")]
[assembly : System.Reflection.AssemblyDescriptionAttribute("phoenix-cpservices")]
[assembly : System.Reflection.AssemblyVersionAttribute("1.22.0.0")]
#endregion
#region Types
namespace   phoenix_cpservices
{
    /// <summary>
    /// Because CData is a struct, a copy still points to the same abtData array, so bytes written
    /// through one copy show in the other. usDataLength is a separate value from 0 to 65535 that
    /// nothing here keeps equal to the array's length.
    /// </summary>
    public  struct  CData 
    {
        internal ushort ishType;
        internal ushort ishID;
        internal ushort usDataLength;
        internal byte[] abtData;
    }
    /// <summary>
    /// Holds the same type and ID pair as the first two fields of CData, without the payload.
    /// </summary>
    public  struct  CDataTypeID 
    {
        internal ushort ishType;
        internal ushort ishID;
    }
    public  struct  ItemData 
    {
        internal string typeID;
        internal int listID;
        internal byte[] bCPData;
    }
}
#endregion
#region Enums
namespace   phoenix_cpservices
{
    namespace   Dependency
    {
        /// <summary>
        /// The values are 0, 1 and 2 in order, so default(DependencyType) is Value.
        /// </summary>
        public  enum    DependencyType
        {
            Value,
            Applicability,
            ValueApplicability, //This combines the previous two options.Apply both value and applic
        }
    }
}
#endregion

namespace phoenix_cpservices
{
    #region Class LookupTables
    /// <summary>
    /// Holds a set of shared lookup tables keyed by string.
    /// </summary>
    [Serializable]
    internal class LookupTables
    {
        /// <summary>
        /// Each table is static, so a single dictionary per field is shared by the whole process.
        /// It stays null until assigned, and indexing it with a missing key throws
        /// KeyNotFoundException while TryGetValue returns false.
        /// </summary>
        internal static Dictionary<string, int> Table01;
        internal static Dictionary<string, int> Table02;
        internal static Dictionary<string, int> Table03;
        internal static Dictionary<string, int> Table04;
        internal static Dictionary<string, int> Table05;
        internal static Dictionary<string, int> Table06;
        internal static Dictionary<string, int> Table07;
        internal static Dictionary<string, int> Table08;
        internal static Dictionary<string, int> Table09;
        internal static Dictionary<string, int> Table10;
        internal static Dictionary<string, int> Table11;
        internal static Dictionary<string, int> Table12;
        internal static Dictionary<string, int> Table13;
        internal static Dictionary<string, int> Table14;
        internal static Dictionary<string, int> Table15;
        internal static Dictionary<string, int> Table16;
        internal static Dictionary<string, int> Table17;
        internal static Dictionary<string, int> Table18;
        internal static Dictionary<string, int> Table19;
        internal static Dictionary<string, int> Table20;
        internal static Dictionary<string, int> Table21;
        internal static Dictionary<string, int> Table22;
        internal static Dictionary<string, int> Table23;
        internal static Dictionary<string, int> Table24;
    }

    #endregion
}
