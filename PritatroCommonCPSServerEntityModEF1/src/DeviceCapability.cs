/*
 * Maps the DeviceCapability entity type, keyed by a string ID, onto a change-tracked class holding
 * a nullable byte array and a required integer. Setters notify the object context before and after
 * each validated write. Unlike the other properties, the key setter skips everything when the new
 * value equals the current one.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for Pritatro.CommonCPS.Server.EntityModel.DeviceCapability in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Pritatro.CommonCPS.Server.EntityModel", Name="DeviceCapability")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DeviceCapability : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DeviceCapability object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="isHostID">Initial value of the IsHostID property.</param>
        public static DeviceCapability CreateDeviceCapability(global::System.String id, global::System.Int32 isHostID)
        {
            // A DeviceCapability created with new rather than this factory starts with ID null and
            // IsHostID 0. The factory sets both, and Response is left null.
            DeviceCapability deviceCapability = new DeviceCapability();
            deviceCapability.ID = id;
            deviceCapability.IsHostID = isHostID;
            return deviceCapability;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// ID is the entity key and cannot be null, as EntityKeyProperty=true and IsNullable=false
        /// declare.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // This is a string value comparison. Assigning "A" when ID already holds "A" skips
                // both hooks and both notifications, so nothing is reported for an unchanged key.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // false tells SetValidValue that the key may not be null.
                    _ID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.String _ID;
        partial void OnIDChanging(global::System.String value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Response
        {
            get
            {
                // The byte array is read through GetValidValue rather than returned straight from
                // the field, as is done for every byte array property in these classes.
                return StructuralObject.GetValidValue(_Response);
            }
            set
            {
                OnResponseChanging(value);
                ReportPropertyChanging("Response");
                // Response is nullable, so true is passed and a null array is accepted.
                _Response = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Response");
                OnResponseChanged();
            }
        }
        private global::System.Byte[] _Response;
        partial void OnResponseChanging(global::System.Byte[] value);
        partial void OnResponseChanged();
    
        /// <summary>
        /// IsHostID is a plain non-nullable int. Only the factory sets it explicitly; otherwise it
        /// keeps the default 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IsHostID
        {
            get
            {
                return _IsHostID;
            }
            set
            {
                OnIsHostIDChanging(value);
                ReportPropertyChanging("IsHostID");
                _IsHostID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsHostID");
                OnIsHostIDChanged();
            }
        }
        private global::System.Int32 _IsHostID;
        partial void OnIsHostIDChanging(global::System.Int32 value);
        partial void OnIsHostIDChanged();

        #endregion

    }
}
