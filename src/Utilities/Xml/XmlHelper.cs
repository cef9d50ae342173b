/*
 * Wraps one XML file loaded into an XDocument and provides lookups, in-place edits and a save back
 * to the same path. LoadXml reads the file, records the root's default namespace and binds it to
 * the prefix "ns", so XPath queries can name namespaced elements. Name-based lookups then either
 * qualify names with that namespace or compare local names only. Edits change the in-memory
 * document until Save writes it to FilePath. A document must be loaded, through a path constructor
 * or LoadXml, before the query and edit methods are used. Errors caught in the try blocks go
 * through HandleException, which rethrows unless SuppressExceptions is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DorleRa.Utilities.Xml
{
    public class XmlHelper
    {
        /// <summary>
        /// Null until a load succeeds, and set back to null at the start of every LoadXml call.
        /// </summary>
        private XDocument XmlDoc { get; set; }

        /// <summary>
        /// Taken from the root at load time. When it is non-null, lookups build names in this
        /// namespace or use the "ns" prefix instead of bare names.
        /// </summary>
        public XNamespace DefaultNamespace { get; set; }

        /// <summary>
        /// Rebuilt on every load. GetElementsByNameAndXpath and GetElementByChildValue rely on it
        /// to resolve the "ns" prefix.
        /// </summary>
        public XmlNamespaceManager NamespaceManager { get; set; }

        private string FilePath { get; set; }

        /// <summary>
        /// When true, HandleException swallows errors and the calling method returns its fallback
        /// value (false or null).
        /// </summary>
        private bool SuppressExceptions { get; set; }

        public bool IsLoaded { get; set; }

        /// <summary>
        /// Turns suppression on but loads nothing, so LoadXml(path) must be called before any
        /// lookup.
        /// </summary>
        public XmlHelper()
        {
            SuppressExceptions = true;
        }

        /// <summary>
        /// SuppressExceptions keeps its default of false here, so a missing or malformed file
        /// throws out of this constructor.
        /// </summary>
        public XmlHelper(string filePath)
        {
            FilePath = filePath;
            LoadXml();
        }

        public XmlHelper(string filePath, bool suppressExceptions)
        {
            FilePath = filePath;
            SuppressExceptions = suppressExceptions;
            LoadXml();
        }

        /// <summary>
        /// Rethrows the caught exception unless suppression is on. When it does not throw, the
        /// caller falls through to its own failure return.
        /// </summary>
        private void HandleException(Exception ex)
        {
            if (!SuppressExceptions)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns an arbitrary string into an XPath 1.0 string literal, which has no escape
        /// character. A value without an apostrophe is wrapped in single quotes. O'Neil has no
        /// double quote, so it becomes "O'Neil". a'b"c has both, so each apostrophe is spliced in
        /// as a separate double-quoted piece: concat('a',"'",'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        public bool LoadXml()
        {
            // Reloads from the path stored by a constructor or an earlier load.
            return LoadXml(FilePath);
        }

        public bool LoadXml(string filePath)
        {
            // Both are cleared before the attempt, so a failed load leaves no stale document and
            // IsLoaded reports false.
            XmlDoc = null;
            IsLoaded = false;
            try
            {
                // A non-empty argument replaces the stored path. An empty one keeps the previous
                // path, so LoadXml("") reloads the last file.
                if (!string.IsNullOrEmpty(filePath))
                {
                    FilePath = filePath;
                }

                if (!string.IsNullOrEmpty(FilePath))
                {
                    XmlDoc = XDocument.Load(FilePath);

                    DefaultNamespace = XmlDoc.Root == null ? null : XmlDoc.Root.GetDefaultNamespace();

                    NamespaceManager = new XmlNamespaceManager(new NameTable());
                    
                    if (DefaultNamespace != null)
                    {
                        // XPath 1.0 matches unprefixed names only against elements in no
                        // namespace, so namespaced elements must be queried as ns:Name.
                        NamespaceManager.AddNamespace("ns", DefaultNamespace.NamespaceName);
                    }

                    IsLoaded = true;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return IsLoaded;
        }
        
        /// <summary>
        /// Callers write ns:-prefixed steps for elements in the default namespace. A fresh manager
        /// is built here instead of reusing NamespaceManager. When suppression is on, an error such
        /// as an invalid expression or no loaded document returns null.
        /// </summary>
        public IEnumerable<XElement> GetElementsByXPath(string xPath)
        {
            try
            {
                if (DefaultNamespace != null)
                {
                    XmlNamespaceManager nsManager = new XmlNamespaceManager(new NameTable());
                    nsManager.AddNamespace("ns", DefaultNamespace.NamespaceName);
                    return XmlDoc.XPathSelectElements(xPath, nsManager);
                }
                return XmlDoc.XPathSelectElements(xPath);
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return null;
            }
        }
        /// <summary>
        /// Same as GetElementsByXPath but returns only the first match in document order, or null.
        /// </summary>
        public XElement GetElementByXPath(string xPath)
        {
            try
            {
                if (DefaultNamespace != null)
                {
                    XmlNamespaceManager nsManager = new XmlNamespaceManager(new NameTable());
                    nsManager.AddNamespace("ns", DefaultNamespace.NamespaceName);
                    return XmlDoc.XPathSelectElement(xPath, nsManager);
                }
                return XmlDoc.XPathSelectElement(xPath);
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return null;
            }
        }

        public XElement GetElementsByNameAndXpath(string elementName)
        {
            // The default namespace is reached through the "ns" prefix bound in LoadXml.
            string nsXPath = DefaultNamespace != null 
                ? string.Format(@"//ns:{0}", elementName) 
                : string.Format(@"//{0}", elementName);

            // Returns the first match in document order anywhere in the document, or null.
            // Requires a loaded document.
            XElement resElement = XmlDoc.XPathSelectElement(nsXPath, NamespaceManager);
           
            return resElement;
        }

        //Find elements based on parent & child element
        public XElement GetElementByChildValue(string parentElementName, string childElementName, string childElementValue)
        {
            // Quoting the value through ToXPathLiteral lets values containing apostrophes or
            // double quotes form a valid expression.
            childElementValue = ToXPathLiteral(childElementValue);

            string nsXPath;
            if (DefaultNamespace != null)
            {
                var ns = "ns";
                // For parent "Item", child "Id" and value 7 this builds
                // //ns:Item/ns:Id[text()='7']. The child element is returned, not the parent.
                // text()= matches when any direct text node of the child equals the value.
                nsXPath = string.Format(@"//{0}:{1}/{0}:{2}[text()={3}]", ns, parentElementName, childElementName, childElementValue);
            }
            else
            {
                nsXPath = string.Format("//{0}/{1}[text()={2}]", parentElementName, childElementName, childElementValue);
            }

            XElement returnElement = XmlDoc.XPathSelectElement(nsXPath, NamespaceManager);

            return returnElement;
        }
        //Return parent element based on child value.
        public XElement GetParentElementByChildValue(string parentElementName, string childElementName, string childElementValue)
        {
            // Uses LINQ instead of XPath, so no escaping is needed. Names are qualified with the
            // default namespace when it is set.
            XName qualifiedParentElementName = DefaultNamespace != null ? DefaultNamespace + parentElementName : (XName)parentElementName;
            XName qualifiedChildElementName = DefaultNamespace != null ? DefaultNamespace + childElementName : (XName)childElementName;
            // (string)c is the concatenated text of the child and all its descendants, and any
            // matching child qualifies its parent. The first such parent in document order is
            // returned.
            XElement returnElement = XmlDoc.Descendants(qualifiedParentElementName).
                FirstOrDefault(p => p.Elements(qualifiedChildElementName).Any(c => (string)c == childElementValue ));
            return returnElement;
        }
        public XElement ElementIgnoreNamespace(XElement element, string localName)
        {
            // Looks at direct children only, in any namespace. Returns null when none has that
            // local name.
            return element.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        //Set element value by element name.
        public bool SetElementByName(string elementName, string elementValue)
        {
            // Changes only the first element found. Setting Value replaces all of its child nodes
            // with a single text value.
            XElement element = GetElementByName(elementName);
            if (element != null)
            {
                element.Value = elementValue;
                return true;
            }

            return false;
        }

        public XElement GetElementByName(string elementName)
        {
            return GetElementByName(elementName,"","");
        }

        /// <summary>
        /// A non-empty attributeName hands the search to GetElementByNameAndAttributeValue.
        /// Otherwise the first descendant with the name is returned. That descendant is
        /// namespace-qualified when DefaultNamespace is set and matched by local name otherwise.
        /// Returns null when no document is loaded.
        /// </summary>
        public XElement GetElementByName(string elementName, string attributeName, string attributeValue)
        {
            if (XmlDoc != null)
            {
                if (!string.IsNullOrEmpty(attributeName))
                {
                    return GetElementByNameAndAttributeValue(elementName, attributeName, attributeValue);
                }
                if (DefaultNamespace != null)
                {
                    var element = XmlDoc.Descendants(DefaultNamespace + elementName).FirstOrDefault();

                    return element;
                }

                return XmlDoc.Descendants().Where(e => e.Name.LocalName == elementName).FirstOrDefault();
            }

            return null;
        }

        public XElement GetElementByParentAndName(XElement parentElement, string elementName)
        {
            return GetElementByParentAndName(parentElement, elementName, "", "");
        }

        public XElement GetElementByParentAndName(XElement parentElement, string elementName, string attributeName, string attributeValue)
        {
            if (parentElement != null)
            {
                if (!string.IsNullOrEmpty(attributeName))
                {
                    // A missing attribute compares as null, so a null attributeValue matches
                    // elements that lack the attribute entirely. An empty attributeName means no
                    // attribute filter.
                    return parentElement.Elements().FirstOrDefault((e) => e.Name.LocalName == elementName &&
                        (e.Attribute(attributeName) != null ? e.Attribute(attributeName).Value : null) == attributeValue);
                }
                return parentElement.Elements().FirstOrDefault((e) => e.Name.LocalName == elementName);                
            }
            
            return null;
        }
       
        /// <summary>
        /// Returns an empty string rather than null when nothing matches, unlike
        /// GetElementValueByName.
        /// </summary>
        public string GetValueByParentAndName(XElement parentElement, string elementName)
        {
            return GetValueByParentAndName(parentElement, elementName,"","");
            
        }

        public string GetValueByParentAndName(XElement parentElement, string elementName, string attributeName, string attributeValue)
        {
            XElement elementToReturn = GetElementByParentAndName(parentElement, elementName, attributeName, attributeValue);
            
            if (elementToReturn != null)
            {
                return elementToReturn.Value;
            }

            return "";
        }

        /// <summary>
        /// The returned sequence is a deferred LINQ query, evaluated when enumerated. It is null
        /// only when no document is loaded. With a default namespace, only elements in that
        /// namespace match. Otherwise any element with the local name matches, whatever its
        /// namespace.
        /// </summary>
        public IEnumerable<XElement> GetElements(string elementName)
        {
            if (DefaultNamespace != null)
            {
                XName qualifiedName = XName.Get(elementName, DefaultNamespace.NamespaceName);
                if (XmlDoc != null)
                {
                    var elements = XmlDoc.Descendants(qualifiedName);
                    return elements;
                }

                return null;
            }

            if (XmlDoc != null)
            {
                var elements = XmlDoc.Descendants().Where(e => e.Name.LocalName == elementName);
                return elements;
            }

            return null;
        }

        //Get element value based on parent element.
        public string GetElementValueByName(XElement parentElement, string elementName)
        {
            // A null parentElement throws NullReferenceException. When no direct child has the
            // name, null is returned.
            XElement element = parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName);

            if (element == null)
            {
                return null;
            }

            return element.Value;
        }


        //Get element based on parent element name.
        public XElement GetElement(string parentElementName, string elementName)
        {
            // Only the first element with parentElementName is searched. A matching child under a
            // later parent with the same name is not found.
            XElement parentElement = GetElementByName(parentElementName);

            XElement element = parentElement == null ? null : parentElement.Elements().
                FirstOrDefault(e => e.Name.LocalName == elementName);

            return element;
        }

        //Get element value based on parent element name.
        public string GetElementValueByName(string parentElementName, string elementName)
        {
            // Same lookup as GetElement, returning the child's text content, or null when either
            // the parent or the child is missing.
            XElement parentElement = GetElementByName(parentElementName);

            XElement element = parentElement == null ? null : parentElement.Elements().
                FirstOrDefault(e => e.Name.LocalName == elementName);

            if (element == null)
            {
                return null;
            }

            return element.Value;
        }

        //Get element by attribute value
        public XElement GetElementByNameAndAttributeValue(string elementName, string attributeName, string attributeValue)
        {
            if (XmlDoc != null)
            {
                if (DefaultNamespace != null)
                {
                    XName qualifiedName = XName.Get(elementName, DefaultNamespace.NamespaceName);
                    // The attribute name is not namespace-qualified. A missing attribute reads as
                    // null, so a null attributeValue selects the first element without it.
                    var elements = XmlDoc.Descendants(qualifiedName)
                                    .FirstOrDefault(e => (e.Attribute(attributeName) != null
                                        ? e.Attribute(attributeName).Value
                                        : null) == attributeValue);
                    return elements;
                }
                else
                {
                    // The string converts to an XName in no namespace, so only elements without a
                    // namespace match in this branch.
                    var elements = XmlDoc.Descendants(elementName)
                                    .FirstOrDefault(e => (e.Attribute(attributeName) != null
                                        ? e.Attribute(attributeName).Value
                                        : null) == attributeValue);
                    return elements;
                }
            }

            return null;
        }
        
        //Determines whether the element exists based on parent element name, child element name and child element value.
        public bool ElementValueExists(string parentElementName, string childElementName, string childElementValue)
        {
            // Uses the XPath text() comparison of GetElementByChildValue, so matching is on direct
            // text nodes of the child.
            XElement element = GetElementByChildValue(parentElementName, childElementName, childElementValue);
            return !(element == null);
        }

        //Gets the parent element based on parent element name, child element name and child element value.
        public XElement GetParentByChildValue(string parentElementName, string childElementName, string childElementValue)
        {
            XElement parentElement = null;
            
            if (DefaultNamespace != null)
            {
                // e.Element returns only the first child with that name, and casting a missing
                // child to string gives null. So a null childElementValue matches parents without
                // that child. This differs from GetParentElementByChildValue, which accepts any
                // matching child.
                parentElement = XmlDoc.
                    Descendants(DefaultNamespace + parentElementName).FirstOrDefault(e => 
                        (string)e.Element(DefaultNamespace + childElementName) == childElementValue);
            }
            else
            {
                parentElement = XmlDoc.
                    Descendants().Where(e => e.Name.LocalName == parentElementName).
                    FirstOrDefault(e => (string)e.Element(childElementName) == childElementValue);
            }

            return parentElement;
        }

        // Sets an element using the xpath 
        public XElement SetElementByXPath(string parentXPath, string elementName, object elementValue, string attributeName, string attributeValue)
        {
            // No namespace manager is passed, so parentXPath cannot use the "ns" prefix. This
            // throws ArgumentException when nothing matches, even when suppression is on.
            XElement parentElement = XmlDoc.XPathSelectElement(parentXPath);

            if(parentElement == null)
            {
                throw new ArgumentException("Parent element not found for XPath: " + parentXPath);
            }

            XElement element = parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName);

            if (element != null)
            {
                // An existing child keeps its attributes unchanged. attributeName and
                // attributeValue apply only to a newly created element. A null elementValue throws
                // NullReferenceException here.
                element.Value = elementValue.ToString();
            }
            else
            {
                // The new element goes into the default namespace when one is set, and is added as
                // the parent's last child.
                element = new XElement(DefaultNamespace != null ? DefaultNamespace + elementName : (XName)elementName, elementValue);
                if (!string.IsNullOrEmpty(attributeName))
                {
                    element.SetAttributeValue(attributeName, attributeValue);
                }

                parentElement.Add(element);
            }

            return element;
        }

        //Modify element value. If element does not exist return false.
        public bool ModifyElement(string elementName, string newValue, string attributeName, string attributeValue)
        {
            // With an empty attributeName this changes the first element with that name, whatever
            // its attributes.
            XElement element = GetElementByName(elementName, attributeName, attributeValue);

            if (element == null)
            {
                return false;
            }

            element.Value = newValue;
            return true;
        }

        //Remove element. If element does not exist return false.
        public bool RemoveElement(string elementName, string attributeName, string attributeValue)
        {
            // Removes only the first matching element, even when several match.
            XElement element = GetElementByName(elementName, attributeName, attributeValue);

            if (element != null)
            {
                element.Remove();
                return true;
            }

            return false;
        }

        //Create or update element and return newly created element or updated element.
        public XElement SetElement(XElement parentElement, string elementName, object elementValue, string attributeName, string attributeValue)
        {

            if (parentElement == null)
            {
                // A null parent means the document root. The method returns null only when there
                // is no root to fall back to.
                parentElement = XmlDoc.Root;
            }

            if (parentElement == null)
            {
                return null;
            }

            // Unlike SetElementByXPath, the existing child must also match the attribute filter.
            // An element with the same name but a different attribute value leads to a new sibling
            // instead.
            XElement element = GetElementByParentAndName(parentElement, elementName, attributeName, attributeValue);

            if (element != null)
            {
                element.Value = elementValue.ToString();
            }
            else
            {
                element = new XElement(DefaultNamespace != null ? XName.Get(elementName, DefaultNamespace.NamespaceName) : (XName)elementName, elementValue);
                if (!string.IsNullOrEmpty(attributeName))
                {
                    element.SetAttributeValue(attributeName, attributeValue);
                }

                parentElement.Add(element);
            }

            return element;
        }

        //Updates the parent element based on key element name, Insert new element to Parent node if key element doesnt match
        public bool UpsertElement(string parentElementName, XElement newElement, string keyElementName)
        {
            try
            {
                // Any missing input or an unloaded document yields false without touching the
                // document.
                if (XmlDoc == null || newElement == null || string.IsNullOrEmpty(keyElementName) || string.IsNullOrEmpty(parentElementName))
                {
                    return false;
                }

                // The parent is the first element with that local name anywhere in the document,
                // in any namespace.
                XElement xParentElement = XmlDoc.Descendants().FirstOrDefault(e => e.Name.LocalName == parentElementName);
                if (xParentElement == null)
                {
                    return false;
                }

                // The key is read from a direct child of newElement. An empty key value is still
                // used, so it matches existing siblings whose key child is empty.
                XElement xKeyElement = newElement.Elements().FirstOrDefault(e => e.Name.LocalName == keyElementName);
                if (xKeyElement == null)
                {
                    return false;
                }

                string keyElementValue = xKeyElement.Value;

                //Find the element we need to either update or insert.
                XElement xExistingElement = xParentElement.Elements().Where(e => e.Name.LocalName == newElement.Name.LocalName).FirstOrDefault(e =>
                        {
                            XElement elem = GetElementByParentAndName(e, keyElementName);
                            return elem != null && elem.Value == keyElementValue;
                        });

                //Replace the existing element, If none found then add new element.
                if (xExistingElement != null)
                {
                    xExistingElement.ReplaceWith(newElement);
                }
                else
                {
                    xParentElement.Add(newElement);
                }

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return false;
            }
        }

        //Updates the parent element based on key element name / nested element (first level sub-element) with matching value, Insert new element to Parent node if key element doesnt match
        public bool UpsertElement(string parentElementName, XElement newElement, string keyElementName, string nestedElementName)
        {
            try
            {
                if (XmlDoc == null || newElement == null || string.IsNullOrEmpty(keyElementName) || string.IsNullOrEmpty(parentElementName))
                {
                    return false;
                }

                XElement xParentElement = XmlDoc.Descendants().FirstOrDefault(e => e.Name.LocalName == parentElementName);
                if (xParentElement == null)
                {
                    return false;
                }

                // With nestedElementName set, the key is read one level deeper. For nested
                // "Header" and key "Id", the value comes from newElement/Header/Id.
                string keyElementValue = "";
                //Find the "Key Element" value in new element to be added/replaced.
                if (string.IsNullOrEmpty(nestedElementName))
                {
                    // Keys are matched by local name, like the one-argument overload, so they are
                    // found in the default namespace or in none.
                    XElement xKeyElement = ElementIgnoreNamespace(newElement, keyElementName);
                    if (xKeyElement != null)
                    {
                        keyElementValue = xKeyElement.Value;
                    }
                }
                else
                {
                    XElement xNestedElement = ElementIgnoreNamespace(newElement, nestedElementName);
                    keyElementValue = xNestedElement != null ? ElementIgnoreNamespace(xNestedElement, keyElementName).Value : null;
                }

                // Unlike the three-argument overload, an empty or missing key value rejects the
                // upsert, so empty keys never match.
                if (string.IsNullOrEmpty(keyElementValue))
                {
                    return false;
                }

                //Find the element we need to either update or insert.
                XElement xExistingElement = xParentElement.Elements().Where(e => e.Name.LocalName == newElement.Name.LocalName).FirstOrDefault(e =>
                {
                    // Existing siblings are compared the same way: directly, or through their own
                    // nested element. A sibling without the nested or key element never matches.
                    XElement elem = string.IsNullOrEmpty(nestedElementName) ? e : ElementIgnoreNamespace(e, nestedElementName);
                    XElement keyElem = elem != null ? ElementIgnoreNamespace(elem, keyElementName) : null;
                    return keyElem != null && keyElem.Value == keyElementValue;
                });

                //Replace the existing element, If none found then add new element.
                if (xExistingElement != null)
                {
                    xExistingElement.ReplaceWith(newElement);
                }
                else
                {
                    xParentElement.Add(newElement);
                }

                return true;
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes to FilePath, overwriting the file. Any exception, including having no loaded
        /// document, returns false, regardless of SuppressExceptions.
        /// </summary>
        public bool Save()
        {
            try
            {
                this.XmlDoc.Save(this.FilePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
