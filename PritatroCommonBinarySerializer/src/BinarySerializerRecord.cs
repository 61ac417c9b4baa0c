/*
 * Holds the records parsed from a binary-serialized stream (the header, libraries keyed by id, and
 * objects keyed by id) and walks the object graph from the header's root id in three ways: it
 * collects the types used, expands the graph into neutral BinarySerializerClass trees, or rebuilds
 * real instances through reflection. Deserialize first calls Verify, which calls GetTypes and
 * throws a SerializationException if any collected type matches no allowed entry. ObjectCacheMap
 * is shared scratch state. Each walk records visited object ids there so that cycles end and
 * references resolve, and each public entry point clears it in a finally block. When collecting
 * types, names are filtered: primitive names are skipped, framework collections and Nullable are
 * replaced by their generic arguments, and array names are dropped or stripped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Pritatro.Common.BinarySerializer
{
	internal class BinarySerializerRecord : IBinarySerializerRecord
	{
		/// <summary>
		/// Root record pointer for every walk. When it is null, GetTypes, Expand and Deserialize
		/// return null instead of walking.
		/// </summary>
		internal SerializationHeaderRecord HeaderInfo;
		/// <summary>
		/// Maps a library id to its assembly entry. Lookups use the indexer, so a class that refers
		/// to an unknown library id throws KeyNotFoundException.
		/// </summary>
		internal Dictionary<int, BinaryLibrary> LibraryIdMap = new Dictionary<int, BinaryLibrary>();
		/// <summary>
		/// Every record keyed by its id. This includes class records that later ClassWithId records
		/// point to through MetadataId, and the targets of MemberReference records.
		/// </summary>
		internal Dictionary<int, object> ObjectIdMap = new Dictionary<int, object>();
		/// <summary>
		/// Per-walk cache keyed by object id. GetTypes stores true as a visited marker, Expand
		/// stores BinarySerializerClass nodes, and Deserialize stores live instances. It must be
		/// empty when a walk starts, otherwise a true marker could be returned as a member value.
		/// </summary>
		internal Dictionary<int, object> ObjectCacheMap = new Dictionary<int, object>();

		/// <summary>
		/// Full names that AddType never reports. The check is an exact match, so "System.Int32" is
		/// skipped but "System.Int32[]" is handled earlier by the array rule.
		/// </summary>
		private readonly HashSet<string> _skippedBaseTypes = new HashSet<string>
		{
			typeof(bool).FullName,
			typeof(byte).FullName,
			typeof(char).FullName,
			typeof(double).FullName,
			typeof(decimal).FullName,
			typeof(short).FullName,
			typeof(int).FullName,
			typeof(long).FullName,
			typeof(sbyte).FullName,
			typeof(float).FullName,
			typeof(TimeSpan).FullName,
			typeof(DateTime).FullName,
			typeof(ushort).FullName,
			typeof(uint).FullName,
			typeof(ulong).FullName,
			typeof(string).FullName
		};

		/// <summary>
		/// Matched with StartsWith in AddType. A Nullable name is replaced by the types inside its
		/// brackets.
		/// </summary>
		private readonly List<string> _nullableSuffixes = new List<string>
		{
			"System.Nullable`1["
		};

		/// <summary>
		/// Name prefixes of framework collections. AddType records only their generic arguments,
		/// never the collection itself. Entries with no '[' (ArrayList, ByteEqualityComparer) have
		/// no arguments, so they add nothing at all.
		/// </summary>
		private readonly List<string> _collectionSuffixes = new List<string>
		{
			"System.Collections.Generic.Dictionary`2[",
			"System.Collections.Generic.KeyValuePair`2[",
			"System.Collections.Generic.ObjectEqualityComparer`1[",
			"System.Collections.Generic.ByteEqualityComparer",
			"System.Collections.Generic.GenericEqualityComparer`1[",
			"System.Collections.Generic.List`1[",
			"System.Collections.Generic.HashSet`1[",
			"System.Collections.Generic.Queue`1[",
			"System.Collections.ArrayList"
		};

		/// <summary>
		/// Simple assembly names, compared with the part of an assembly full name before its first
		/// comma. Only collections from these assemblies, or with no assembly given, are unwrapped.
		/// </summary>
		private readonly HashSet<string> _collectionAssemblies = new HashSet<string>
		{
			"mscorlib",
			"System",
			"System.Core"
		};

		/// <summary>
		/// Array name endings. AddType drops names that end with any of them, and
		/// AddGenericArgument strips them repeatedly so the element type is still recorded, e.g.
		/// "Foo[][]" becomes "Foo".
		/// </summary>
		private readonly List<string> _arrayPostfixes = new List<string>
		{
			"[][]",
			"[,]",
			"[]"
		};

		/// <summary>
		/// Gets all serialized types in file.
		/// </summary>
		/// <returns>IList of all types in BinarySerialized file.</returns>
		public IList<BinarySerializerTypeInfo> GetTypes()
		{
			// The finally block clears the visited markers even when a lookup throws, so a later
			// Expand or Deserialize starts with an empty cache.
			try
			{
				if (HeaderInfo == null)
				{
					// Returns null rather than an empty list. Verify treats null as nothing to
					// check and leaves NotExpectedTypes unset.
					return null;
				}

				// A set, so the same name and assembly reached from many objects is reported once,
				// as far as BinarySerializerTypeInfo equality allows.
				var typeList = new HashSet<BinarySerializerTypeInfo>();
				// A missing root id leaves obj null, so the walk adds nothing and an empty list is
				// returned.
				ObjectIdMap.TryGetValue(HeaderInfo.RootId, out object obj);

				GetTypes(obj, ref typeList);
				return typeList.ToList();
			}
			finally
			{
				ObjectCacheMap.Clear();
			}
		}

		/// <summary>
		/// Checks types used in serialized file agains allowed types.
		/// </summary>
		/// <param name="userAllowedTypes">IEnumerable of allowed types.</param>
		/// <returns>BinarySerializerVerificationResult which return the list of forbidden types.</returns>
		/// <exception cref="ArgumentNullException">Exception thrown when list of allowed types is null.</exception>
		public BinarySerializerVerificationResult Verify(IEnumerable<BinarySerializerTypeInfo> userAllowedTypes)
		{
			if (userAllowedTypes == null)
			{
				throw new ArgumentNullException(nameof(userAllowedTypes));
			}

			// GetTypes clears ObjectCacheMap on return, which is what lets Deserialize reuse the
			// cache for instances right after this call.
			var listTypeToCheck = GetTypes();
			var result = new BinarySerializerVerificationResult();
			if (listTypeToCheck != null)
			{
				var list = new List<BinarySerializerTypeInfo>();
				foreach (var typeToCheck in listTypeToCheck)
				{
					// A collected type passes when any allowed entry matches it exactly or by a
					// trailing '*' prefix. The allowed sequence is enumerated again for every
					// collected type.
					if (!userAllowedTypes.Any(x => AreTypesMatch(typeToCheck, x)))
					{
						list.Add(typeToCheck);
					}
				}

				// Set only when types were collected. With no header the result keeps its default
				// state.
				result.NotExpectedTypes = list;
			}

			return result;
		}

		/// <summary>
		/// Expand all file structures and translate it to primitive types like string, lists and custom class types.
		/// </summary>
		/// <returns>Instantiated type.</returns>
		public object Expand()
		{
			if (HeaderInfo == null)
			{
				return null;
			}

			// An unknown root id gives null, which ExpandElem returns unchanged.
			ObjectIdMap.TryGetValue(HeaderInfo.RootId, out object obj);
			try
			{
				return ExpandElem(obj);
			}
			finally
			{
				ObjectCacheMap.Clear();
			}
		}

		/// <summary>
		/// Creates an instance of binary serialized file with allowed class names.
		/// </summary>
		/// <param name="allowedTypes">List of allowed class names to be instantiated.</param>
		/// <param name="binder">Optional binder used to instantiating the class types.</param>
		/// <returns>Instantiated root object.</returns>
		public object Deserialize(IEnumerable<BinarySerializerTypeInfo> allowedTypes, SerializationBinder binder = null)
		{
			try
			{
				// Runs before any assembly is loaded or instance created, so a disallowed type
				// stops the process here. A null allowedTypes throws ArgumentNullException from
				// Verify.
				var verificationResult = Verify(allowedTypes);
				if (verificationResult.CheckFailed)
				{
					throw new SerializationException(
						$"Deserialization failed because following types were not allowed: {verificationResult}");
				}

				if (HeaderInfo == null)
				{
					return null;
				}

				ObjectIdMap.TryGetValue(HeaderInfo.RootId, out object obj);
				// Verify has already cleared the true markers left by GetTypes, so the cache now
				// holds only instances built by this walk.
				return DeserializeElem(obj, binder);
			}
			finally
			{
				ObjectCacheMap.Clear();
			}
		}

		/// <summary>
		/// Builds a name/assembly/members node for a user class. objectId is the id of this
		/// instance, which differs from the class record's own id when the call comes from a
		/// ClassWithId.
		/// </summary>
		private BinarySerializerClass ExpandNormalClass(ClassWithMembersAndTypes clazz, List<object> values, int objectId)
		{
			var tmpClass = new BinarySerializerClass
			{
				Type = clazz.ClassInfo.Name,
				Assembly = LibraryIdMap[clazz.LibraryId].LibraryName
			};
			// Registered before the members are expanded, so a member that refers back to this
			// object id gets this same node and recursion stops.
			ObjectCacheMap[objectId] = tmpClass;

			// values is read in parallel with MemberNames and must hold at least MemberCount
			// entries.
			for (var i = 0; i < clazz.ClassInfo.MemberCount; ++i)
			{
				tmpClass.Members.Add(clazz.ClassInfo.MemberNames[i], ExpandElem(values[i]));
			}

			return tmpClass;
		}

		/// <summary>
		/// Same as ExpandNormalClass, but system classes carry no library id, so Assembly stays
		/// unset.
		/// </summary>
		private BinarySerializerClass ExpandSystemClass(SystemClassWithMembersAndTypes clazz, List<object> values, int objectId)
		{
			var tmpClass = new BinarySerializerClass
			{
				Type = clazz.ClassInfo.Name,
			};
			ObjectCacheMap[objectId] = tmpClass;
			for (var i = 0; i < clazz.ClassInfo.MemberCount; ++i)
			{
				tmpClass.Members.Add(clazz.ClassInfo.MemberNames[i], ExpandElem(values[i]));
			}

			return tmpClass;
		}

		/// <summary>
		/// Returns the plain value for boxed primitives, strings, and primitive arrays of rank 1 or
		/// 2, unwrapping record wrappers. It returns null for anything else, which callers read as
		/// not handled here.
		/// </summary>
		private object ExpandNotNestedTypes(object obj)
		{
			// Already-unwrapped primitive values are returned as they are.
			switch (obj)
			{
				case bool _:
				case Int32 _:
				case Int16 _:
				case Int64 _:
				case UInt32 _:
				case UInt64 _:
				case UInt16 _:
				case Byte _:
				case Char _:
				case SByte _:
				case TimeSpan _:
				case DateTime _:
				case decimal _:
				case float _:
				case double _:
				case string _:
					return obj;
			}

			// Record wrappers whose payload is already a plain value or a typed primitive array.
			switch (obj)
			{
				case MemberPrimitiveTyped primitiveTyped:
					return primitiveTyped.Value;
				case ArraySinglePrimitive<bool[]> arraySinglePrimitive:
					return arraySinglePrimitive.Values;
				case ArraySinglePrimitive<Int32[]> arraySinglePrimitive1:
					return arraySinglePrimitive1.Values;
				case ArraySinglePrimitive<Int16[]> arraySinglePrimitive2:
					return arraySinglePrimitive2.Values;
				case ArraySinglePrimitive<Int64[]> arraySinglePrimitive3:
					return arraySinglePrimitive3.Values;
				case ArraySinglePrimitive<UInt32[]> arraySinglePrimitive4:
					return arraySinglePrimitive4.Values;
				case ArraySinglePrimitive<UInt64[]> arraySinglePrimitive5:
					return arraySinglePrimitive5.Values;
				case ArraySinglePrimitive<UInt16[]> arraySinglePrimitive6:
					return arraySinglePrimitive6.Values;
				case ArraySinglePrimitive<Byte[]> arraySinglePrimitive7:
					return arraySinglePrimitive7.Values;
				case ArraySinglePrimitive<Char[]> arraySinglePrimitive8:
					return arraySinglePrimitive8.Values;
				case ArraySinglePrimitive<SByte[]> arraySinglePrimitive9:
					return arraySinglePrimitive9.Values;
				case ArraySinglePrimitive<TimeSpan[]> arraySinglePrimitive10:
					return arraySinglePrimitive10.Values;
				case ArraySinglePrimitive<DateTime[]> arraySinglePrimitive11:
					return arraySinglePrimitive11.Values;
				case ArraySinglePrimitive<decimal[]> arraySinglePrimitive12:
					return arraySinglePrimitive12.Values;
				case ArraySinglePrimitive<float[]> arraySinglePrimitive13:
					return arraySinglePrimitive13.Values;
				case ArraySinglePrimitive<double[]> arraySinglePrimitive14:
					return arraySinglePrimitive14.Values;
				case BinaryArray<bool[]> binaryArray:
					return binaryArray.Values;
				case BinaryArray<Int32[]> binaryArray1:
					return binaryArray1.Values;
				case BinaryArray<Int16[]> binaryArray2:
					return binaryArray2.Values;
				case BinaryArray<Int64[]> binaryArray3:
					return binaryArray3.Values;
				case BinaryArray<UInt32[]> binaryArray4:
					return binaryArray4.Values;
				case BinaryArray<UInt64[]> binaryArray5:
					return binaryArray5.Values;
				case BinaryArray<UInt16[]> binaryArray6:
					return binaryArray6.Values;
				case BinaryArray<Byte[]> binaryArray7:
					return binaryArray7.Values;
				case BinaryArray<Char[]> binaryArray8:
					return binaryArray8.Values;
				case BinaryArray<SByte[]> binaryArray9:
					return binaryArray9.Values;
				case BinaryArray<TimeSpan[]> binaryArray10:
					return binaryArray10.Values;
				case BinaryArray<DateTime[]> binaryArray11:
					return binaryArray11.Values;
				case BinaryArray<decimal[]> binaryArray12:
					return binaryArray12.Values;
				case BinaryArray<float[]> binaryArray13:
					return binaryArray13.Values;
				case BinaryArray<double[]> binaryArray14:
					return binaryArray14.Values;
				case BinaryArray<bool[,]> binaryArray15:
					return binaryArray15.Values;
				case BinaryArray<Int32[,]> binaryArray16:
					return binaryArray16.Values;
				case BinaryArray<Int16[,]> binaryArray17:
					return binaryArray17.Values;
				case BinaryArray<Int64[,]> binaryArray18:
					return binaryArray18.Values;
				case BinaryArray<UInt32[,]> binaryArray19:
					return binaryArray19.Values;
				case BinaryArray<UInt64[,]> binaryArray20:
					return binaryArray20.Values;
				case BinaryArray<UInt16[,]> binaryArray21:
					return binaryArray21.Values;
				case BinaryArray<Byte[,]> binaryArray22:
					return binaryArray22.Values;
				case BinaryArray<Char[,]> binaryArray23:
					return binaryArray23.Values;
				case BinaryArray<SByte[,]> binaryArray24:
					return binaryArray24.Values;
				case BinaryArray<TimeSpan[,]> binaryArray25:
					return binaryArray25.Values;
				case BinaryArray<DateTime[,]> binaryArray26:
					return binaryArray26.Values;
				case BinaryArray<decimal[,]> binaryArray27:
					return binaryArray27.Values;
				case BinaryArray<float[,]> binaryArray28:
					return binaryArray28.Values;
				case BinaryArray<double[,]> binaryArray29:
					return binaryArray29.Values;
				case BinaryObjectString binaryObjectString:
					return binaryObjectString.Value;
				default:
					// null tells ExpandElem and DeserializeElem to try the nested record kinds.
					return null;
			}
		}

		/// <summary>
		/// Recursive dispatcher behind Expand. Primitives come back as values, classes become
		/// BinarySerializerClass trees, and object or string arrays become object[] or string[]
		/// (rank 1) or T[,] (rank 2).
		/// </summary>
		private object ExpandElem(object obj)
		{
			if (obj == null)
			{
				return null;
			}

			// A primitive record whose value is itself null is not caught here and falls through
			// to the switch below.
			var tmpNotNull = ExpandNotNestedTypes(obj);
			if (tmpNotNull != null)
			{
				return tmpNotNull;
			}

			switch (obj)
			{
				case ClassWithMembersAndTypes classWithMembersAndType:
					return ExpandNormalClass(classWithMembersAndType, classWithMembersAndType.Values, classWithMembersAndType.ClassInfo.ObjectId);
				case SystemClassWithMembersAndTypes systemClass:
					return ExpandSystemClass(systemClass, systemClass.Values, systemClass.ClassInfo.ObjectId);
				// ClassWithId reuses the class layout of an earlier record found under MetadataId,
				// but carries its own values and object id. For example, a second instance of the
				// same class is built from the first record's member names.
				case ClassWithId classWithId:
					{
						// The indexer throws KeyNotFoundException when MetadataId is not a known
						// record.
						switch (ObjectIdMap[classWithId.MetadataId])
						{
							case ClassWithMembersAndTypes classWithMembersAndTypes:
								return ExpandNormalClass(classWithMembersAndTypes, classWithId.Values, classWithId.ObjectId);
							case SystemClassWithMembersAndTypes systemClassWithMembersAndTypes:
								return ExpandSystemClass(systemClassWithMembersAndTypes, classWithId.Values, classWithId.ObjectId);
						}

						throw new SerializationException($"Deserialization of type {obj.GetType()} is not supported");
					}
				// A cache hit returns the node already built for that id, so shared objects stay
				// shared in the tree. Otherwise the target is expanded, and if it is a class it
				// registers itself under its id.
				case MemberReference memberRef:
					if (ObjectCacheMap.TryGetValue(memberRef.IdRef, out object expanded))
					{
						return expanded;
					}

					return ExpandElem(ObjectIdMap[memberRef.IdRef]);
				case BinaryArray<object[]> binArray:
					{
						if (binArray.Values == null)
						{
							throw new SerializationException("BinaryArray values is empty");
						}

						// The element type decides the result array type: string elements give
						// string[] and every other element type gives object[]. Only the first
						// length is used.
						if (binArray.TypeEnum == BinaryTypeEnumeration.String)
						{
							return ExpandRank1Array<string>(binArray.Lengths[0], binArray.Values);
						}

						return ExpandRank1Array<object>(binArray.Lengths[0], binArray.Values);
					}
				// Rank-2 form of the case above, sized by Lengths[0] rows and Lengths[1] columns.
				case BinaryArray<object[,]> binRank2Array:
					{
						if (binRank2Array.Values == null)
						{
							throw new SerializationException("BinaryArray values is empty");
						}

						if (binRank2Array.TypeEnum == BinaryTypeEnumeration.String)
						{
							return ExpandRank2Array<string>(binRank2Array.Lengths[0], binRank2Array.Lengths[1], binRank2Array.Values);
						}

						return ExpandRank2Array<object>(binRank2Array.Lengths[0], binRank2Array.Lengths[1], binRank2Array.Values);
					}
				case ArraySingleString singleString:
					return ExpandRank1Array<string>(singleString.ArrayInfo.Length, singleString.Values);
				case ArraySingleObject singleObject:
					return ExpandRank1Array<object>(singleObject.ArrayInfo.Length, singleObject.Values);
				default:
					throw new SerializationException($"Deserialization of type {obj.GetType()} is not supported");
			}
		}

		/// <summary>
		/// The (T) cast needs each expanded element to be a T or null. With T = string, an element
		/// that expands to anything else throws InvalidCastException.
		/// </summary>
		private T[] ExpandRank1Array<T>(int length, object[] values)
		{
			var array = new T[length];
			for (var i = 0; i < length; ++i)
			{
				array[i] = (T)ExpandElem(values[i]);
			}

			return array;
		}

		/// <summary>
		/// Fills row by row. values must be at least length1 by length2.
		/// </summary>
		private T[,] ExpandRank2Array<T>(int length1, int length2, object[,] values)
		{
			var array = new T[length1, length2];
			for (var i = 0; i < length1; ++i)
			{
				for (var j = 0; j < length2; ++j)
				{
					array[i, j] = (T)ExpandElem(values[i, j]);
				}
			}

			return array;
		}

		/// <summary>
		/// Either an exact match by equality, or a wildcard. An allowed Type ending in '*' matches
		/// any type name that starts with the text before the '*', as long as the assembly name
		/// strings are equal. For example, "App.Models.*" in assembly "App" matches
		/// "App.Models.Order" in "App" but not in "App.Tests".
		/// </summary>
		private bool AreTypesMatch(BinarySerializerTypeInfo typeToCheck, BinarySerializerTypeInfo allowedType)
		{
			if (allowedType.Equals(typeToCheck))
			{
				return true;
			}

			if (allowedType.Type != null && typeToCheck.Type != null &&
				allowedType.Type.EndsWith("*"))
			{
				// check if at least class beginning match
				var classMatch = typeToCheck.Type.StartsWith(allowedType.Type.Remove(allowedType.Type.Length - 1));
				var assemblyMatch = typeToCheck.AssemblyName == allowedType.AssemblyName;
				if (classMatch && assemblyMatch)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The order of checks matters: array names are dropped first, then framework collections
		/// and Nullable are unwrapped, then primitives are skipped, and only what remains is
		/// recorded. For example, "System.Collections.Generic.List`1[[Foo, Lib]]" with assembly
		/// "mscorlib, ..." passes the assembly check because "mscorlib" is in
		/// _collectionAssemblies, so only Foo from Lib is added.
		/// </summary>
		private void AddType(string typeName, string assembly, ref HashSet<BinarySerializerTypeInfo> typeList)
		{
			if (typeName == null)
			{
				return;
			}

			if (_arrayPostfixes.Any(typeName.EndsWith))
			{
				return;
			}

			// The assembly condition means a class that shares a collection's name but lives in
			// another assembly is recorded under its own name instead of being unwrapped.
			if (_collectionSuffixes.Any(typeName.StartsWith) && (assembly == null || _collectionAssemblies.Contains(assembly.Split(',')[0].Trim())))
			{
				AddGenericArguments(typeName, ref typeList);
				return;
			}

			if (_nullableSuffixes.Any(typeName.StartsWith))
			{
				AddGenericArguments(typeName, ref typeList);
				return;
			}

			if (_skippedBaseTypes.Contains(typeName))
			{
				return;
			}

			typeList.Add(new BinarySerializerTypeInfo(typeName, assembly));
		}

		/// <summary>
		/// Splits the text after the first '[' into top-level arguments by tracking bracket depth.
		/// A comma at depth 0 ends one argument, and the closing bracket that takes depth below 0
		/// ends the last one and stops the loop. If there is no '[', open is -1 and the loop never
		/// runs.
		/// </summary>
		private void AddGenericArguments(string typeName, ref HashSet<BinarySerializerTypeInfo> typeList)
		{
			var open = typeName.IndexOf('[');
			var depth = 0;
			var start = open + 1;
			for (var i = start; open >= 0 && i < typeName.Length && depth >= 0; ++i)
			{
				// Trace for "D`2[[A, L1],[B, L2]]": the inner brackets go to depth 1 and back to
				// 0, the comma at depth 0 emits "[A, L1]", and the final ']' at depth -1 emits
				// "[B, L2]".
				depth += typeName[i] == '[' ? 1 : typeName[i] == ']' ? -1 : 0;
				if ((typeName[i] == ',' && depth == 0) || depth < 0)
				{
					AddGenericArgument(typeName.Substring(start, i - start).Trim(), ref typeList);
					start = i + 1;
				}
			}
		}

		/// <summary>
		/// Turns one argument such as "[Foo[], Lib, Culture=neutral]" into a type name and an
		/// assembly. It removes one outer bracket pair, then splits at the first comma at depth 0.
		/// This gives "Foo[]" and "Lib, Culture=neutral".
		/// </summary>
		private void AddGenericArgument(string argument, ref HashSet<BinarySerializerTypeInfo> typeList)
		{
			if (argument.StartsWith("[") && argument.EndsWith("]"))
			{
				argument = argument.Substring(1, argument.Length - 2);
			}

			var depth = 0;
			var comma = argument.Length;
			// The loop stops as soon as comma is moved off its sentinel value argument.Length. If
			// there is no top-level comma, the whole argument is the type name and assembly stays
			// null.
			for (var i = 0; i < argument.Length && comma == argument.Length; ++i)
			{
				depth += argument[i] == '[' ? 1 : argument[i] == ']' ? -1 : 0;
				comma = argument[i] == ',' && depth == 0 ? i : comma;
			}

			var typeName = argument.Substring(0, comma).Trim();
			var assembly = comma < argument.Length ? argument.Substring(comma + 1).Trim() : null;
			// Strips every array ending, because AddType would otherwise drop an array name
			// entirely. "Foo[]" becomes "Foo" and is then recorded.
			while (_arrayPostfixes.FirstOrDefault(typeName.EndsWith) is string postfix)
			{
				typeName = typeName.Remove(typeName.Length - postfix.Length);
			}

			// A core-library assembly is passed as null, the same as system class records. This
			// lets nested framework generics unwrap again and lets names like System.Int32 be
			// skipped.
			AddType(typeName, assembly?.Split(',')[0].Trim() == "mscorlib" ? null : assembly, ref typeList);
		}

		/// <summary>
		/// An additional-info entry names a member's type. A ClassTypeInfo gives a name and a
		/// library, a string gives a system class name with no assembly, and any other kind of
		/// entry adds nothing.
		/// </summary>
		private void GetAdditionalInfoTypes(object obj, ref HashSet<BinarySerializerTypeInfo> typeList)
		{
			if (obj == null)
			{
				return;
			}

			if (obj is ClassTypeInfo classTypeInfo)
			{
				AddType(classTypeInfo.TypeName, LibraryIdMap[classTypeInfo.LibraryId].LibraryName, ref typeList);
			}

			if (obj is string currentType)
			{
				AddType(currentType, null, ref typeList);
			}
		}

		/// <summary>
		/// Depth-first collection of type names. Class records mark their object id as visited
		/// before descending, and a MemberReference is followed only when its target id is
		/// unvisited, which ends the walk on cyclic graphs. Record kinds with no case here add
		/// nothing.
		/// </summary>
		private void GetTypes(object obj, ref HashSet<BinarySerializerTypeInfo> typeList)
		{
			if (obj == null)
			{
				return;
			}

			switch (obj)
			{
				case ClassWithMembersAndTypes classWithMembersAndType:
					var className = classWithMembersAndType.ClassInfo.Name;
					// The class itself, the declared types of its members, and then each member
					// value are all collected.
					AddType(className, LibraryIdMap[classWithMembersAndType.LibraryId].LibraryName, ref typeList);
					ObjectCacheMap[classWithMembersAndType.ClassInfo.ObjectId] = true;
					foreach (var additionalInfo in classWithMembersAndType.MemberTypeInfo.AdditionalInfos)
					{
						GetAdditionalInfoTypes(additionalInfo, ref typeList);
					}

					foreach (var value in classWithMembersAndType.Values)
					{
						GetTypes(value, ref typeList);
					}

					break;
				case SystemClassWithMembersAndTypes systemClass:
					className = systemClass.ClassInfo.Name;
					// System classes have no library id, so they are recorded with a null
					// assembly.
					AddType(className, null, ref typeList);
					ObjectCacheMap[systemClass.ClassInfo.ObjectId] = true;
					foreach (var additionalInfo in systemClass.MemberTypeInfo.AdditionalInfos)
					{
						GetAdditionalInfoTypes(additionalInfo, ref typeList);
					}

					foreach (var value in systemClass.Values)
					{
						GetTypes(value, ref typeList);
					}

					break;
				// Visits the metadata record so the shared class and its member types are
				// recorded. This also marks that record's id and walks that record's own values.
				case ClassWithId classWithId:
					ObjectCacheMap[classWithId.ObjectId] = true;
					GetTypes(ObjectIdMap[classWithId.MetadataId], ref typeList);
					foreach (var value in classWithId.Values)
					{
						GetTypes(value, ref typeList);
					}

					break;
				case MemberReference memberRef:
					if (!ObjectCacheMap.ContainsKey(memberRef.IdRef))
					{
						GetTypes(ObjectIdMap[memberRef.IdRef], ref typeList);
					}

					break;
				case ArraySingleObject singleObject:
					for (int j = 0; j < singleObject.ArrayInfo.Length; ++j)
					{
						GetTypes(singleObject.Values[j], ref typeList);
					}

					break;
				// The array's element type comes from AdditionalInfo. Values?[j] passes null for
				// every slot when the values array is absent, and null adds nothing.
				case BinaryArray<object[]> binArray:
					GetAdditionalInfoTypes(binArray.AdditionalInfo, ref typeList);
					for (int j = 0; j < binArray.Lengths[0]; ++j)
					{
						GetTypes(binArray.Values?[j], ref typeList);
					}

					break;
				case BinaryArray<object[,]> binRank2Array:
					GetAdditionalInfoTypes(binRank2Array.AdditionalInfo, ref typeList);
					for (int j = 0; j < binRank2Array.Lengths[0]; ++j)
					{
						for (int k = 0; k < binRank2Array.Lengths[1]; ++k)
						{
							GetTypes(binRank2Array.Values?[j, k], ref typeList);
						}
					}

					break;
			}
		}

		/// <summary>
		/// Recursive dispatcher behind Deserialize. It follows the same record shapes as
		/// ExpandElem, but loads real types (asking the binder first) and builds typed arrays and
		/// live instances.
		/// </summary>
		private object DeserializeElem(object obj, SerializationBinder binder)
		{
			if (obj == null)
			{
				return null;
			}

			var tmpNotNull = ExpandNotNestedTypes(obj);
			if (tmpNotNull != null)
			{
				return tmpNotNull;
			}

			switch (obj)
			{
				case ClassWithMembersAndTypes classWithMembersAndTypes:
					return DeserializeNormalClass(classWithMembersAndTypes, classWithMembersAndTypes.Values, binder, classWithMembersAndTypes.ClassInfo.ObjectId);
				case SystemClassWithMembersAndTypes systemClass:
					return DeserializeSystemClass(systemClass, systemClass.Values, binder, systemClass.ClassInfo.ObjectId);
				case ClassWithId classWithId:
					switch (ObjectIdMap[classWithId.MetadataId])
					{
						case ClassWithMembersAndTypes classWithMembersAndTypes:
							return DeserializeNormalClass(classWithMembersAndTypes, classWithId.Values, binder, classWithId.ObjectId);
						case SystemClassWithMembersAndTypes systemClassWithMembersAndTypes:
							return DeserializeSystemClass(systemClassWithMembersAndTypes, classWithId.Values, binder, classWithId.ObjectId);
					}

					throw new SerializationException($"Deserialization of type {obj.GetType()} is not supported");
				// A cache hit returns the same instance, so shared references are kept. A
				// reference back to an object still being built gets the partly filled instance.
				case MemberReference memberRef:
					if (ObjectCacheMap.TryGetValue(memberRef.IdRef, out object typeObj))
					{
						return typeObj;
					}

					return DeserializeElem(ObjectIdMap[memberRef.IdRef], binder);
				case BinaryArray<object[]> binArray:
					if (binArray.Values == null)
						throw new SerializationException("BinaryArray values is empty");

					if (binArray.TypeEnum == BinaryTypeEnumeration.String)
					{
						return DeserializeRank1Array<string>(binArray.Lengths[0], binArray.Values, binder);
					}
					else if (binArray.TypeEnum == BinaryTypeEnumeration.PrimitiveArray)
					{
						if (binArray.AdditionalInfo is PrimitiveTypeEnumeration primitiveTypeEnumeration)
						{
							switch (primitiveTypeEnumeration)
							{
								case PrimitiveTypeEnumeration.Boolean:
									return DeserializeRank1JaggedArray<bool>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Byte:
									return DeserializeRank1JaggedArray<byte>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Char:
									return DeserializeRank1JaggedArray<char>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Double:
									return DeserializeRank1JaggedArray<double>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Decimal:
									return DeserializeRank1JaggedArray<decimal>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Int16:
									return DeserializeRank1JaggedArray<short>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Int32:
									return DeserializeRank1JaggedArray<int>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Int64:
									return DeserializeRank1JaggedArray<long>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.SByte:
									return DeserializeRank1JaggedArray<sbyte>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.Single:
									return DeserializeRank1JaggedArray<float>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.TimeSpan:
									return DeserializeRank1JaggedArray<TimeSpan>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.DateTime:
									return DeserializeRank1JaggedArray<DateTime>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.UInt16:
									return DeserializeRank1JaggedArray<ushort>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.UInt32:
									return DeserializeRank1JaggedArray<uint>(binArray.Lengths[0], binArray.Values, binder);
								case PrimitiveTypeEnumeration.UInt64:
									return DeserializeRank1JaggedArray<ulong>(binArray.Lengths[0], binArray.Values, binder);
								default:
									throw new SerializationException($"Primitive Type {primitiveTypeEnumeration} for binary arrays is not implemented");
							}
						}
					}
					else if (binArray.TypeEnum == BinaryTypeEnumeration.StringArray)
					{
						// Each element is expected to come back as string[] or null.
						return DeserializeRank1JaggedArray<string>(binArray.Lengths[0], binArray.Values, binder);
					}
					else if (binArray.TypeEnum == BinaryTypeEnumeration.SystemClass)
					{
						var typeInfo = binArray.AdditionalInfo as string;
						// Array.CreateInstance gives an array of the loaded element type. SetValue
						// throws if an element is not assignable to it.
						var array = Array.CreateInstance(LoadSystemClass(typeInfo, binder), binArray.Lengths[0]);
						for (int i = 0; i < binArray.Lengths[0]; ++i)
						{
							array.SetValue(DeserializeElem(binArray.Values[i], binder), i);
						}

						return array;
					}
					else if (binArray.TypeEnum == BinaryTypeEnumeration.Class)
					{
						var classInfoArray = binArray.AdditionalInfo as ClassTypeInfo;
						if (classInfoArray == null)
						{
							throw new SerializationException("Type is null");
						}

						var assemblyName = LibraryIdMap[classInfoArray.LibraryId].LibraryName;
						var typeName = classInfoArray.TypeName;
						// The element type comes from the array's ClassTypeInfo and the library it
						// names, resolved through the binder when one is given.
						var array = Array.CreateInstance(LoadNormalClass(assemblyName, typeName, binder), binArray.Lengths[0]);
						for (int i = 0; i < binArray.Lengths[0]; ++i)
						{
							array.SetValue(DeserializeElem(binArray.Values[i], binder), i);
						}

						return array;
					}

					// Fallback for every other element type, such as Object, which gives a plain
					// object[].
					return DeserializeRank1Array<object>(binArray.Lengths[0], binArray.Values, binder);
				case BinaryArray<object[,]> binRank2Array:
					if (binRank2Array.Values == null)
						throw new SerializationException("BinaryArray values is empty");
					if (binRank2Array.TypeEnum == BinaryTypeEnumeration.String)
					{
						return DeserializeRank2Array<string>(binRank2Array.Lengths[0], binRank2Array.Lengths[1], binRank2Array.Values, binder);
					}
					else if (binRank2Array.TypeEnum == BinaryTypeEnumeration.SystemClass)
					{
						// Rank-2 typed arrays use the same element-type lookup as the rank-1
						// cases, sized by Lengths[0] and Lengths[1].
						var typeInfo = binRank2Array.AdditionalInfo as string;
						var array = Array.CreateInstance(LoadSystemClass(typeInfo, binder), binRank2Array.Lengths[0], binRank2Array.Lengths[1]);
						for (int i = 0; i < binRank2Array.Lengths[0]; ++i)
						{
							for (int j = 0; j < binRank2Array.Lengths[1]; ++j)
							{
								array.SetValue(DeserializeElem(binRank2Array.Values[i, j], binder), i, j);
							}
						}

						return array;
					}
					else if (binRank2Array.TypeEnum == BinaryTypeEnumeration.Class)
					{
						var classInfoArray = binRank2Array.AdditionalInfo as ClassTypeInfo;
						if (classInfoArray == null)
						{
							throw new SerializationException("Type is null");
						}

						var assemblyName = LibraryIdMap[classInfoArray.LibraryId].LibraryName;
						var typeName = classInfoArray.TypeName;
						var array = Array.CreateInstance(LoadNormalClass(assemblyName, typeName, binder), binRank2Array.Lengths[0], binRank2Array.Lengths[1]);
						for (int i = 0; i < binRank2Array.Lengths[0]; ++i)
						{
							for (int j = 0; j < binRank2Array.Lengths[1]; ++j)
							{
								array.SetValue(DeserializeElem(binRank2Array.Values[i, j], binder), i, j);
							}
						}

						return array;
					}

					return DeserializeRank2Array<object>(binRank2Array.Lengths[0], binRank2Array.Lengths[1], binRank2Array.Values, binder);
				case ArraySingleString singleString:
					return DeserializeRank1Array<string>(singleString.ArrayInfo.Length, singleString.Values, binder);
				case ArraySingleObject singleObject:
					return DeserializeRank1Array<object>(singleObject.ArrayInfo.Length, singleObject.Values, binder);
				default:
					throw new SerializationException($"Deserialization of type {obj.GetType()} is not supported");
			}
		}

		/// <summary>
		/// Each slot must deserialize to T[] or null. For example, an
		/// ArraySinglePrimitive&lt;int[]&gt; element yields int[] through ExpandNotNestedTypes.
		/// </summary>
		private T[][] DeserializeRank1JaggedArray<T>(int length, object[] values, SerializationBinder binder)
		{
			var array = new T[length][];
			for (var i = 0; i < length; ++i)
			{
				array[i] = (T[])DeserializeElem(values[i], binder);
			}

			return array;
		}

		/// <summary>
		/// The (T) cast throws InvalidCastException when an element does not deserialize to T or
		/// null.
		/// </summary>
		private T[] DeserializeRank1Array<T>(int length, object[] values, SerializationBinder binder)
		{
			var array = new T[length];
			for (var i = 0; i < length; ++i)
			{
				array[i] = (T)DeserializeElem(values[i], binder);
			}

			return array;
		}

		private T[,] DeserializeRank2Array<T>(int length1, int length2, object[,] values, SerializationBinder binder)
		{
			var array = new T[length1, length2];
			for (var i = 0; i < length1; ++i)
			{
				for (var j = 0; j < length2; ++j)
				{
					array[i, j] = (T)DeserializeElem(values[i, j], binder);
				}
			}

			return array;
		}

		/// <summary>
		/// Member names of inherited fields can carry a "Type+" prefix, so the current type's Name
		/// plus '+' is removed before the lookup, and base types are searched recursively. For
		/// example, member "Base+_id" on Derived: "Derived+" is not present, so the lookup on
		/// Derived fails. On Base the prefix is stripped, and "_id" is found.
		/// </summary>
		private FieldInfo GetField(Type type, string typeName)
		{
			var field = type.GetField(typeName.Replace(type.Name + "+", ""), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);

			if (field == null && type.BaseType != null)
			{
				field = GetField(type.BaseType, typeName);
			}

			return field;
		}

		/// <summary>
		/// Tries the full assembly name first and ignores any failure, then falls back to the
		/// simple name. Exceptions from that second load reach the caller.
		/// </summary>
		private Assembly LoadAssembly(AssemblyName an)
		{
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(an);
			}
			catch (Exception) { }
			if (assembly != null)
			{
				return assembly;
			}

			assembly = Assembly.Load(an.Name);
			return assembly;
		}

		private Type GetType(string typeName)
		{
			// The resolver prefers assemblies already loaded in the AppDomain, first by full name,
			// then by simple name, and only then loads one. The type is then looked up in that
			// assembly, or through Type.GetType when no assembly was given.
			var type = Type.GetType(typeName, (an) =>
			{
				var assembliesList = AppDomain.CurrentDomain.GetAssemblies();
				var assembly = assembliesList?.Where(z => z.FullName == an.FullName).FirstOrDefault();
				if (assembly != null)
				{
					return assembly;
				}

				assembly = assembliesList?.Where(z => z.GetName().Name == an.Name).FirstOrDefault();
				if (assembly != null)
				{
					return assembly;
				}

				return LoadAssembly(an);
			}, (a, n, ic) => a != null ? a.GetType(n, false, ic) : Type.GetType(n, false, ic), true);

			if (type == null)
			{
				throw new SerializationException($"Cannot get Type information: '${typeName}'");
			}

			return type;
		}

		private Type LoadSystemClass(string typeName, SerializationBinder binder)
		{
			if (typeName == null)
			{
				throw new SerializationException("Type is null");
			}

			// The binder gets the first chance, with a null assembly because system class names
			// carry no library. A null result falls back to normal resolution.
			var binderType = binder?.BindToType(null, typeName);
			if (binderType != null)
			{
				return binderType;
			}

			var type = GetType(typeName);

			if (type == null)
			{
				throw new SerializationException($"Type '${typeName}' cannot be loaded");
			}

			return type;
		}

		private Type LoadNormalClass(string assemblyName, string typeName, SerializationBinder binder)
		{
			if (assemblyName == null)
			{
				throw new SerializationException("Assembly is null");
			}

			if (typeName == null)
			{
				throw new SerializationException("Type is null");
			}

			// The binder receives the library name and type name. A non-null result skips assembly
			// loading entirely.
			var binderType = binder?.BindToType(assemblyName, typeName);
			if (binderType != null)
			{
				return binderType;
			}

			var assembly = LoadAssembly(new AssemblyName(assemblyName));

			if (assembly == null)
			{
				throw new SerializationException($"Assembly '${assemblyName}' cannot be loaded");
			}

			var type = assembly.GetType(typeName);

			if (type == null)
			{
				// InstantiateClass relies on the shape of this message and the one in
				// LoadSystemClass: both start with "Type " and end with " cannot be loaded". The
				// "Assembly ..." message above does not match and is rethrown.
				throw new SerializationException($"Type '${typeName}' from assembly '${assemblyName}' cannot be loaded");
			}

			return type;
		}

		/// <summary>
		/// Creates an instance without running a constructor and registers it in the cache before
		/// its members are built. Members are then supplied in one of two ways: through a
		/// (SerializationInfo, StreamingContext) constructor when the type declares one, or by
		/// setting matching fields directly. Cache.Add throws ArgumentException if the id is
		/// already present.
		/// </summary>
		private object InstantiateClass(Type type, ClassInfo clazz, List<object> values, SerializationBinder binder, int objectId)
		{
			object obj;

			var ctorObj = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(SerializationInfo), typeof(StreamingContext) }, null);
			if (ctorObj != null)
			{
				obj = FormatterServices.GetUninitializedObject(type);
				ObjectCacheMap.Add(objectId, obj);
				var info = new SerializationInfo(type, new FormatterConverter());
				for (var i = 0; i < clazz.MemberCount; ++i)
				{
					// A member whose type cannot be loaded (matched by the message shape) is left
					// out of SerializationInfo, so the constructor sees it as missing. Every other
					// SerializationException is rethrown.
					bool skipMember = false;
					object valueObj = null;
					try
					{
						valueObj = DeserializeElem(values[i], binder);
					}
					catch (SerializationException serializationException)
					{
						if (serializationException.Message.StartsWith("Type ") && serializationException.Message.EndsWith(" cannot be loaded"))
						{
							skipMember = true;
						}
						else
						{
							throw;
						}
					}
					if (!skipMember)
						info.AddValue(clazz.MemberNames[i], valueObj);
				}

				// Runs the constructor on the already-registered object, so references gathered
				// while reading its members point to this same instance. A default
				// StreamingContext is passed.
				ctorObj.Invoke(obj, new object[] { info, (new StreamingContext()) });
			}
			else
			{
				obj = FormatterServices.GetUninitializedObject(type);
				ObjectCacheMap.Add(objectId, obj);
				if (obj != null)
				{
					for (var i = 0; i < clazz.MemberCount; ++i)
					{
						// Members with no matching field on the type or its bases are skipped
						// without error.
						var fieldInfo = GetField(type, clazz.MemberNames[i]);
						if (fieldInfo != null)
						{
							fieldInfo.SetValue(obj, DeserializeElem(values[i], binder));
						}
					}
				}
			}

			if (obj != null)
			{
				// Looked up by name with a single object parameter, and invoked with a null
				// argument. It runs as soon as this object's own members are set, before any
				// object that contains it is finished.
				var methodInfo = type.GetMethod("OnDeserialization", new Type[] { typeof(Object) });
				if (methodInfo != null)
				{
					methodInfo.Invoke(obj, new object[] { null });
				}
			}
			else
			{
				throw new SerializationException($"Failed to create instance of: '${type.FullName}'");
			}

			return obj;
		}

		/// <summary>
		/// A user class resolves its type from the library named by the record. The instance is
		/// then built under the object id given by the caller.
		/// </summary>
		private object DeserializeNormalClass(ClassWithMembersAndTypes clazz, List<object> values, SerializationBinder binder, int objectId)
		{
			var assemblyName = LibraryIdMap[clazz.LibraryId].LibraryName;
			var typeName = clazz.ClassInfo.Name;
			var type = LoadNormalClass(assemblyName, typeName, binder);
			return InstantiateClass(type, clazz.ClassInfo, values, binder, objectId);
		}

		/// <summary>
		/// A system class resolves its type from the class name alone, through the binder or the
		/// loaded assemblies.
		/// </summary>
		private object DeserializeSystemClass(SystemClassWithMembersAndTypes clazz, List<object> values, SerializationBinder binder, int objectId)
		{
			var typeName = clazz.ClassInfo.Name;
			var type = LoadSystemClass(typeName, binder);
			return InstantiateClass(type, clazz.ClassInfo, values, binder, objectId);
		}
	}
}
