/*
 * Small XML string helpers: reading the text of a uniquely named element, and prefixing a UTF-8
 * declaration.
 */
namespace Market.Lib.Functions
{
    public static class XMLUtils
    {
        public static string BuscaValorTag(string xml, string tag)
        {

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external entities and DTDs are not fetched during parsing.
            doc.XmlResolver = null;
            doc.PreserveWhitespace = false;
            doc.LoadXml(xml);
            // Zero matches or several matches both throw, so the tag must occur exactly once.
            if (doc.GetElementsByTagName(tag).Count != 1)
                throw new System.Exception("A tag " + tag + " não foi localizada no XML");
            return doc.GetElementsByTagName(tag.ToString()).Item(0).InnerText;
        }

        public static string GetXML_UFT8(string xml, string versao = "1.0")
        {
            return "<?xml version=\"" + versao + "\" encoding=\"UTF-8\"?>" + xml;
        }
    }
}
