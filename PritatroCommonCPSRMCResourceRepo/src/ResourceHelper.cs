/*
 * Returns the text of the public static property on Resources that the given ID names, or the ID
 * itself when that lookup fails.
 */
using System.Reflection;
using System.Resources;

namespace Pritatro.CommonCPS.RMC.ResourceRepository
{
    public class ResourceHelper
    {
        public static string GetCommonErrorMessageByID(string errorID)
        {
            try
            {
                PropertyInfo propertyInfo = typeof(Resources).GetProperty(errorID, BindingFlags.Static | BindingFlags.Public);

                return propertyInfo.GetValue(null, null).ToString();
            }
            catch
            {
                // An unknown ID leaves propertyInfo null, so the dereference above throws and
                // lands here.
                return errorID;
            }
        }
    }
}
