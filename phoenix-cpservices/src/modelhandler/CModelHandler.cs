/*
 * Reads the model file once per install path and answers lookups on it. It can tell whether a
 * model number exists and give that model's attributes, which radio class a model type belongs to,
 * and a model's product name for a region. GetModelHandler keeps one handler for each install path
 * string. Every lookup runs an XPath query on the root element's direct MODEL or TYPE children,
 * with the searched value passed through CCPXmlHandling.ToXPathLiteral. The ref parameters are
 * written only when the element is found, so callers must set them to a default beforehand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace modelhandler
{
    /// <summary>
    /// Knows the radio models from the model file "models.xml" under the install path:
    /// &lt;MODELS&gt;&lt;TYPE NAME="Phoenix_Neo" CLASS="PHOENIX_PORTABLE"/&gt;
    /// &lt;MODEL NUMBER=".." BRAND="Neo" OPTION=".." FREQTYPE=".." POWERLEVEL=".." SUBMODEL=".." BESTFEAT=".." MEDFEAT=".."&gt;
    /// &lt;PRODUCT REGION="NA"&gt;name&lt;/PRODUCT&gt;&lt;/MODEL&gt;&lt;/MODELS&gt;.
    /// A model's type name is "Phoenix_" + its BRAND.
    /// </summary>
    public class CModelHandler
    {
        public const string MODEL_FILE = "models.xml";

        /// <summary>
        /// The cache is keyed by the exact installPath string, so two spellings of one folder, such
        /// as with and without a trailing separator, load two handlers.
        /// </summary>
        private static readonly Dictionary<string, CModelHandler> s_handlers = new Dictionary<string, CModelHandler>();

        private readonly XmlDocument modelDoc = new XmlDocument();

        private CModelHandler(string installPath)
        {
            // XmlDocument.Load throws on a missing or malformed file. That exception leaves
            // GetModelHandler before the handler is cached, so a later call tries the load again.
            modelDoc.Load(Path.Combine(installPath, MODEL_FILE));
        }

        /// <summary>The one handler of an install path.</summary>
        public static CModelHandler GetModelHandler(string installPath)
        {
            // The lock makes the lookup and the insert one step, so two threads asking for the
            // same new path load the file only once.
            lock (s_handlers)
            {
                CModelHandler handler;
                if (!s_handlers.TryGetValue(installPath, out handler))
                {
                    handler = new CModelHandler(installPath);
                    s_handlers[installPath] = handler;
                }
                return handler;
            }
        }

        public bool ValidateModel(string modelNum, ref string brand, ref string option, ref string radioClass)
        {
            XmlElement model = FindModel(modelNum);
            if (model == null)
            {
                return false;
            }
            brand = model.GetAttribute("BRAND");
            option = model.GetAttribute("OPTION");
            // A model with BRAND "Neo" looks up the TYPE named "Phoenix_Neo". With no BRAND
            // attribute, GetAttribute gives an empty string and the name becomes "Phoenix_", so
            // radioClass keeps the caller's value while the method still returns true.
            GetRadioClass("Phoenix_" + brand, ref radioClass);
            return true;
        }

        public bool ValidateModel(string modelNum, ref string brand, ref string freqType, ref string powerLevel,
            ref string bestFeat, ref string medFeat, ref string subModel)
        {
            XmlElement model = FindModel(modelNum);
            if (model == null)
            {
                return false;
            }
            // Unlike the other overload, this one leaves the option and radio class untouched. A
            // missing attribute gives an empty string here, not null.
            brand = model.GetAttribute("BRAND");
            freqType = model.GetAttribute("FREQTYPE");
            powerLevel = model.GetAttribute("POWERLEVEL");
            bestFeat = model.GetAttribute("BESTFEAT");
            medFeat = model.GetAttribute("MEDFEAT");
            subModel = model.GetAttribute("SUBMODEL");
            return true;
        }

        /// <summary>The radio class of a model type ("Phoenix_Neo"); left as it is for an unknown type.</summary>
        public void GetRadioClass(string modelType, ref string radioClass)
        {
            XmlElement type = FindType(modelType);
            if (type != null)
            {
                radioClass = type.GetAttribute("CLASS");
            }
        }

        /// <summary>True for a model type name ("Phoenix_Neo"), false for a model number.</summary>
        public bool IsValidModelType(string model)
        {
            return FindType(model) != null;
        }

        public void GetProductName(string modelNum, string region, ref string productName)
        {
            XmlElement model = FindModel(modelNum);
            // A missing model or region leaves productName as the caller set it. If several
            // PRODUCT children share one region, the first one wins.
            XmlNode product = model == null ? null : model.SelectSingleNode("PRODUCT[@REGION=" + phoenix_cpservices.CCPXmlHandling.ToXPathLiteral(region) + "]");
            if (product != null)
            {
                productName = product.InnerText;
            }
        }

        private XmlElement FindModel(string modelNum)
        {
            // SelectSingleNode returns the first match, so of two MODEL elements with the same
            // NUMBER only the first is ever seen.
            return modelDoc.DocumentElement.SelectSingleNode("MODEL[@NUMBER=" + phoenix_cpservices.CCPXmlHandling.ToXPathLiteral(modelNum) + "]") as XmlElement;
        }

        private XmlElement FindType(string modelType)
        {
            return modelDoc.DocumentElement.SelectSingleNode("TYPE[@NAME=" + phoenix_cpservices.CCPXmlHandling.ToXPathLiteral(modelType) + "]") as XmlElement;
        }
    }
}
