using System.Globalization;
using System.Resources;

namespace resource_handler
{
    /// <summary>
    /// Gives the localized texts and images of the menus by their resource names (Resources.resx).
    /// </summary>
    public class CResourceHandler
    {
        private ResourceManager resourceManager;

        public CResourceHandler()
        {
            resourceManager = new ResourceManager("resource_handler.Resources", typeof(CResourceHandler).Assembly);
        }

        public string GetString(string name)
        {
            // Looks up the name for CurrentUICulture, falling back to parent cultures and the
            // neutral resources. A name found nowhere gives null.
            return resourceManager.GetString(name, CultureInfo.CurrentUICulture);
        }

        public object GetObject(string name)
        {
            return resourceManager.GetObject(name, CultureInfo.CurrentUICulture);
        }
    }
}
