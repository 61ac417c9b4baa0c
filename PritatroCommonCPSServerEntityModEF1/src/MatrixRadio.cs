/*
 * Defines an entity type derived from Radio that adds planning values (an id, a CAI number and an
 * OTAP key identifier), a TanapaNo string and a required CfsModelType. It also adds a
 * single-valued link to a MatrixOTAPKey through FK_MatrixRadio_MatrixOTAPKey. The factory takes
 * the radio's identifying values plus the required model type. Every scalar setter follows the
 * same order: changing hook, change report, validated store, changed report, changed hook. The
 * navigation property and its Reference companion both go through the same relationship manager
 * entry, so they reflect the same link.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.ComponentModel;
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
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="MatrixRadio")]
    public partial class MatrixRadio : Radio
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MatrixRadio object.
        /// </summary>
        /// <param name="deviceUuid">Initial value of the DeviceUuid property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        /// <param name="radioStatus">Initial value of the RadioStatus property.</param>
        /// <param name="cfsModelType">Initial value of the CfsModelType property.</param>
        public static MatrixRadio CreateMatrixRadio(string deviceUuid, string serialNumber, global::System.Byte[] timestamp, global::System.Int32 radioStatus, global::System.Int32 cfsModelType)
        {
            // Values are assigned through the setters rather than the fields, so even initial
            // values are reported to change tracking. The nullable planning members and TanapaNo
            // are not factory parameters and start as null.
            MatrixRadio matrixRadio = new MatrixRadio();
            matrixRadio.DeviceUuid = deviceUuid;
            matrixRadio.SerialNumber = serialNumber;
            matrixRadio.Timestamp = timestamp;
            matrixRadio.RadioStatus = radioStatus;
            // CfsModelType is a factory parameter because the model marks it non-nullable; an int
            // cannot hold null, so without this argument it would silently start at 0.
            matrixRadio.CfsModelType = cfsModelType;
            return matrixRadio;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PlanningRadioId
        {
            get
            {
                return _PlanningRadioId;
            }
            set
            {
                // This hook runs before any change is reported, so a partial implementation sees
                // the incoming value while the old one is still stored.
                OnPlanningRadioIdChanging(value);
                ReportPropertyChanging("PlanningRadioId");
                // For a nullable int, SetValidValue accepts null, so assigning null clears the
                // planning id.
                _PlanningRadioId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanningRadioId");
                OnPlanningRadioIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _PlanningRadioId;
        partial void OnPlanningRadioIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnPlanningRadioIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PlanningCAI
        {
            get
            {
                return _PlanningCAI;
            }
            set
            {
                OnPlanningCAIChanging(value);
                ReportPropertyChanging("PlanningCAI");
                // Like PlanningRadioId, null is a valid value here and clears the stored number.
                _PlanningCAI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlanningCAI");
                OnPlanningCAIChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _PlanningCAI;
        partial void OnPlanningCAIChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnPlanningCAIChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PlanningOTAPKeyUuid
        {
            get
            {
                return _PlanningOTAPKeyUuid;
            }
            set
            {
                OnPlanningOTAPKeyUuidChanging(value);
                ReportPropertyChanging("PlanningOTAPKeyUuid");
                // Passing true allows null. This string is a plain scalar: nothing in this class
                // keeps it in step with PlanningOtapMatrixKey, which is held by the relationship
                // manager instead.
                _PlanningOTAPKeyUuid = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PlanningOTAPKeyUuid");
                OnPlanningOTAPKeyUuidChanged();
            }
        }
        private global::System.String _PlanningOTAPKeyUuid;
        partial void OnPlanningOTAPKeyUuidChanging(global::System.String value);
        partial void OnPlanningOTAPKeyUuidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TanapaNo
        {
            get
            {
                return _TanapaNo;
            }
            set
            {
                OnTanapaNoChanging(value);
                ReportPropertyChanging("TanapaNo");
                // The true argument lets TanapaNo be null, matching IsNullable=true on its
                // attribute.
                _TanapaNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TanapaNo");
                OnTanapaNoChanged();
            }
        }
        private global::System.String _TanapaNo;
        partial void OnTanapaNoChanging(global::System.String value);
        partial void OnTanapaNoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CfsModelType
        {
            get
            {
                return _CfsModelType;
            }
            set
            {
                OnCfsModelTypeChanging(value);
                ReportPropertyChanging("CfsModelType");
                // The int overload of SetValidValue has no null case to check, so any int,
                // including 0 or a negative number, is stored as given.
                _CfsModelType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CfsModelType");
                OnCfsModelTypeChanged();
            }
        }
        private global::System.Int32 _CfsModelType;
        /// <summary>
        /// These hooks have the same before-and-after order as the others, so a validation placed
        /// in OnCfsModelTypeChanging runs before the change is reported.
        /// </summary>
        partial void OnCfsModelTypeChanging(global::System.Int32 value);
        partial void OnCfsModelTypeChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Pritatro.CommonCPS.Server.EntityModel", "FK_MatrixRadio_MatrixOTAPKey", "MatrixOTAPKey")]
        public MatrixOTAPKey PlanningOtapMatrixKey
        {
            get
            {
                // The getter reads Value of the relationship's EntityReference, so it gives null
                // while no MatrixOTAPKey is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixRadio_MatrixOTAPKey", "MatrixOTAPKey").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixRadio_MatrixOTAPKey", "MatrixOTAPKey").Value = value;
            }
	    }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MatrixOTAPKey> PlanningOtapMatrixKeyReference
        {
            get
            {
                // This exposes the EntityReference object itself, which is what callers use to
                // load or inspect the link. It is hidden from designer property grids but still a
                // data member.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixRadio_MatrixOTAPKey", "MatrixOTAPKey");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is handed to the relationship
                // manager to initialise the link, as when a deserializer assigns this member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MatrixOTAPKey>("Pritatro.CommonCPS.Server.EntityModel.FK_MatrixRadio_MatrixOTAPKey", "MatrixOTAPKey", value);
                }
            }
        }

        #endregion
    }
}
