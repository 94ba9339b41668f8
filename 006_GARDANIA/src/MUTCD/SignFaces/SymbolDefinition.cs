using System.Xml.Linq;

namespace GARDANIA.MUTCD.SignFaces
{
    /// <summary>
    /// One symbol placed on a sign face, named by its entry in the symbol library: the symbol id
    /// and the group that holds it (SymbolSelectEditor sets both from the symbol browser).
    /// </summary>
    public class SymbolDefinition
    {
        public string Name { get; set; } = string.Empty;
        public string Group { get; set; } = string.Empty;

        /// <summary>
        /// One SYMBOL element with the name and group as attributes.
        /// </summary>
        public XElement ToXElement()
        {
            return new XElement("SYMBOL", new XAttribute("Name", Name), new XAttribute("Group", Group));
        }
    }
}
