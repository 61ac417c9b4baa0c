/*
 * Decodes a stream of tagged records into a BinarySerializerRecord. Each record starts with one
 * type byte, and ReadRecord dispatches to a reader that consumes exactly that record's fields.
 * Parse stores the BinaryReader and the output in fields, then pulls top-level records until a
 * MessageEnd; nested readers reach the same state through InputStream and Record, which throw when
 * no parse is running. Records with ids are registered in ObjectIdMap and libraries in
 * LibraryIdMap, so a later ClassWithId can reuse an earlier class layout. Primitive values go
 * through Read<T>, which maps each type to a BinaryReader call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Pritatro.Common.BinarySerializer;

namespace Pritatro.Common.BinarySerializer
{
    /// <summary>
    /// One instance holds the state of a single running parse in its fields, so a second Parse
    /// started while one is active would replace the stream and output the first relies on.
    /// </summary>
    internal class BinarySerializerReader
    {
        private BinaryReader _s;
        private BinarySerializerRecord _r;

        /// <summary>
        /// Every read goes through this accessor, so a read outside Parse throws a
        /// SerializationException rather than a null dereference.
        /// </summary>
        private BinaryReader InputStream =>
            _s ?? throw new SerializationException("Input Stream wasn't set");

        /// <summary>
        /// Registration of headers, libraries and objects goes through this accessor, which throws
        /// when no parse is active.
        /// </summary>
        private BinarySerializerRecord Record =>
            _r ?? throw new SerializationException("Output Struct wasn't set");

        /// <summary>
        /// Top-level records are read only for what they add to HeaderInfo and the id maps; their
        /// return values are dropped. The loop stops at the first MessageEnd and leaves any later
        /// bytes unread. A top-level ObjectNull yields null, which is not a MessageEnd, so reading
        /// goes on.
        /// </summary>
        public IBinarySerializerRecord Parse(BinaryReader stream)
        {
            _s = stream;
            var output = new BinarySerializerRecord();
            _r = output;
            do
            {

            } while (!(ReadRecord() is MessageEnd));

            // Clearing both fields after a completed parse makes the accessors throw again until
            // the next Parse call.
            _s = null;
            _r = null;

            return output;
        }

        /// <summary>
        /// Reads root id, header id, major version and minor version as four Int32 values. The
        /// duplicate check runs only after all sixteen bytes are consumed, so a second header still
        /// advances the stream before it throws.
        /// </summary>
        private SerializationHeaderRecord ReadSerializationHeaderRecord()
        {
            var header = new SerializationHeaderRecord
            {
                RootId = Read<int>(),
                HeaderId = Read<int>(),
                MajorVersion = Read<int>(),
                MinorVersion = Read<int>()
            };

            if (Record.HeaderInfo != null)
            {
                throw new SerializationException("More than one Header Record inside stream");
            }

            Record.HeaderInfo = header;

            return header;
        }

        /// <summary>
        /// Registers the library under its id, so class records that carry a LibraryId can be
        /// matched to a library name.
        /// </summary>
        private BinaryLibrary ReadBinaryLibrary()
        {
            var library = new BinaryLibrary
            {
                LibraryId = Read<int>(),
                LibraryName = Read<string>()
            };

            Record.LibraryIdMap.Add(library.LibraryId, library);

            return library;
        }

        /// <summary>
        /// String objects carry their own id and are registered so that MemberReference records can
        /// point at them by that id.
        /// </summary>
        private BinaryObjectString ReadBinaryObjectString()
        {
            var objectString = new BinaryObjectString
            {
                ObjectId = Read<int>(),
                Value = Read<string>(),
            };

            Record.ObjectIdMap.Add(objectString.ObjectId, objectString);

            return objectString;
        }

        /// <summary>
        /// Only the referenced id is kept. It is not looked up in ObjectIdMap here, so resolving it
        /// is left to whoever reads the result.
        /// </summary>
        private MemberReference ReadMemberReference()
        {
            var result = new MemberReference
            {
                IdRef = Read<int>()
            };

            return result;
        }



        /// <summary>
        /// A type byte comes before the raw value, with no other header. A Null type yields null
        /// and reads nothing more, while a String type reads a length-prefixed string.
        /// </summary>
        private MemberPrimitiveTyped ReadMemberPrimitiveTyped()
        {
            var pType = (PrimitiveTypeEnumeration)Read<byte>();

            var result = new MemberPrimitiveTyped
            {
                PrimitiveTypeEnum = pType,
                Value = ReadPrimitiveValue(pType)
            };

            return result;
        }

        /// <summary>
        /// The run length is a single byte, so this form covers 0 to 255 consecutive nulls;
        /// ReadArrayObjectValues expands it into that many null slots.
        /// </summary>
        private ObjectNullMultiple ReadObjectNullMultiple256()
        {
            var result = new ObjectNullMultiple
            {
                Count = Read<byte>()
            };

            return result;
        }

        /// <summary>
        /// Same as the 256 form, but with an Int32 count for longer runs of nulls.
        /// </summary>
        private ObjectNullMultiple ReadObjectNullMultiple()
        {
            var result = new ObjectNullMultiple
            {
                Count = Read<int>()
            };

            return result;
        }

        /// <summary>
        /// Field order matters. First comes the class info (id, name, member names), then one type
        /// byte per member plus their extra infos, then the library id, and finally the member
        /// values, which need the type info just read. The object is registered only after its
        /// nested values are read, so nested records with their own ids are registered first.
        /// </summary>
        private ClassWithMembersAndTypes ReadClassWithMembersAndTypes()
        {
            var classObject = new ClassWithMembersAndTypes();

            classObject.ClassInfo = ReadClassInfo();
            classObject.MemberTypeInfo = ReadMemberTypeInfo(classObject.ClassInfo.MemberCount);
            classObject.LibraryId = Read<int>();
            classObject.Values = ReadClassMemberValues(classObject.MemberTypeInfo);

            Record.ObjectIdMap.Add(classObject.ClassInfo.ObjectId, classObject);

            return classObject;
        }

        /// <summary>
        /// Same layout as ReadClassWithMembersAndTypes, except that no library id sits between the
        /// type info and the values.
        /// </summary>
        private SystemClassWithMembersAndTypes ReadSystemClassWithMembersAndTypes()
        {
            var classObject = new SystemClassWithMembersAndTypes();

            classObject.ClassInfo = ReadClassInfo();
            classObject.MemberTypeInfo = ReadMemberTypeInfo(classObject.ClassInfo.MemberCount);
            classObject.Values = ReadClassMemberValues(classObject.MemberTypeInfo);

            Record.ObjectIdMap.Add(classObject.ClassInfo.ObjectId, classObject);

            return classObject;
        }

        /// <summary>
        /// Reuses the member layout of an earlier class record found by MetadataId in ObjectIdMap,
        /// so that record has to appear earlier in the stream. If the entry is neither of the two
        /// class-with-types kinds, Values stays unset and no member bytes are read.
        /// </summary>
        private ClassWithId ReadClassWithId()
        {
            var classObject = new ClassWithId();

            classObject.ObjectId = Read<int>();
            classObject.MetadataId = Read<int>();

            var metaData = Record.ObjectIdMap[classObject.MetadataId];
            if (metaData is ClassWithMembersAndTypes withMembers)
            {
                classObject.Values = ReadClassMemberValues(withMembers.MemberTypeInfo);
            }

            if (metaData is SystemClassWithMembersAndTypes systemWithMembers)
            {
                classObject.Values = ReadClassMemberValues(systemWithMembers.MemberTypeInfo);
            }

            Record.ObjectIdMap.Add(classObject.ObjectId, classObject);

            return classObject;
        }

        /// <summary>
        /// Shared prefix of the single-dimension array records: the object id, then the element
        /// count.
        /// </summary>
        private ArrayInfo ReadArrayInfo()
        {
            var aInfo = new ArrayInfo
            {
                ObjectId = Read<int>(),
                Length = Read<int>()
            };

            return aInfo;
        }

        /// <summary>
        /// The element type byte follows ArrayInfo, and the elements are raw values with no
        /// per-element record header, read by Read1RankArray. For example, Length 3 with type Int32
        /// consumes twelve more bytes. Null, String and any type not listed fall to the default
        /// branch and throw.
        /// </summary>
        private ArraySinglePrimitive ReadArraySinglePrimitive()
        {
            var info = ReadArrayInfo();
            var pType = (PrimitiveTypeEnumeration)Read<byte>();
            ArraySinglePrimitive output;

            switch (pType)
            {
                case PrimitiveTypeEnumeration.Boolean:
                    output = new ArraySinglePrimitive<Boolean[]> { Values = Read1RankArray<Boolean>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Byte:
                    output = new ArraySinglePrimitive<Byte[]> { Values = Read1RankArray<Byte>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Char:
                    output = new ArraySinglePrimitive<char[]> { Values = Read1RankArray<char>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Double:
                    output = new ArraySinglePrimitive<double[]> { Values = Read1RankArray<double>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Decimal:
                    output = new ArraySinglePrimitive<decimal[]> { Values = Read1RankArray<decimal>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Int16:
                    output = new ArraySinglePrimitive<Int16[]> { Values = Read1RankArray<Int16>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Int32:
                    output = new ArraySinglePrimitive<Int32[]> { Values = Read1RankArray<Int32>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Int64:
                    output = new ArraySinglePrimitive<Int64[]> { Values = Read1RankArray<Int64>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.SByte:
                    output = new ArraySinglePrimitive<SByte[]> { Values = Read1RankArray<SByte>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.Single:
                    output = new ArraySinglePrimitive<Single[]> { Values = Read1RankArray<Single>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.TimeSpan:
                    output = new ArraySinglePrimitive<TimeSpan[]> { Values = Read1RankArray<TimeSpan>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.DateTime:
                    output = new ArraySinglePrimitive<DateTime[]> { Values = Read1RankArray<DateTime>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.UInt16:
                    output = new ArraySinglePrimitive<UInt16[]> { Values = Read1RankArray<UInt16>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.UInt32:
                    output = new ArraySinglePrimitive<UInt32[]> { Values = Read1RankArray<UInt32>(info.Length) };
                    break;
                case PrimitiveTypeEnumeration.UInt64:
                    output = new ArraySinglePrimitive<UInt64[]> { Values = Read1RankArray<UInt64>(info.Length) };
                    break;
                default:
                    throw new SerializationException($"Primitive Type {pType} for arrays is not implemented");
            }

            // ArrayInfo and Type are set on the base type after the switch, so each branch only
            // has to fill Values.
            output.ArrayInfo = info;
            output.Type = pType;

            Record.ObjectIdMap.Add(output.ArrayInfo.ObjectId, output);

            return output;
        }

        /// <summary>
        /// Elements are full records (objects, references, nulls) rather than raw values, so they
        /// are read through ReadArrayObjectValues.
        /// </summary>
        private ArraySingleObject ReadArraySingleObject()
        {
            var output = new ArraySingleObject();
            output.ArrayInfo = ReadArrayInfo();
            output.Values = ReadArrayObjectValues(output.ArrayInfo.Length);

            Record.ObjectIdMap.Add(output.ArrayInfo.ObjectId, output);

            return output;
        }

        /// <summary>
        /// String arrays share the object-array path because each element is itself a record, such
        /// as a string object, a member reference or a null.
        /// </summary>
        private ArraySingleString ReadArraySingleString()
        {
            var output = new ArraySingleString();
            output.ArrayInfo = ReadArrayInfo();
            output.Values = ReadArrayObjectValues(output.ArrayInfo.Length);

            Record.ObjectIdMap.Add(output.ArrayInfo.ObjectId, output);

            return output;
        }

        /// <summary>
        /// Reads, in order: the id, array kind, rank, one length per dimension, lower bounds only
        /// for offset kinds, then the element binary type and its extra info. Offset kinds are
        /// rejected only after all of these are consumed. Primitive elements of rank 1 or 2 are
        /// read as raw values; every other element type is read record by record.
        /// </summary>
        private BinaryArray ReadBinaryArray()
        {
            var objectId = Read<int>();
            var aType = (BinaryArrayTypeEnumeration)Read<byte>();
            var rank = Read<int>();
            var lengths = new List<int>();
            for (var i = 0; i < rank; i++)
            {
                lengths.Add(Read<int>());
            }

            var lowerBounds = new List<int>();
            // Lower bounds are present in the stream only for the three offset kinds; for other
            // kinds the list stays empty but is still stored on the result.
            if (aType == BinaryArrayTypeEnumeration.JaggedOffset ||
                aType == BinaryArrayTypeEnumeration.RectangularOffset ||
                aType == BinaryArrayTypeEnumeration.SingleOffset)
            {
                for (var i = 0; i < rank; i++)
                {
                    lowerBounds.Add(Read<int>());
                }
            }

            // The element binary type and its extra info come after the bounds and before any
            // element data.
            var bType = (BinaryTypeEnumeration)Read<byte>();
            var aInfo = ReadAdditionalTypeInfo(bType);

            // somehow under specified this is currently known valid types
            if (aType == BinaryArrayTypeEnumeration.JaggedOffset ||
                aType == BinaryArrayTypeEnumeration.RectangularOffset ||
                aType == BinaryArrayTypeEnumeration.SingleOffset)
            {
                throw new SerializationException($"Binary Array of type {aType} is not implemented");
            }

            BinaryArray result;
            // Only the Primitive element type takes the raw-value path; PrimitiveArray and every
            // other binary type fall through to the record path below.
            if (bType == BinaryTypeEnumeration.Primitive)
            {
                // The extra info for a Primitive element type is a PrimitiveTypeEnumeration;
                // anything else means the type info does not match and parsing stops.
                if (aInfo is PrimitiveTypeEnumeration primitiveType)
                {
                    if (rank == 1)
                    {
                        switch (primitiveType)
                        {
                            case PrimitiveTypeEnumeration.Boolean:
                                result = new BinaryArray<Boolean[]> { Values = Read1RankArray<Boolean>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Byte:
                                result = new BinaryArray<Byte[]> { Values = Read1RankArray<Byte>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Char:
                                result = new BinaryArray<char[]> { Values = Read1RankArray<char>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Double:
                                result = new BinaryArray<double[]> { Values = Read1RankArray<double>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Decimal:
                                result = new BinaryArray<decimal[]> { Values = Read1RankArray<decimal>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Int16:
                                result = new BinaryArray<Int16[]> { Values = Read1RankArray<Int16>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Int32:
                                result = new BinaryArray<Int32[]> { Values = Read1RankArray<Int32>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Int64:
                                result = new BinaryArray<Int64[]> { Values = Read1RankArray<Int64>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.SByte:
                                result = new BinaryArray<SByte[]> { Values = Read1RankArray<SByte>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.Single:
                                result = new BinaryArray<Single[]> { Values = Read1RankArray<Single>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.TimeSpan:
                                result = new BinaryArray<TimeSpan[]> { Values = Read1RankArray<TimeSpan>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.DateTime:
                                result = new BinaryArray<DateTime[]> { Values = Read1RankArray<DateTime>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.UInt16:
                                result = new BinaryArray<UInt16[]> { Values = Read1RankArray<UInt16>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.UInt32:
                                result = new BinaryArray<UInt32[]> { Values = Read1RankArray<UInt32>(lengths[0]) };
                                break;
                            case PrimitiveTypeEnumeration.UInt64:
                                result = new BinaryArray<UInt64[]> { Values = Read1RankArray<UInt64>(lengths[0]) };
                                break;
                            default:
                                throw new SerializationException($"Primitive Type {primitiveType} for binary arrays is not implemented");
                        }
                    }
                    else if (rank == 2)
                    {
                        // Rank 2 values are laid out row by row: lengths[0] rows of lengths[1]
                        // values each.
                        switch (primitiveType)
                        {
                            case PrimitiveTypeEnumeration.Boolean:
                                result = new BinaryArray<Boolean[,]>
                                { Values = Read2RankArray<Boolean>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Byte:
                                result = new BinaryArray<Byte[,]>
                                { Values = Read2RankArray<Byte>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Char:
                                result = new BinaryArray<char[,]>
                                { Values = Read2RankArray<char>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Double:
                                result = new BinaryArray<double[,]>
                                { Values = Read2RankArray<double>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Decimal:
                                result = new BinaryArray<decimal[,]>
                                { Values = Read2RankArray<decimal>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Int16:
                                result = new BinaryArray<Int16[,]>
                                { Values = Read2RankArray<Int16>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Int32:
                                result = new BinaryArray<Int32[,]>
                                { Values = Read2RankArray<Int32>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Int64:
                                result = new BinaryArray<Int64[,]>
                                { Values = Read2RankArray<Int64>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.SByte:
                                result = new BinaryArray<SByte[,]>
                                { Values = Read2RankArray<SByte>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.Single:
                                result = new BinaryArray<Single[,]>
                                { Values = Read2RankArray<Single>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.TimeSpan:
                                result = new BinaryArray<TimeSpan[,]>
                                { Values = Read2RankArray<TimeSpan>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.DateTime:
                                result = new BinaryArray<DateTime[,]>
                                { Values = Read2RankArray<DateTime>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.UInt16:
                                result = new BinaryArray<UInt16[,]>
                                { Values = Read2RankArray<UInt16>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.UInt32:
                                result = new BinaryArray<UInt32[,]>
                                { Values = Read2RankArray<UInt32>(lengths[0], lengths[1]) };
                                break;
                            case PrimitiveTypeEnumeration.UInt64:
                                result = new BinaryArray<UInt64[,]>
                                { Values = Read2RankArray<UInt64>(lengths[0], lengths[1]) };
                                break;
                            default:
                                throw new SerializationException($"Primitive Type {primitiveType} for binary arrays is not implemented");
                        }
                    }
                    else
                    {
                        throw new SerializationException($"Supported Rank in Binary Array is only 1 and 2 but got {rank}");
                    }
                }
                else
                {
                    throw new SerializationException($"Additional Info for Primitive Type is incorrect {aInfo}");
                }
            }
            else // Have to treat as object
            {
                // Each element here is a whole record, so null runs, references and nested objects
                // are handled by ReadArrayObjectValues.
                switch (rank)
                {
                    case 1:
                        result = new BinaryArray<object[]> { Values = ReadArrayObjectValues(lengths[0]) };
                        break;
                    case 2:
                        result = new BinaryArray<object[,]> { Values = ReadArrayObjectValues(lengths[0], lengths[1]) };
                        break;
                    default:
                        throw new SerializationException($"Supported Rank in Binary Array is only 1 and 2 but got {rank}");
                }
            }

            // The header fields are copied onto the result after the element switch, so all
            // branches share them.
            result.ObjectId = objectId;
            result.BinaryArrayTypeEnum = aType;
            result.Rank = rank;
            result.Lengths = lengths;
            result.LowerBounds = lowerBounds;
            result.TypeEnum = bType;
            result.AdditionalInfo = aInfo;

            // Registered only after all elements are read, so element records with ids are already
            // in the map.
            Record.ObjectIdMap.Add(result.ObjectId, result);

            return result;
        }

        /// <summary>
        /// Fills count slots from successive records. An ObjectNullMultiple record covers several
        /// slots: with count 5 and a run of 3 at i = 1, slots 1, 2 and 3 are nulled, i is set to 3,
        /// and the loop's increment moves on to slot 4. A single ObjectNull comes back from
        /// ReadRecord as null and fills one slot.
        /// </summary>
        private object[] ReadArrayObjectValues(int count)
        {
            var values = new object[count];
            for (var i = 0; i < count; i++)
            {
                var record = ReadRecord();
                if (record is ObjectNullMultiple nullMult)
                {
                    for (var j = 0; j < nullMult.Count; j++)
                    {
                        values[i + j] = null;
                    }
                    // Minus one because the for loop adds one after this step.
                    i += nullMult.Count - 1;
                }
                else
                {
                    values[i] = record;
                }
            }
            return values;
        }

        /// <summary>
        /// Reads count by count2 slots row by row. A null run that passes the end of a row carries
        /// on into the next row: with count2 = 3, a run of 4 at (i, 1) covers (i, 1), (i, 2), (i+1,
        /// 0) and (i+1, 1).
        /// </summary>
        private object[,] ReadArrayObjectValues(int count, int count2)
        {
            var values = new object[count, count2];
            for (var i = 0; i < count; i++)
            {
                for (var j = 0; j < count2; j++)
                {
                    var record = ReadRecord();
                    if (record is ObjectNullMultiple nullMult)
                    {
                        for (var n = 0; n < nullMult.Count; n++)
                        {
                            // The flat offset j + n is split into a row step and a column, so
                            // nulls past the row end land at the start of the following rows.
                            values[i + (j + n) / count2, (j + n) % count2] = null;
                        }
                        // Here j becomes the last nulled column counted from the row start. The
                        // division moves i down by whole rows and the modulo brings j back into
                        // range, so the inner loop's increment resumes right after the run. In the
                        // example, j becomes 4, i advances by one, j becomes 1, then 2.
                        j += nullMult.Count - 1;
                        i += j / count2;
                        j %= count2;
                    }
                    else
                    {
                        values[i, j] = record;
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// One type byte selects the reader, and each reader consumes exactly its own record bytes,
        /// so the stream stays aligned for the next call. Class and array readers call back into
        /// this method for nested records. ObjectNull returns null, MessageEnd returns a marker
        /// object, and an unknown type byte throws.
        /// </summary>
        private object ReadRecord()
        {
            var rType = (RecordTypeEnumeration)Read<byte>();

            object result;
            switch (rType)
            {
                case RecordTypeEnumeration.SerializedStreamHeader:
                    result = ReadSerializationHeaderRecord();
                    break;
                case RecordTypeEnumeration.BinaryLibrary:
                    result = ReadBinaryLibrary();
                    break;
                case RecordTypeEnumeration.ClassWithMembersAndTypes:
                    result = ReadClassWithMembersAndTypes();
                    break;
                case RecordTypeEnumeration.SystemClassWithMembersAndTypes:
                    result = ReadSystemClassWithMembersAndTypes();
                    break;
                case RecordTypeEnumeration.BinaryObjectString:
                    result = ReadBinaryObjectString();
                    break;
                case RecordTypeEnumeration.MemberReference:
                    result = ReadMemberReference();
                    break;
                case RecordTypeEnumeration.MemberPrimitiveTyped:
                    result = ReadMemberPrimitiveTyped();
                    break;
                case RecordTypeEnumeration.ArraySingleObject:
                    result = ReadArraySingleObject();
                    break;
                case RecordTypeEnumeration.ArraySinglePrimitive:
                    result = ReadArraySinglePrimitive();
                    break;
                case RecordTypeEnumeration.ArraySingleString:
                    result = ReadArraySingleString();
                    break;
                case RecordTypeEnumeration.BinaryArray:
                    result = ReadBinaryArray();
                    break;
                case RecordTypeEnumeration.ObjectNullMultiple256:
                    result = ReadObjectNullMultiple256();
                    break;
                case RecordTypeEnumeration.ObjectNullMultiple:
                    result = ReadObjectNullMultiple();
                    break;
                case RecordTypeEnumeration.ObjectNull:
                    result = null;
                    break;
                case RecordTypeEnumeration.ClassWithId:
                    result = ReadClassWithId();
                    break;
                case RecordTypeEnumeration.MessageEnd:
                    result = new MessageEnd();
                    break;
                default:
                    throw new SerializationException($"Record Type {rType} is not implemented");
            }

            return result;
        }

        /// <summary>
        /// The type name string is followed by the id of the library it belongs to.
        /// </summary>
        private ClassTypeInfo ReadClassTypeInfo()
        {
            var classTypeInfo = new ClassTypeInfo
            {
                TypeName = Read<string>(),
                LibraryId = Read<int>()
            };

            return classTypeInfo;
        }

        /// <summary>
        /// Member names are read MemberCount times right after the header. A zero count leaves the
        /// list empty, and the same count sizes the member type info that follows.
        /// </summary>
        private ClassInfo ReadClassInfo()
        {
            var classInfo = new ClassInfo
            {
                ObjectId = Read<int>(),
                Name = Read<string>(),
                MemberCount = Read<int>()
            };

            for (var i = 0; i < classInfo.MemberCount; i++)
            {
                classInfo.MemberNames.Add(Read<string>());
            }

            return classInfo;
        }

        /// <summary>
        /// The extra bytes depend on the binary type: a primitive type byte for Primitive and
        /// PrimitiveArray, a type name for SystemClass, and a name plus library id for Class.
        /// Strings, objects and their arrays have nothing extra; they get null so list positions
        /// stay aligned.
        /// </summary>
        private object ReadAdditionalTypeInfo(BinaryTypeEnumeration bType)
        {
            object result;

            switch (bType)
            {
                case BinaryTypeEnumeration.Primitive:
                    result = (PrimitiveTypeEnumeration)Read<byte>();
                    break;
                case BinaryTypeEnumeration.SystemClass:
                    result = Read<string>();
                    break;
                case BinaryTypeEnumeration.Class:
                    result = ReadClassTypeInfo();
                    break;
                case BinaryTypeEnumeration.PrimitiveArray:
                    result = (PrimitiveTypeEnumeration)Read<byte>();
                    break;
                case BinaryTypeEnumeration.String:
                    result = null;
                    break;
                case BinaryTypeEnumeration.StringArray:
                    result = null;
                    break;
                case BinaryTypeEnumeration.Object:
                    result = null;
                    break;
                case BinaryTypeEnumeration.ObjectArray:
                    result = null;
                    break;
                default:
                    throw new SerializationException($"BinaryType {bType} not implemented");
            }

            return result;
        }

        /// <summary>
        /// The stream stores all member type bytes first and only then all extra infos, so the two
        /// loops cannot be merged. Index i in BinaryTypeEnums and AdditionalInfos refers to the
        /// same member.
        /// </summary>
        private MemberTypeInfo ReadMemberTypeInfo(int count)
        {
            var memberTypeInfo = new MemberTypeInfo();

            for (var i = 0; i < count; i++)
            {
                memberTypeInfo.BinaryTypeEnums.Add((BinaryTypeEnumeration)Read<byte>());
            }

            foreach (var bType in memberTypeInfo.BinaryTypeEnums)
            {
                memberTypeInfo.AdditionalInfos.Add(ReadAdditionalTypeInfo(bType));
            }

            return memberTypeInfo;
        }

        /// <summary>
        /// Member values follow in member order. Non-primitive members are whole records read
        /// through ReadRecord, while primitive members are raw values whose type comes from the
        /// matching AdditionalInfos entry.
        /// </summary>
        private List<object> ReadClassMemberValues(MemberTypeInfo mInfo)
        {
            var results = new List<object>();

            for (var i = 0; i < mInfo.BinaryTypeEnums.Count; i++)
            {
                switch (mInfo.BinaryTypeEnums[i])
                {
                    case BinaryTypeEnumeration.StringArray:
                    case BinaryTypeEnumeration.ObjectArray:
                    case BinaryTypeEnumeration.Object:
                    case BinaryTypeEnumeration.Class:
                    case BinaryTypeEnumeration.SystemClass:
                    case BinaryTypeEnumeration.String:
                    case BinaryTypeEnumeration.PrimitiveArray:
                        results.Add(ReadRecord());
                        break;
                    case BinaryTypeEnumeration.Primitive:
                        
                        // The extra info at the same index names which primitive to read, since
                        // the binary type alone only says the value is primitive.
                        var pType = mInfo.AdditionalInfos[i];
                        if (pType is PrimitiveTypeEnumeration type)
                        {
                            results.Add(ReadPrimitiveValue(type));
                        }
                        else
                        {
                            throw new SerializationException(
                                $"Additional Info for Primitive Type is incorrect: {mInfo.AdditionalInfos[i]}");
                        }

                        break;
                    default:
                        throw new SerializationException($"Binary Type {mInfo.BinaryTypeEnums[i]} is not implemented");
                }
            }
            return results;
        }

        /// <summary>
        /// Maps a primitive type code to a raw read of the matching width. Null reads nothing,
        /// String reads a length-prefixed string, and any other code throws.
        /// </summary>
        private object ReadPrimitiveValue(PrimitiveTypeEnumeration type)
        {
            object output;
            switch (type)
            {
                case PrimitiveTypeEnumeration.Boolean:
                    output = Read<Boolean>();
                    break;
                case PrimitiveTypeEnumeration.Byte:
                    output = Read<Byte>();
                    break;
                case PrimitiveTypeEnumeration.Char:
                    output = Read<char>();
                    break;
                case PrimitiveTypeEnumeration.Double:
                    output = Read<double>();
                    break;
                case PrimitiveTypeEnumeration.Decimal:
                    output = Read<decimal>();
                    break;
                case PrimitiveTypeEnumeration.Int16:
                    output = Read<Int16>();
                    break;
                case PrimitiveTypeEnumeration.Int32:
                    output = Read<Int32>();
                    break;
                case PrimitiveTypeEnumeration.Int64:
                    output = Read<Int64>();
                    break;
                case PrimitiveTypeEnumeration.SByte:
                    output = Read<SByte>();
                    break;
                case PrimitiveTypeEnumeration.Single:
                    output = Read<Single>();
                    break;
                case PrimitiveTypeEnumeration.TimeSpan:
                    output = Read<TimeSpan>();
                    break;
                case PrimitiveTypeEnumeration.DateTime:
                    output = Read<DateTime>();
                    break;
                case PrimitiveTypeEnumeration.UInt16:
                    output = Read<UInt16>();
                    break;
                case PrimitiveTypeEnumeration.UInt32:
                    output = Read<UInt32>();
                    break;
                case PrimitiveTypeEnumeration.UInt64:
                    output = Read<UInt64>();
                    break;
                case PrimitiveTypeEnumeration.Null:
                    output = null;
                    break;
                case PrimitiveTypeEnumeration.String:
                    output = Read<string>();
                    break;
                default:
                    throw new SerializationException($"Primitive Type {type} is not implemented");
            }

            return output;
        }

        /// <summary>
        /// Picks the BinaryReader call by the requested type. Convert.ChangeType turns the already
        /// matching value into an object that can be cast to T. Decimal is stored as text, TimeSpan
        /// as an Int64 tick count and DateTime as a packed Int64. Any other T throws.
        /// </summary>
        private T Read<T>()
        {
            if (typeof(T) == typeof(string))
            {
                var v = InputStream.ReadString();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(Boolean))
            {
                var v = InputStream.ReadBoolean();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(Byte))
            {
                var v = InputStream.ReadByte();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(char))
            {
                var v = InputStream.ReadChar();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(double))
            {
                var v = InputStream.ReadDouble();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(decimal))
            {
                // Decimal is read as a length-prefixed UTF-8 string and parsed with the invariant
                // culture, so "12.5" becomes 12.5m whatever the machine's locale. Text that does
                // not parse makes decimal.Parse throw.
                return (T)Convert.ChangeType(decimal.Parse(ReadString(), CultureInfo.InvariantCulture), typeof(T));
            }
            if (typeof(T) == typeof(Int16))
            {
                var v = InputStream.ReadInt16();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(Int32))
            {
                var v = InputStream.ReadInt32();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(Int64))
            {
                var v = InputStream.ReadInt64();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(SByte))
            {
                var v = InputStream.ReadSByte();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(Single))
            {
                var v = InputStream.ReadSingle();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(TimeSpan))
            {
                // The Int64 is a tick count, so 10,000,000 reads as one second.
                return (T)Convert.ChangeType(new TimeSpan(InputStream.ReadInt64()), typeof(T));
            }
            if (typeof(T) == typeof(DateTime))
            {
                return (T)Convert.ChangeType(DateTimeFromBinaryRaw(InputStream.ReadInt64()), typeof(T));
            }
            if (typeof(T) == typeof(UInt16))
            {
                var v = InputStream.ReadUInt16();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(UInt32))
            {
                var v = InputStream.ReadUInt32();
                return (T)Convert.ChangeType(v, typeof(T));
            }
            if (typeof(T) == typeof(UInt64))
            {
                var v = InputStream.ReadUInt64();
                return (T)Convert.ChangeType(v, typeof(T));
            }

            throw new SerializationException($"Reading {typeof(T)} is not implemented");
        }

        /// <summary>
        /// The low 62 bits are the tick count and the top two bits the DateTimeKind: 0 Unspecified,
        /// 1 Utc, 2 Local. The unsigned shift keeps the sign bit from spreading into the kind.
        /// </summary>
        private DateTime DateTimeFromBinaryRaw(Int64 dateData)
        {
            var value = (dateData & 0x3FFFFFFFFFFFFFFF);
            var kind = (DateTimeKind)((ulong)dateData >> 62);
            return new DateTime(value, kind);
        }

        /// <summary>
        /// Decodes a 7-bit length prefix. Each byte gives 7 bits, lowest group first, and a set
        /// high bit means another byte follows; for example 0x85 0x01 gives 5 + (1 &lt;&lt; 7) =
        /// 133. A fifth byte that still has its high bit set throws. That many raw bytes are then
        /// read and decoded as UTF-8.
        /// </summary>
        private string ReadString()
        {
            var length = 0;
            var count = 0;
            for (var i = 0; i < 5; i++)
            {
                var b = InputStream.ReadByte();
                length += (b & 0x7F) << count;
                count += 7;

                if ((b & 0x80) == 0)
                {
                    break;
                }

                if (i == 4)
                {
                    throw new SerializationException($"Incorrect String length: {length}");
                }
            }

            var bytes = InputStream.ReadBytes(length);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Reads count raw elements back to back through Read&lt;T&gt;; a count of zero gives an
        /// empty array and reads no bytes.
        /// </summary>
        private T[] Read1RankArray<T>(int count) where T : struct
        {
            var result = new T[count];

            for (var i = 0; i < count; i++)
            {
                result[i] = Read<T>();
            }

            return result;
        }

        /// <summary>
        /// Fills row by row, the same order the values appear in the stream: all count2 values of
        /// row 0, then row 1, and so on.
        /// </summary>
        private T[,] Read2RankArray<T>(int count, int count2) where T : struct
        {
            var result = new T[count, count2];

            for (var i = 0; i < count; i++)
            {
                for (var j = 0; j < count2; j++)
                {
                    result[i, j] = Read<T>();
                }
            }

            return result;
        }
    }
}
