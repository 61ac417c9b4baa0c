using System;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.CommonCPS.Server.Utilities
{
    /// <summary>
    /// Marks a CFS feature code with its kind and version, or with the codes it combines ("OR" features).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class FeatureCodeAttribute : Attribute
    {
        public FeatureCodeAttribute(FeatureCodeType featureCodeType, string version)
        {
            FeatureCodeType = featureCodeType;
            Version = version;
            // An empty array rather than null, so readers can enumerate without a null check.
            CombinedFeatureCodes = new PCR_CFSFeatureCode[0];
        }

        public FeatureCodeAttribute(PCR_CFSFeatureCode[] combinedFeatureCodes)
        {
            // The combined form always has type RadioCombined and an empty Version.
            FeatureCodeType = FeatureCodeType.RadioCombined;
            Version = string.Empty;
            // The array is kept as passed, so a null argument leaves CombinedFeatureCodes null.
            CombinedFeatureCodes = combinedFeatureCodes;
        }

        public FeatureCodeType FeatureCodeType { get; private set; }

        public string Version { get; private set; }

        public PCR_CFSFeatureCode[] CombinedFeatureCodes { get; private set; }
    }
}
