/*
 * Evaluates an XPath against a loaded document using a custom context bound to the prefix s, so
 * expressions can call that context's functions. An XPathException from compiling or evaluating
 * prints its inner message when there is one, and exits with code 1.
 */
using System;
using System.Xml;
using xml_handler;

namespace Examples
{
    // 035: "xpathsearch <file.xml> <xpath>" runs an XPath that may call s:contains / s:equals (case-insensitive)
    // and prints each matching node's name and text.
    public static class XPathSearchExample
    {
        public static int Run(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: xpathsearch <file.xml> <xpath>, e.g. \"//*[s:contains(text(), 'ell')]\"");
                return 2;
            }
            var doc = new XmlDocument();
            // Load throws for a missing file or malformed XML, and that exception is not caught
            // here.
            doc.Load(args[0]);
            var context = new CCustomContext(new NameTable());
            // The prefix is fixed to s, so queries must write s: before these functions.
            context.AddNamespace("s", CCustomContext.CUSTOM_NAMESPACE);
            XmlNodeList nodes;
            try
            {
                nodes = doc.SelectNodes(args[1], context);
            }
            catch (System.Xml.XPath.XPathException e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                return 1;
            }
            foreach (XmlNode node in nodes)
                Console.WriteLine(node.Name + ": " + node.InnerText);
            Console.WriteLine(nodes.Count + " node(s)");
            return 0;
        }
    }
}
