using System;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Names the entity that owns a device field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EntityBelongingAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple is false, so a field names at most one entity. The value is set only by
        /// this constructor.
        /// </summary>
        public EntityBelongingAttribute(EntityType entityType)
        {
            EntityType = entityType;
        }

        public EntityType EntityType { get; private set; }
    }

    /// <summary>
    /// Names the PAC type that a product family belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DefinedPACTypeAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple is false, so a field names at most one PAC type. The value is set only
        /// here.
        /// </summary>
        public DefinedPACTypeAttribute(PACType pacType)
        {
            PACType = pacType;
        }

        public PACType PACType { get; private set; }
    }
}
