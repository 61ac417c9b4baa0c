/*
 * Checks the custom XPath functions reached through the context's namespace: contains and equals
 * match text without regard to case, and an empty node-set argument raises error 2688.
 */
using System.Xml;
using System.Xml.XPath;
using custom_exception;
using xml_handler;
using Xunit;

namespace Tests.XmlHandler
{
    public class CCustomContextTests
    {
        private static XmlDocument Doc()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<T><A>Hello</A><B>World</B><C>hello</C><D>Help</D></T>");
            return doc;
        }

        private static CCustomContext Context()
        {
            var context = new CCustomContext(new NameTable());
            // Binding the prefix s to the custom namespace lets the queries call s:contains and
            // s:equals.
            context.AddNamespace("s", CCustomContext.CUSTOM_NAMESPACE);
            return context;
        }

        [Fact]
        public void ContainsAndEqualsMatchIgnoringCase()
        {
            XmlDocument doc = Doc();
            Assert.Equal(2, doc.SelectNodes("/T/*[s:contains(., \"ELL\")]", Context()).Count);
            XmlNodeList equal = doc.SelectNodes("/T/*[s:equals(., 'HELLO')]", Context());
            Assert.Equal(new[] { "A", "C" }, new[] { equal[0].Name, equal[1].Name });
            // equals compares the whole text, so 'hel' matches none of the four elements.
            Assert.Empty(doc.SelectNodes("/T/*[s:equals(., 'hel')]", Context()));
        }

        [Fact]
        public void AnEmptyNodeSetArgumentRaisesError2688()
        {
            XmlDocument doc = Doc();
            var error = Record.Exception(() => doc.SelectNodes("/T/*[s:contains(Missing, 'x')]", Context()));
            Assert.NotNull(error);
            // The error is accepted either as thrown or as the inner exception of the one
            // SelectNodes raises.
            var custom = error as CCustomException ?? error.InnerException as CCustomException;
            Assert.NotNull(custom);
            Assert.Equal(2688u, custom.ErrorID);
        }
    }
}
