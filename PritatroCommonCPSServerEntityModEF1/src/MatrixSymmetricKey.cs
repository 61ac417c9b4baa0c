/*
 * Defines an entity type derived from MatrixKey that adds a required integer Id, a nullable string
 * Value and a collection of MatrixTemplate entities linked through TemplateMatrixSymmetricKey. The
 * factory takes a timestamp, a key identifier and the Id, and sets each through its setter. Each
 * setter reports the change before and after storing, with partial hooks around the report, so an
 * object context can track edits.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="MatrixSymmetricKey")]
    public partial class MatrixSymmetricKey : MatrixKey
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MatrixSymmetricKey object.
        /// </summary>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        /// <param name="matrixKeyUuid">Initial value of the MatrixKeyUuid property.</param>
        /// <param name="id">Initial value of the Id property.</param>
        public static MatrixSymmetricKey CreateMatrixSymmetricKey(global::System.Byte[] timestamp, global::System.String matrixKeyUuid, global::System.Int32 id)
        {
            // Setting each value through its setter makes the initial values pass through change
            // reporting. Id has to be a factory parameter because the model marks it non-nullable.
            // Value is not set here and starts as null.
            MatrixSymmetricKey matrixSymmetricKey = new MatrixSymmetricKey();
            matrixSymmetricKey.Timestamp = timestamp;
            matrixSymmetricKey.MatrixKeyUuid = matrixKeyUuid;
            // Id is not part of the entity key according to its attribute, so changing it later is
            // an ordinary tracked edit, not a change of identity.
            matrixSymmetricKey.Id = id;
            return matrixSymmetricKey;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The changing hook sees the new value while the old one is still in _Id. The
                // changed hook runs only after the store and its report.
                OnIdChanging(value);
                ReportPropertyChanging("Id");
                // For an int, SetValidValue performs no null check, so any int, 0 included, is
                // accepted.
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
                OnIdChanged();
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // True marks Value as nullable, so null is stored and not rejected.
                _Value = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private global::System.String _Value;
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "TemplateMatrixSymmetricKey", "MatrixTemplate")]
        public EntityCollection<MatrixTemplate> MatrixTemplates
        {
            get
            {
                // The collection belongs to the relationship manager and the same relationship
                // entry is used on each read. It holds templates that have been loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixSymmetricKey", "MatrixTemplate");
            }
            set
            {
                // Null is skipped so the existing collection stays in place. A non-null collection
                // is given to the relationship manager for initialisation, as when a data-contract
                // deserializer sets this member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixSymmetricKey", "MatrixTemplate", value);
                }
            }
        }

        #endregion
    }
}
