/*
 * Checks the metadata attached to enum members of the server constants, how flags of a language
 * set combine, and that two enum values survive a serializer round trip. The helper Of reads one
 * attribute from a named enum field, and RoundTrip writes a value and reads it back through a
 * DataContractSerializer. The tests share no state.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.Utilities;
using Xunit;

namespace Tests.CommonDBConstants
{
    public class CommonDBConstantsAttributeTests
    {
        /// <summary>
        /// Looks up the enum member's public static field by name and reads its TAttr attribute. An
        /// unknown name makes GetField return null, so the call throws instead of failing an
        /// assertion.
        /// </summary>
        private static TAttr Of<TAttr>(System.Type enumType, string name) where TAttr : System.Attribute
        {
            return enumType.GetField(name).GetCustomAttribute<TAttr>();
        }

        [Fact]
        public void CombinedFeatureCodeListsItsCodes()
        {
            FeatureCodeAttribute attr = Of<FeatureCodeAttribute>(typeof(PCR_CFSFeatureCode), "CFS_LCP_OR_CFS_SATELLITERECEIVER");
            // The combined member lists its two parts in this order, and the comparison is by
            // element and order.
            Assert.Equal(new[] { PCR_CFSFeatureCode.CFS_LCP, PCR_CFSFeatureCode.CFS_SATELLITERECEIVER }, attr.CombinedFeatureCodes);
        }

        [Fact]
        public void SingleFeatureCodeCarriesTypeAndVersion()
        {
            FeatureCodeAttribute attr = Of<FeatureCodeAttribute>(typeof(PCR_CFSFeatureCode), "CFS_DMR3_SS_SYS_CNTRL");
            Assert.Equal(FeatureCodeType.CapacityMax, attr.FeatureCodeType);
            Assert.Equal("02.00", attr.Version);
            // A single code gives an empty array here, not null, since Assert.Empty would throw on
            // null.
            Assert.Empty(attr.CombinedFeatureCodes);
        }

        [Fact]
        public void FieldsAndFamiliesNameTheirOwners()
        {
            Assert.Equal(EntityType.Codeplug, Of<EntityBelongingAttribute>(typeof(DeviceFieldType), "RadioAlias").EntityType);
            Assert.Equal(PACType.PCR, Of<DefinedPACTypeAttribute>(typeof(ProductFamily), "Matrix").PACType);
        }

        [Fact]
        public void ALanguageSetHoldsOnlyTheLanguagesPutInIt()
        {
            // Flags combine with bitwise OR. HasFlag being false for both Spanish values shows
            // that neither has its bits held inside the Italian and Polish pair.
            PCRLanguageType italianAndPolish = PCRLanguageType.it_IT | PCRLanguageType.pl_PL;

            Assert.False(italianAndPolish.HasFlag(PCRLanguageType.es_CO));
            Assert.False(italianAndPolish.HasFlag(PCRLanguageType.es_ES));
        }

        private static T RoundTrip<T>(T value)
        {
            var ser = new DataContractSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                ser.WriteObject(ms, value);
                // Rewinds the stream so that ReadObject starts at the written XML and not at its
                // end.
                ms.Position = 0;
                return (T)ser.ReadObject(ms);
            }
        }

        [Fact]
        public void ProcessCategoryAndRelationShipTypeGoThroughADataContract()
        {
            Assert.Equal(RadioProcessCategory.PbaAndArchive, RoundTrip(RadioProcessCategory.PbaAndArchive));
            Assert.Equal(RelationShipType.EmbeddedList, RoundTrip(RelationShipType.EmbeddedList));
        }
    }
}
