/*
 * Entity Framework entities for keys: the MatrixKey base holds the string key MatrixKeyUuid, a row
 * version and an optional alias, and each subtype adds its own columns. The KnownType attributes
 * let DataContract serialization write and read a subtype where a MatrixKey is declared. Setters
 * report each change to the tracking context, and the Create methods fill the columns declared
 * non-nullable.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Base entity of the Matrix keys (table MatrixKey); MatrixKeyType names its kinds.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="MatrixKey")]
    [KnownType(typeof(MatrixOTAPKey))]
    [KnownType(typeof(MatrixPrivacyKey))]
    [KnownType(typeof(MatrixRASKey))]
    [KnownType(typeof(MatrixSymmetricKey))]
    public partial class MatrixKey : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MatrixKeyUuid
        {
            get { return _MatrixKeyUuid; }
            set
            {
                // Skips the events when the uuid is unchanged, so re-assigning the same key does
                // nothing; Timestamp and Alias report every assignment.
                if (_MatrixKeyUuid != value)
                {
                    ReportPropertyChanging("MatrixKeyUuid");
                    _MatrixKeyUuid = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MatrixKeyUuid");
                }
            }
        }
        private global::System.String _MatrixKeyUuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] Timestamp
        {
            get { return StructuralObject.GetValidValue(_Timestamp); }
            set
            {
                ReportPropertyChanging("Timestamp");
                _Timestamp = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Timestamp");
            }
        }
        private global::System.Byte[] _Timestamp;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Alias
        {
            get { return _Alias; }
            set
            {
                ReportPropertyChanging("Alias");
                // Passes true, matching IsNullable=true, so a key of any kind may have no alias.
                _Alias = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Alias");
            }
        }
        private global::System.String _Alias;
    }

    /// <summary>
    /// OTAP key of a Matrix template or radio.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="MatrixOTAPKey")]
    public partial class MatrixOTAPKey : MatrixKey
    {
        /// <summary>
        /// Id is filled here because its column is IsNullable=false, while Value may stay null.
        /// Example: CreateMatrixOTAPKey(stamp, uuid, 3) yields Id 3 with Value and Alias null.
        /// </summary>
        public static MatrixOTAPKey CreateMatrixOTAPKey(global::System.Byte[] timestamp, global::System.String matrixKeyUuid, global::System.Int32 id)
        {
            MatrixOTAPKey matrixOTAPKey = new MatrixOTAPKey();
            matrixOTAPKey.Timestamp = timestamp;
            matrixOTAPKey.MatrixKeyUuid = matrixKeyUuid;
            matrixOTAPKey.Id = id;
            return matrixOTAPKey;
        }

        /// <summary>
        /// A plain non-nullable int, so an OTAP key built without the factory has Id 0 until it is
        /// set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get { return _Id; }
            set
            {
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Value
        {
            // Each subtype declares its own Value property and backing field; MatrixOTAPKey.Value
            // and MatrixPrivacyKey.Value are separate members, not one inherited from MatrixKey.
            get { return _Value; }
            set
            {
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;
    }

    /// <summary>
    /// Privacy key of Matrix templates.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="MatrixPrivacyKey")]
    public partial class MatrixPrivacyKey : MatrixKey
    {
        /// <summary>
        /// Unlike the OTAP factory it takes no Id; the privacy key has no non-nullable column
        /// besides the base's uuid and timestamp.
        /// </summary>
        public static MatrixPrivacyKey CreateMatrixPrivacyKey(global::System.Byte[] timestamp, global::System.String matrixKeyUuid)
        {
            MatrixPrivacyKey matrixPrivacyKey = new MatrixPrivacyKey();
            matrixPrivacyKey.Timestamp = timestamp;
            matrixPrivacyKey.MatrixKeyUuid = matrixKeyUuid;
            return matrixPrivacyKey;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Value
        {
            get { return _Value; }
            set
            {
                ReportPropertyChanging("Value");
                // Passes true, matching IsNullable=true, so a privacy key may hold no value.
                _Value = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;
    }
}
