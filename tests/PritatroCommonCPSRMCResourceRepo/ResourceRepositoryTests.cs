/*
 * Checks that ResourceHelper looks up error text by id and returns the id itself when it has no
 * entry. Also checks that every public static string property on Resources yields non-empty text.
 */
using System.Linq;
using System.Reflection;
using Pritatro.CommonCPS.RMC.ResourceRepository;
using Xunit;

namespace Tests.ResourceRepository
{
    public class ResourceRepositoryTests
    {
        [Fact]
        public void ErrorMessageByIdIsTheTextOfThatId()
        {
            Assert.Equal("Template not found on server", ResourceHelper.GetCommonErrorMessageByID("SERVER_TEMPLATE_NOT_FOUND"));
            Assert.Equal("XML Serialize Error", ResourceHelper.GetCommonErrorMessageByID("XMLSerialize_Error"));
        }

        [Fact]
        public void UnknownIdGivesTheIdBack()
        {
            Assert.Equal("NoSuchId", ResourceHelper.GetCommonErrorMessageByID("NoSuchId"));
        }

        [Fact]
        public void EveryResourcesPropertyFindsItsString()
        {
            PropertyInfo[] strings = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.Public)
                .Where(p => p.PropertyType == typeof(string)).ToArray();
            // The count is fixed at 1686, so adding or removing a resource string makes this test
            // fail.
            Assert.Equal(1686, strings.Length);
            Assert.Empty(strings.Where(p => string.IsNullOrEmpty((string)p.GetValue(null, null))).Select(p => p.Name));
            Assert.StartsWith("The specified file does not exist.", Resources.RMC_UnableToFindVAFile);
            // This entry's text is the same as its name.
            Assert.Equal("Add_key", Resources.Add_key);
        }
    }
}
