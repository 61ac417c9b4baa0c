/*
 * Lets XPath queries call two case-insensitive string tests, equals and contains, through a prefix
 * bound to CUSTOM_NAMESPACE. ResolveFunction picks a function object, and XPath then calls that
 * object's Invoke with the evaluated arguments. Both functions turn each argument into a string
 * through the shared GetStringFromInvokeArgument. A string argument is used as is and a node set
 * gives its first node, while any other value or an empty node set raises CCustomException.
 * Variables are not resolved, and whitespace is kept.
 */
using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml;

namespace xml_handler
{
    using custom_exception;
    public class CCustomContext : XsltContext
    {
        public const string CUSTOM_NAMESPACE = "http://cps.local/";

        protected const string EQUALS_FUNCTION = "equals";
        protected const string CONTAINS_FUNCTION = "contains";

        /// <summary>
        /// Both functions report these bounds as Maxargs and Minargs, so each declares exactly two
        /// arguments.
        /// </summary>
        protected const int MAX_ARGS = 2;
        protected const int MIN_ARGS = 2;

        protected const string CP_TAGS = "CPTags";
        protected const string CUSTOM_CONTEXT = "CustomContext";
        public CCustomContext():base()
        {}
        /// <summary>
        /// The table goes to the base namespace manager, and prefixes must be added to this context
        /// before LookupNamespace can map them.
        /// </summary>
        public CCustomContext(NameTable table) : base(table)
        {}

        public override bool Whitespace
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Every pair of documents compares as equal, so document order is never distinguished.
        /// </summary>
        public override int CompareDocument(string baseUri, string nextbaseUri)
        {
            return 0;
        }

        public override bool PreserveWhitespace(XPathNavigator node)
        {
            return true;
        }

        public override IXsltContextFunction ResolveFunction(string prefix, string name, XPathResultType[] ArgTypes)
        {
            IXsltContextFunction result = null;
            // Equals needs both a prefix that maps to CUSTOM_NAMESPACE and the exact name; any
            // other prefix or name yields ContainsFunction.
            if (LookupNamespace(prefix) == CUSTOM_NAMESPACE && name == EQUALS_FUNCTION)
            {
                result = new EqualsFunction();
            } else
            {
                result = new ContainsFunction();
            }

            return result;
        }

        public override IXsltContextVariable ResolveVariable(string prefix, string name)
        {
            // No variables are defined, so every variable reference resolves to null.
            return null;
        }

        protected static string GetStringFromInvokeArgument(Object arg)
        {
            string result;
            if (arg is string)
            {
                result = (arg as string);
            }
            else if (arg is XPathNodeIterator)
            {
                XPathNodeIterator iter = (arg as XPathNodeIterator);
                // Only the first node is used; a set of three matched nodes contributes only the
                // first node's text.
                if (iter.MoveNext())
                {
                    result = iter.Current.ToString();
                }
                else
                {
                    // A node set that matched nothing raises an error rather than yielding an
                    // empty string.
                    throw new CCustomException(2688u, CP_TAGS, "GetStringFromInvokeArgument",
	                   Environment.StackTrace.ToString());
                }
            }
            else
            {
                // XPath numbers and booleans arrive here as double and bool and are rejected.
                throw new CCustomException(2688u, CP_TAGS, "GetStringFromInvokeArgument",
                    Environment.StackTrace.ToString());
            }

            return result;
        }
        /// <summary>
        /// Compares its two arguments under invariant culture, ignoring case, so "ABC" and "abc"
        /// give true and "abc" and "abcd" give false.
        /// </summary>
        class EqualsFunction : IXsltContextFunction
        {
            public const string Namespace = CUSTOM_NAMESPACE;
            public const string FunctionName = EQUALS_FUNCTION;
            private XPathResultType[] m_argTypes = { XPathResultType.Any, XPathResultType.Any };
            public XPathResultType[] ArgTypes
            {
                get
                {
                    return m_argTypes;
                }
            }

            public Object Invoke(XsltContext xsltContext, Object[] args, XPathNavigator docContext)
            {
                // The count is checked again here before args is indexed.
                if (args.Length != 2)
                {
                    throw new CCustomException(2688u, CP_TAGS, "Invoke",
	                   Environment.StackTrace.ToString());
                }

                string arg2 = GetStringFromInvokeArgument(args[0]);
                string arg1 = GetStringFromInvokeArgument(args[1]);

                return string.Equals(arg2, arg1, StringComparison.InvariantCultureIgnoreCase);
            }

            public int Maxargs
            {
                get
                {
                    return MAX_ARGS;
                }
            }

            public int Minargs
            {
                get
                {
                    return MIN_ARGS;
                }
            }

            public XPathResultType ReturnType
            {
                get
                {
                    return XPathResultType.Boolean;
                }
            }
        }
        /// <summary>
        /// Tests whether the first argument contains the second, using ordinal comparison that
        /// ignores case.
        /// </summary>
        class ContainsFunction : IXsltContextFunction
        {
            public const string Namespace = CUSTOM_NAMESPACE;
            public const string FunctionName = CONTAINS_FUNCTION;
            private XPathResultType[] m_argTypes = {XPathResultType.Any, XPathResultType.Any};
            public XPathResultType[] ArgTypes
            {
                get
                {
                    return m_argTypes;
                }
            }

            public Object Invoke(XsltContext xsltContext, Object[] args, XPathNavigator docContext)
            {
                if(args.Length != 2)
                {
                    throw new CCustomException(2688u, CP_TAGS, "Invoke",
	                   Environment.StackTrace.ToString());
                }
                string arg2 = GetStringFromInvokeArgument(args[0]);
                string arg1 = GetStringFromInvokeArgument(args[1]);

                // arg2 is the first XPath argument and is searched for arg1, so "Hello World" with
                // "WORLD" gives true, while the reverse order gives false. An empty second
                // argument always matches.
                return arg2.IndexOf(arg1, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            public int Maxargs
            {
                get
                {
                    return MAX_ARGS;
                }
            }
            public int Minargs
            {
                get
                {
                    return MIN_ARGS;
                }
            }
            public XPathResultType ReturnType
            {
                get
                {
                    return XPathResultType.Boolean;
                }
            }
        }
    }
}
