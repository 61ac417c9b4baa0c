/*
 * Declares the record classes and byte-coded enumerations of the .NET Remoting binary format. Each
 * enum is typed as byte and uses the format's codes, so a byte read from the stream casts straight
 * to a member. The record classes are plain holders with public fields: the class records pair a
 * ClassInfo with a MemberTypeInfo and keep their member values in a list, and ClassWithId points
 * back to earlier metadata by id instead. ArraySinglePrimitive<T> and BinaryArray<T> add a typed
 * Values field to base classes that hold only the array's shape.
 */
using System.Collections.Generic;

namespace Pritatro.Common.BinarySerializer
{
    // The records and enumerations of the .NET Remoting binary format (MS-NRBF, sections 2.1 to 2.5),
    // as BinarySerializerReader reads them and BinarySerializerRecord walks them.

    internal enum RecordTypeEnumeration : byte
    {
        /// <summary>
        /// Codes 18 to 20 have no member, so casting such a byte gives an unnamed value, which
        /// Enum.IsDefined reports as false.
        /// </summary>
        SerializedStreamHeader = 0,
        ClassWithId = 1,
        SystemClassWithMembers = 2,
        ClassWithMembers = 3,
        SystemClassWithMembersAndTypes = 4,
        ClassWithMembersAndTypes = 5,
        BinaryObjectString = 6,
        BinaryArray = 7,
        MemberPrimitiveTyped = 8,
        MemberReference = 9,
        ObjectNull = 10,
        MessageEnd = 11,
        BinaryLibrary = 12,
        ObjectNullMultiple256 = 13,
        ObjectNullMultiple = 14,
        ArraySinglePrimitive = 15,
        ArraySingleObject = 16,
        ArraySingleString = 17,
        MethodCall = 21,
        MethodReturn = 22
    }

    /// <summary>
    /// Says which kind of extra data, if any, goes with a member in AdditionalInfos.
    /// </summary>
    internal enum BinaryTypeEnumeration : byte
    {
        Primitive = 0,
        String = 1,
        Object = 2,
        SystemClass = 3,
        Class = 4,
        ObjectArray = 5,
        StringArray = 6,
        PrimitiveArray = 7
    }

    /// <summary>
    /// Code 4 has no member and the list starts at 1, so 0 and 4 are not defined.
    /// </summary>
    internal enum PrimitiveTypeEnumeration : byte
    {
        Boolean = 1,
        Byte = 2,
        Char = 3,
        Decimal = 5,
        Double = 6,
        Int16 = 7,
        Int32 = 8,
        Int64 = 9,
        SByte = 10,
        Single = 11,
        TimeSpan = 12,
        DateTime = 13,
        UInt16 = 14,
        UInt32 = 15,
        UInt64 = 16,
        Null = 17,
        String = 18
    }

    /// <summary>
    /// Only the three Offset kinds carry LowerBounds.
    /// </summary>
    internal enum BinaryArrayTypeEnumeration : byte
    {
        Single = 0,
        Jagged = 1,
        Rectangular = 2,
        SingleOffset = 3,
        JaggedOffset = 4,
        RectangularOffset = 5
    }

    /// <summary>
    /// RootId names the object that is the root of the whole graph.
    /// </summary>
    internal class SerializationHeaderRecord
    {
        public int RootId;
        public int HeaderId;
        public int MajorVersion;
        public int MinorVersion;
    }

    internal class BinaryLibrary
    {
        public int LibraryId;
        public string LibraryName;
    }

    internal class BinaryObjectString
    {
        public int ObjectId;
        public string Value;
    }

    internal class MemberReference
    {
        public int IdRef;
    }

    internal class MemberPrimitiveTyped
    {
        public PrimitiveTypeEnumeration PrimitiveTypeEnum;
        public object Value;
    }

    internal class ObjectNullMultiple
    {
        public int Count;
    }

    internal class MessageEnd
    {
    }

    /// <summary>
    /// MemberCount is the declared count; MemberNames starts empty and should reach that count once
    /// filled.
    /// </summary>
    internal class ClassInfo
    {
        public int ObjectId;
        public string Name;
        public int MemberCount;
        public List<string> MemberNames = new List<string>();
    }

    internal class ClassTypeInfo
    {
        public string TypeName;
        public int LibraryId;
    }

    /// <summary>
    /// Parallel lists: entry i of both lists describes the member named by MemberNames[i].
    /// </summary>
    internal class MemberTypeInfo
    {
        public List<BinaryTypeEnumeration> BinaryTypeEnums = new List<BinaryTypeEnumeration>();
        public List<object> AdditionalInfos = new List<object>();
    }

    internal class ClassWithMembersAndTypes
    {
        public ClassInfo ClassInfo;
        public MemberTypeInfo MemberTypeInfo;
        public int LibraryId;
        /// <summary>
        /// Holds one value per member, in the order of ClassInfo.MemberNames.
        /// </summary>
        public List<object> Values;
    }

    internal class SystemClassWithMembersAndTypes
    {
        public ClassInfo ClassInfo;
        public MemberTypeInfo MemberTypeInfo;
        public List<object> Values;
    }

    /// <summary>
    /// Has no ClassInfo of its own: MetadataId gives the ObjectId of an earlier class record whose
    /// layout it reuses.
    /// </summary>
    internal class ClassWithId
    {
        public int ObjectId;
        public int MetadataId;
        public List<object> Values;
    }

    internal class ArrayInfo
    {
        public int ObjectId;
        public int Length;
    }

    internal class ArraySinglePrimitive
    {
        public ArrayInfo ArrayInfo;
        /// <summary>
        /// Gives the element type that the generic subclass's Values holds.
        /// </summary>
        public PrimitiveTypeEnumeration Type;
    }

    internal class ArraySinglePrimitive<T> : ArraySinglePrimitive
    {
        /// <summary>
        /// Values is a T, not a T[]: T is the whole array type, such as int[].
        /// </summary>
        public T Values;
    }

    internal class ArraySingleObject
    {
        public ArrayInfo ArrayInfo;
        public object[] Values;
    }

    internal class ArraySingleString
    {
        public ArrayInfo ArrayInfo;
        /// <summary>
        /// Typed object[] so entries can hold strings, references or null markers.
        /// </summary>
        public object[] Values;
    }

    internal class BinaryArray
    {
        public int ObjectId;
        public BinaryArrayTypeEnumeration BinaryArrayTypeEnum;
        public int Rank;
        /// <summary>
        /// Has Rank entries, one length per dimension.
        /// </summary>
        public List<int> Lengths;
        public List<int> LowerBounds;
        public BinaryTypeEnumeration TypeEnum;
        /// <summary>
        /// Its kind follows TypeEnum, as MemberTypeInfo.AdditionalInfos does for class members.
        /// </summary>
        public object AdditionalInfo;
    }

    internal class BinaryArray<T> : BinaryArray
    {
        public T Values;
    }
}
