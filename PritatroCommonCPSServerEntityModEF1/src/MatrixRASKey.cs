/*
 * Defines an entity type derived from MatrixKey that adds a nullable string Value and a collection
 * of MatrixTemplate entities reached through the TemplateMatrixRASKey relationship. The factory
 * builds an instance from a timestamp and a key identifier. Each setter wraps its store in change
 * notifications so the owning object context can track edits.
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
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="MatrixRASKey")]
    public partial class MatrixRASKey : MatrixKey
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MatrixRASKey object.
        /// </summary>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        /// <param name="matrixKeyUuid">Initial value of the MatrixKeyUuid property.</param>
        public static MatrixRASKey CreateMatrixRASKey(global::System.Byte[] timestamp, global::System.String matrixKeyUuid)
        {
            // The instance is built empty and then filled through the public setters, so the
            // initial values go through the same change-reporting path as later edits. Members not
            // passed in, such as Value, keep their default of null.
            MatrixRASKey matrixRASKey = new MatrixRASKey();
            matrixRASKey.Timestamp = timestamp;
            matrixRASKey.MatrixKeyUuid = matrixKeyUuid;
            return matrixRASKey;
        }

        #endregion

        #region Primitive Properties
        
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
                // The two partial hooks run first and last; by C# rules, if no part of the class
                // implements them, these calls are removed. ReportPropertyChanging must come
                // before the store and ReportPropertyChanged after it, because change tracking
                // brackets the write between the two.
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // The true argument marks the property as nullable, so a null value is stored
                // rather than rejected.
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
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "TemplateMatrixRASKey", "MatrixTemplate")]
        public EntityCollection<MatrixTemplate> MatrixTemplates
        {
            get
            {
                // The relationship manager owns the collection and returns it on each read. It
                // holds the templates that have been loaded or added through the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixRASKey", "MatrixTemplate");
            }
            set
            {
                // A null assignment is skipped and the current collection stays in place. A
                // non-null collection is passed to the relationship manager to initialise the
                // relationship, as when a data-contract deserializer assigns this member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MatrixTemplate>("Pritatro.CommonCPS.Server.EntityModel.TemplateMatrixRASKey", "MatrixTemplate", value);
                }
            }
        }

        #endregion
    }
}
