/*
 * Maps between legacy data-contract type names and the enum types now housed in other assemblies,
 * so data written under the old names can still be read. DtoDataContractResolver consults two
 * static tables and otherwise defers to the serializer's default resolver. DtoSerializers builds
 * serializers that all share one resolver instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    internal class DtoDataContractResolver : DataContractResolver
    {
        /// <summary>
        /// Keys are the old namespace joined to the type name with a dot, as ResolveName builds
        /// them. Values are assembly-qualified names that are passed to Type.GetType.
        /// </summary>
        private static Dictionary<string, string> oldToNewTypeMapping = new Dictionary<string, string>
        {
            {
                "http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel.LinkType",
                "Pritatro.CommonCPS.Server.CommonDBConstants.LinkType, CommonDBConstants"
            },
            {
                "http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel.ConnectionMethod",
                "Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod, CommonDBConstants"
            },
            {
                "http://schemas.datacontract.org/2004/07/Pritatro.Common.CustomException.CommonErrorCode",
                "Pritatro.Common.LegacyCustomException.CommonErrorCode, LegacyCommonError"
            },
            {
                "http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel.JobStatus",
                "Pritatro.CommonCPS.Server.CommonDBConstants.JobStatus, CommonDBConstants"
            },
            {
                "http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel.CruncherStatus",
                "Pritatro.CommonCPS.Server.CommonDBConstants.CruncherStatus, CommonDBConstants"
            },

            {
                "http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel.RegionName",
                "Pritatro.CommonCPS.Server.CommonDBConstants.RegionName, CommonDBConstants"
            },

            {
                "http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel.TaskType",
                "Pritatro.CommonCPS.Server.CommonDBConstants.TaskType, CommonDBConstants"
            }
        };

        /// <summary>
        /// The write direction holds only LinkType. That type is emitted under its old name and
        /// namespace, while the other enums read through the first table are written under their
        /// current contract names.
        /// </summary>
        private static Dictionary<Type, Tuple<XmlDictionaryString, XmlDictionaryString>> newToOldTypeMapping = new Dictionary<Type, Tuple<XmlDictionaryString, XmlDictionaryString>>
        {
            {
                Type.GetType("Pritatro.CommonCPS.Server.CommonDBConstants.LinkType, CommonDBConstants"),
                new Tuple<XmlDictionaryString, XmlDictionaryString>(
                     new XmlDictionaryString(XmlDictionary.Empty, "http://schemas.datacontract.org/2004/07/Pritatro.CommonCPS.Server.EntityModel", 0 ),
                     new XmlDictionaryString( XmlDictionary.Empty,"LinkType", 0))
            }
        };

        public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
        {
            string resolved;
            if (oldToNewTypeMapping.TryGetValue(typeNamespace + "." + typeName, out resolved))
            {
                return Type.GetType(resolved);
            }
            // Unmapped names go to the default resolver, with null passed as its own fallback.
            return knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null);
        }

        public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver,
                                            out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
        {
            Tuple<XmlDictionaryString, XmlDictionaryString> resolved;
            // The lookup is by exact Type.
            if (newToOldTypeMapping.TryGetValue(type, out resolved))
            {
                typeNamespace = resolved.Item1;
                typeName = resolved.Item2;
                return true;
            }
            // Otherwise the default resolver supplies the name and namespace.
            return knownTypeResolver.TryResolveType(type, declaredType, null, out typeName, out typeNamespace);
        }
    }

    public static class DtoSerializers
    {
        private static DtoDataContractResolver serResolver = new DtoDataContractResolver();

        public static DataContractSerializer DataContractSerializer(Type type, List<Type> knownTypes = null)
        {
            // Setting MaxItemsInObjectGraph to int.MaxValue removes the object-count quota for
            // large graphs. Setting IgnoreExtensionDataObject to false keeps unknown members for
            // round-tripping on types that implement IExtensibleDataObject. A null knownTypes
            // value is accepted.
            var settings = new DataContractSerializerSettings
            {
                KnownTypes = knownTypes,
                MaxItemsInObjectGraph = int.MaxValue,
                IgnoreExtensionDataObject = false,
                PreserveObjectReferences = false,
                DataContractResolver = serResolver
            };
            return new DataContractSerializer(type, settings);
        }
    }
}
