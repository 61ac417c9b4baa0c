using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace phoenix_cpservices.CFSAppFeatures
{
    /// <summary>
    /// The purchase check of the CFS radio features. A VALID or RANGE_DEFAULT entry of the avail and range files that
    /// names CFS features applies only while one of them is active; a feature is active only when it was purchased
    /// for the radio, and none is by default. An archive lists its features as CS_INFO_TYPE/CS_CFS; when it holds
    /// a feature that is not active, its feature-gated fields are checked again and corrected.
    /// </summary>
    public class CFSAppHandler
    {
        public enum CheckType { AVAIL, RANGE_DEFAULT }

        public enum OperationType { OpenArchive, BROADCAST }

        public delegate bool ValidateAvailDelegate(string tagName, out ArrayList typeAttrib);
        public delegate void GetDefaultDelegate(string fieldID, out string fieldDefault);
        public delegate void RemoveFromCacheDelegate(CheckType checkType, params string[] fields);
        public delegate void ValidateRangeDelegate(XmlNodeList flds, out ArrayList outOfRangeFlds);

        public ValidateAvailDelegate ValidateAvailHandler;
        public GetDefaultDelegate GetDefaultHandler;
        public RemoveFromCacheDelegate RemoveFromCacheHandler;
        public ValidateRangeDelegate ValidateRangeHandler;

        // the purchased features: none, as nothing in the program records a purchase
        private static readonly List<string> s_activeFeatures = new List<string>();

        private readonly XmlElement rangeXmlRoot;
        private readonly XmlElement availXmlRoot;

        public CFSAppHandler(XmlElement rangeXmlRoot, XmlElement availXmlRoot)
        {
            this.rangeXmlRoot = rangeXmlRoot;
            this.availXmlRoot = availXmlRoot;
        }

        /// <summary>The number of active features above QtSystemTags.QT_CFS_NO_CFS_1 (none active).</summary>
        public static int ActiveFeature
        {
            // With no feature active this equals QT_CFS_NO_CFS_1 itself, and each active feature
            // adds one.
            get { return QtSystemTags.QT_CFS_NO_CFS_1 + s_activeFeatures.Count; }
        }

        public static IEnumerable<string> ActiveFeatureString
        {
            // Callers get a copy, so they cannot change the active list through it.
            get { return s_activeFeatures.ToArray(); }
        }

        /// <summary>
        /// For an avail/range entry (fromArchive false): true when one of the named features is active.
        /// For an archive's CS_CFS list (fromArchive true): true when every feature it holds is active.
        /// </summary>
        public bool ValidateFeature(XmlNodeList cfsNodes, bool fromArchive)
        {
            foreach (XmlNode cfs in cfsNodes)
            {
                bool active = s_activeFeatures.Contains(cfs.InnerText.Trim());
                // The first entry whose active state differs from fromArchive decides the result.
                // For an avail or range entry that is the first active feature, which gives true.
                // For an archive list it is the first inactive feature, which gives false.
                if (active != fromArchive)
                {
                    return active;
                }
            }
            // This is reached only when no entry differed. An empty list therefore gives true for
            // an archive and false for an avail or range entry.
            return fromArchive;
        }

        /// <summary>
        /// Checks every feature-gated field of the codeplug again: the caches of those fields are dropped, a field
        /// that is no longer available is disabled, and with autoCorrect a value out of its range is set to its default.
        /// </summary>
        public void CheckAndCorrectArchive(XmlDocument guiData, bool autoCorrect, OperationType operation)
        {
            List<string> availFields = GatedFields(availXmlRoot);
            List<string> rangeFields = GatedFields(rangeXmlRoot);
            // Both caches are dropped before the checks below. The availability and range lookups
            // then read their entries again against the features active now, instead of returning
            // earlier results.
            RemoveFromCacheHandler(CheckType.AVAIL, availFields.ToArray());
            RemoveFromCacheHandler(CheckType.RANGE_DEFAULT, rangeFields.ToArray());

            foreach (string field in availFields)
            {
                ArrayList typeAttrib;
                if (ValidateAvailHandler(field, out typeAttrib))
                {
                    continue;
                }
                foreach (XmlElement node in guiData.GetElementsByTagName(field))
                {
                    node.SetAttribute(CPXMLConstants.AttributeApplicable, CPXMLConstants.DISABLED);
                }
            }
            // Without autoCorrect only availability is applied, and values out of range are left
            // as they are.
            if (!autoCorrect)
            {
                return;
            }
            foreach (string field in rangeFields)
            {
                XmlNodeList fields = guiData.GetElementsByTagName(field);
                if (fields.Count == 0)
                {
                    continue;
                }
                ArrayList outOfRange;
                ValidateRangeHandler(fields, out outOfRange);
                foreach (object item in outOfRange)
                {
                    XmlNode node = item as XmlNode;
                    string fieldDefault;
                    GetDefaultHandler(field, out fieldDefault);
                    if (node != null)
                    {
                        node.InnerText = fieldDefault;
                    }
                }
            }
        }

        // the fields whose entries name a CFS feature
        private static List<string> GatedFields(XmlElement root)
        {
            List<string> fields = new List<string>();
            // A null root yields an empty list, so none of that file's fields are uncached or
            // checked.
            if (root == null)
            {
                return fields;
            }
            // The pattern matches CFS two levels under a child of the root, so the field is the
            // CFS node's grandparent. A field named by several entries is listed once, so its
            // cache is dropped and it is checked once.
            foreach (XmlNode cfs in root.SelectNodes("*/*/CFS"))
            {
                string field = cfs.ParentNode.ParentNode.Name;
                if (!fields.Contains(field))
                {
                    fields.Add(field);
                }
            }
            return fields;
        }
    }
}
