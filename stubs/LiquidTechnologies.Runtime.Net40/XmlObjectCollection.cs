// Stand-in for the element collection of the XML data-binding runtime
// LiquidTechnologies.Runtime.Net40 (see XmlObjectBase.cs).
using System.Collections.ObjectModel;

namespace LiquidTechnologies.Runtime.Net40
{
    /// <summary>
    /// The items of a repeated child element; each item added is renamed to that element's name.
    /// </summary>
    public class XmlObjectCollection<T> : Collection<T> where T : XmlObjectBase
    {
        private readonly string elementName;

        public XmlObjectCollection(string elementName, string elementNamespace, int minOccurs, int maxOccurs, bool isAbstract)
        {
            this.elementName = elementName;
        }

        protected override void InsertItem(int index, T item)
        {
            item._elementName = elementName;
            base.InsertItem(index, item);
        }
    }
}
