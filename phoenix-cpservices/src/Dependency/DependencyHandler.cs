/*
 * Base for dependency checks on XML field nodes: it keeps the CCPXmlHandling given to its
 * constructor and offers three virtual check methods with empty bodies, which subclasses override
 * as needed.
 */
using System.Collections;
using System.Xml;
using System.Xml.XPath;

namespace phoenix_cpservices.Dependency
{
	public class DependencyHandler
	{							
		protected CCPXmlHandling cpXmlHandling;

		public static int ModifyItem=1;

		public DependencyHandler (CCPXmlHandling cpXmlHandling)
		{
			this.cpXmlHandling = cpXmlHandling;
		}

		/// <summary>
		/// Empty here, so calling it on this base type leaves fieldNode, updNodes and chkNodes
		/// unchanged; the other two check methods behave the same.
		/// </summary>
		public virtual void CheckApplicabilityDependency(ref XmlNode fieldNode, bool checkOnly,  ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes)
		{}

		public virtual void CheckValueDependency(ref XmlNode fieldNode, bool checkOnly,  CCPXmlHandling.validateType validType, ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes, ArrayList delItems)
		{}

		public virtual void CheckValueApplicabilityDependency(ref XmlNode fieldNode, bool valCheck, bool attrCheck, bool pasteBool, ushort checkType, ref XmlDocument updNodes, ref XmlDocument chkNodes)
		{}		
	}
}
