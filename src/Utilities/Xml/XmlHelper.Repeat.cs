/*
 * Wraps one XML document for reading, editing and saving. LoadXml reads the file, records the
 * root's default namespace and binds it to the prefix "ns", and every query and edit then runs
 * against that in-memory document until Save writes it back to the same path. Lookups come in two
 * styles: XPath strings, which must use "ns:" for default-namespace names, and LINQ to XML
 * searches that match by local name or by the default namespace. Only some methods catch
 * exceptions; those hand them to HandleException and then return null or false. Call a path
 * constructor or LoadXml first, since most methods read the document directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DorleRa.Utilities.Xml
{
    /// <summary>
    /// Holds a single document at a time: each LoadXml call replaces it, and edits stay in memory
    /// until Save.
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// Starts with no document and with exceptions swallowed, so LoadXml(path) must be called
        /// before any query.
        /// </summary>
        public XmlHelper()
        {
            SuppressExceptions = true;
        }

        /// <summary>
        /// Leaves SuppressExceptions at its default of false, so a missing or malformed file makes
        /// this constructor throw instead of just leaving IsLoaded false.
        /// </summary>
        public XmlHelper(string filePath)
        {
            FilePath = filePath;
            LoadXml();
        }

        /// <summary>
        /// Passing true lets construction finish on a bad file; check IsLoaded afterwards.
        /// </summary>
        public XmlHelper(string filePath, bool suppressExceptions)
        {
            FilePath = filePath;
            SuppressExceptions = suppressExceptions;
            LoadXml();
        }

        /// <summary>
        /// Null until a load succeeds, and reset to null at the start of every load.
        /// </summary>
        private XDocument XmlDoc { get; set; }
        /// <summary>
        /// Used both to build XNames for LINQ lookups and as the URI bound to the "ns" prefix for
        /// XPath.
        /// </summary>
        private XNamespace DefaultNamespace { get; set; }
        private XmlNamespaceManager NamespaceManager { get; set; }
        private string FilePath { get; set; }
        private bool SuppressExceptions { get; set; }

        public bool IsLoaded { get; set; }

        /// <summary>
        /// Sets the policy for the methods that catch: rethrow when suppression is off, otherwise
        /// swallow so the caller returns its null or false fallback.
        /// </summary>
        private void HandleException(Exception ex)
        {
            if (!SuppressExceptions)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds an XPath 1.0 string literal, a form that has no escape syntax. A value without
        /// single quotes is wrapped in single quotes. A value with single but no double quotes is
        /// wrapped in double quotes, so it's becomes "it's". Null becomes the empty literal.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
            {
                return "''";
            }
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // A value holding both kinds of quote is split at each single quote, so a'b"c becomes
            // concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        public bool LoadXml()
        {
            return LoadXml(FilePath);
        }

        public bool LoadXml(string filePath)
        {
            // Clearing first means a failed load leaves XmlDoc null and IsLoaded false rather than
            // keeping the previous document.
            XmlDoc = null;
            IsLoaded = false;
            try
            {
                // An empty argument keeps the earlier FilePath, which is how the parameterless
                // LoadXml reloads the same file. If both are empty, the method returns false
                // without an exception.
                if (!string.IsNullOrEmpty(filePath))
                {
                    FilePath = filePath;
                }
                if (!string.IsNullOrEmpty(FilePath))
                {
                    XmlDoc = XDocument.Load(FilePath);
                    DefaultNamespace = (XmlDoc.Root != null) ? XmlDoc.Root.GetDefaultNamespace() : null;

                    // Callers must write default-namespace names as "ns:Name" in XPath, because
                    // XPath 1.0 has no default namespace and an unprefixed name matches only
                    // elements in no namespace.
                    NamespaceManager = new XmlNamespaceManager(new NameTable());
                    if (DefaultNamespace != null)
                    {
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
        /// Returns null only when an exception was suppressed; an empty sequence means the query
        /// ran and found nothing.
        /// </summary>
        public IEnumerable<XElement> GetElementsByXPath(string xPath)
        {
            try
            {
                if (DefaultNamespace != null)
                {
                    // A fresh manager per call carries the same single "ns" mapping as
                    // NamespaceManager.
                    var manager = new XmlNamespaceManager(new NameTable());
                    manager.AddNamespace("ns", DefaultNamespace.NamespaceName);
                    return XmlDoc.XPathSelectElements(xPath, manager);
                }
                else
                {
                    return XmlDoc.XPathSelectElements(xPath);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// Works like GetElementsByXPath but yields the first match in document order, or null.
        /// </summary>
        public XElement GetElementByXPath(string xPath)
        {
            try
            {
                if (DefaultNamespace != null)
                {
                    var manager = new XmlNamespaceManager(new NameTable());
                    manager.AddNamespace("ns", DefaultNamespace.NamespaceName);
                    return XmlDoc.XPathSelectElement(xPath, manager);
                }
                else
                {
                    return XmlDoc.XPathSelectElement(xPath);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// Despite the plural name, this returns only the first element with that name anywhere in
        /// the document, or null; for example, "Room" becomes //ns:Room. It has no try block, so
        /// XPath errors reach the caller even when exceptions are suppressed.
        /// </summary>
        public XElement GetElementsByNameAndXpath(string elementName)
        {
            string xPath;
            if (DefaultNamespace != null)
            {
                // Uses the "ns" mapping that LoadXml registers, like the other queries.
                xPath = string.Format("//ns:{0}", elementName);
            }
            else
            {
                xPath = string.Format("//{0}", elementName);
            }
            return XmlDoc.XPathSelectElement(xPath, NamespaceManager);
        }

        /// <summary>
        /// Returns the child element whose own text node equals the value exactly, with no
        /// trimming. For example, ("Room", "Id", "A1") builds //ns:Room/ns:Id[text()='A1'] and
        /// yields that Id element.
        /// </summary>
        public XElement GetElementByChildValue(string parentElementName, string childElementName, string childElementValue)
        {
            string xPath;
            if (DefaultNamespace != null)
            {
                var nsPrefix = "ns";
                // The value goes through ToXPathLiteral so a quote inside it cannot end the
                // literal early. Element names are inserted as given and must be valid XPath name
                // tests.
                xPath = string.Format("//{0}:{1}/{0}:{2}[text()={3}]", nsPrefix, parentElementName, childElementName, ToXPathLiteral(childElementValue));
            }
            else
            {
                xPath = string.Format("//{0}/{1}[text()={2}]", parentElementName, childElementName, ToXPathLiteral(childElementValue));
            }
            return XmlDoc.XPathSelectElement(xPath, NamespaceManager);
        }

        /// <summary>
        /// Runs the same query as GetElementByChildValue and then steps up to the parent, so the
        /// example there yields the Room element.
        /// </summary>
        public XElement GetParentElementByChildValue(string parentElementName, string childElementName, string childElementValue)
        {
            string xPath;
            if (DefaultNamespace != null)
            {
                var nsPrefix = "ns";
                xPath = string.Format("//{0}:{1}/{0}:{2}[text()={3}]", nsPrefix, parentElementName, childElementName, ToXPathLiteral(childElementValue));
            }
            else
            {
                xPath = string.Format("//{0}/{1}[text()={2}]", parentElementName, childElementName, ToXPathLiteral(childElementValue));
            }
            var childResult = XmlDoc.XPathSelectElement(xPath, NamespaceManager);
            if (childResult != null)
            {
                return childResult.Parent;
            }
            return null;
        }
                
        /// <summary>
        /// Looks only at direct children and compares local names, so a child in any namespace
        /// matches. Returns the first one in document order, or null.
        /// </summary>
        public XElement ElementIgnoreNamespace(XElement element, string localName)
        {
            return element.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }


        /// <summary>
        /// Changes the first element of that name anywhere in the document. Setting Value replaces
        /// all of its child nodes with a single text node, and the change stays in memory until
        /// Save.
        /// </summary>
        public bool SetElementByName(string elementName, string elementValue)
        {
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
            return GetElementByName(elementName, "", "");
        }

        /// <summary>
        /// A non-empty attribute name routes the call to GetElementByNameAndAttributeValue.
        /// Otherwise the namespace branch matches only elements in the default namespace, while the
        /// other branch matches the local name in any namespace.
        /// </summary>
        public XElement GetElementByName(string elementName, string attributeName, string attributeValue)
        {
            if (XmlDoc != null)
            {
                if (!string.IsNullOrEmpty(attributeName))//it has an attribute
                {
                    return GetElementByNameAndAttributeValue(elementName, attributeName, attributeValue);
                }
                else
                {
                    if (DefaultNamespace != null)//has a RootElement with Namespace
                    {
                        return XmlDoc.Descendants(DefaultNamespace + elementName).FirstOrDefault();
                    }
                    else//has a RootElement with NO Namespace
                    {
                        return XmlDoc.Descendants().Where(e => e.Name.LocalName == elementName).FirstOrDefault();
                    }
                }
            }
            return null;
        }

        public XElement GetElementByParentAndName(XElement parentElement, string elementName)
        {
            return GetElementByParentAndName(parentElement, elementName, "", "");
        }

        /// <summary>
        /// Searches direct children only. A missing attribute compares as null, so passing an
        /// attribute name with a null attributeValue finds a child that lacks that attribute.
        /// </summary>
        public XElement GetElementByParentAndName(XElement parentElement, string elementName, string attributeName, string attributeValue)
        {
            if (parentElement != null)
            {
                if (!string.IsNullOrEmpty(attributeName))//it has an attribute
                {
                    return parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName && (e.Attribute(attributeName) != null ? e.Attribute(attributeName).Value : null) == attributeValue);
                }
                else
                {
                    return parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName);
                }
            }
            return null;
        }

        public string GetValueByParentAndName(XElement parentElement, string elementName)
        {
            return GetValueByParentAndName(parentElement, elementName, "", "");
        }

        /// <summary>
        /// Returns "" both when no child is found and when the child is empty, whereas
        /// GetElementValueByName returns null for a missing child.
        /// </summary>
        public string GetValueByParentAndName(XElement parentElement, string elementName, string attributeName, string attributeValue)
        {
            XElement element = GetElementByParentAndName(parentElement, elementName, attributeName, attributeValue);
            if (element != null)
            {
                return element.Value;
            }
            return "";
        }

        /// <summary>
        /// Returns null when nothing is loaded. Otherwise it returns a deferred sequence that reads
        /// the document as it stands when enumerated.
        /// </summary>
        public IEnumerable<XElement> GetElements(string elementName)
        {
            if (DefaultNamespace != null)//has a RootElement with Namespace
            {
                XName XmlName = XName.Get(elementName, DefaultNamespace.NamespaceName);
                if (XmlDoc != null)
                {
                    return XmlDoc.Descendants(XmlName);
                }
            }
            else//has a RootElement with NO Namespace
            {
                if (XmlDoc != null)
                {
                    return XmlDoc.Descendants().Where(e => e.Name.LocalName == elementName);
                }
            }
            return null;

        }

        /// <summary>
        /// parentElement must not be null, since it is dereferenced without a check.
        /// </summary>
        public string GetElementValueByName(XElement parentElement, string elementName)
        {
            XElement element = parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName);
            if (element == null)
            {
                return null;
            }
            else
            {
                return element.Value;
            }
        }

        /// <summary>
        /// Takes the first element named parentElementName anywhere in the document, then that
        /// element's first direct child named elementName. Later parents with the same name are
        /// never examined.
        /// </summary>
        public XElement GetElement(string parentElementName, string elementName)
        {
            XElement parentElement = GetElementByName(parentElementName);
            XElement element = (parentElement != null) ? parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName) : null;
            return element;
        }

        public string GetElementValueByName(string parentElementName, string elementName)
        {
            XElement parentElement = GetElementByName(parentElementName);
            XElement element = (parentElement != null) ? parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName) : null;
            if (element == null)
            {
                return null;
            }
            else
            {
                return element.Value;
            }
        }

        /// <summary>
        /// In the branch without a namespace, Descendants(elementName) builds an XName in no
        /// namespace. Unlike GetElementByName, it therefore skips elements that sit in any
        /// namespace.
        /// </summary>
        public XElement GetElementByNameAndAttributeValue(string elementName, string attributeName, string attributeValue)
        {
            XName XmlName;
            if (XmlDoc != null)
            {
                if (DefaultNamespace != null)
                {
                    XmlName = XName.Get(elementName, DefaultNamespace.NamespaceName);
                    return XmlDoc.Descendants(XmlName).FirstOrDefault(e => (e.Attribute(attributeName) != null ? e.Attribute(attributeName).Value : null) == attributeValue);
                }
                else
                {
                    return XmlDoc.Descendants(elementName).FirstOrDefault(e => (e.Attribute(attributeName) != null ? e.Attribute(attributeName).Value : null) == attributeValue);
                }
            }
            return null;
        }

        /// <summary>
        /// Relies on the exact text-node match of GetElementByChildValue, so surrounding whitespace
        /// in the document makes it report false.
        /// </summary>
        public bool ElementValueExists(string parentElementName, string childElementName, string childElementValue)
        {
            XElement result = GetElementByChildValue(parentElementName, childElementName, childElementValue);
            return (result != null);
        }

        /// <summary>
        /// Unlike GetParentElementByChildValue, this compares the full string value of the first
        /// child with that name, including text from its descendants. A missing child casts to
        /// null, so a null childElementValue matches a parent that has no such child.
        /// </summary>
        public XElement GetParentByChildValue(string parentElementName, string childElementName, string childElementValue)
        {
            if (DefaultNamespace != null)
            {
                return XmlDoc.Descendants(DefaultNamespace + parentElementName).FirstOrDefault(e => (string)e.Element(DefaultNamespace + childElementName) == childElementValue);
            }
            else
            {
                return XmlDoc.Descendants().Where(e => e.Name.LocalName == parentElementName).FirstOrDefault(e => (string)e.Element(childElementName) == childElementValue);
            }
        }

        /// <summary>
        /// parentXPath is evaluated without a namespace manager, so it cannot use the "ns" prefix.
        /// A miss throws ArgumentException regardless of SuppressExceptions.
        /// </summary>
        public XElement SetElementByXPath(string parentXPath, string elementName, object elementValue, string attributeName, string attributeValue)
        {
            var parentElement = XmlDoc.XPathSelectElement(parentXPath);
            if (parentElement == null)
            {
                throw new ArgumentException("Parent element not found for XPath: " + parentXPath);
            }

            // An existing child is matched by local name alone, and only its value changes. The
            // attribute arguments apply only to a newly created child.
            var element = parentElement.Elements().FirstOrDefault(e => e.Name.LocalName == elementName);
            if (element != null)
            {
                // elementValue must not be null, because ToString is called on it.
                element.Value = elementValue.ToString();
            }
            else
            {
                // A new child goes into the default namespace when there is one, so the
                // namespace-aware lookups can find it later.
                element = new XElement(
                    DefaultNamespace != null ? DefaultNamespace + elementName : (XName)elementName, 
                    elementValue
                );

                if (!string.IsNullOrEmpty(attributeName))
                {
                    element.SetAttributeValue(attributeName, attributeValue);
                }
                parentElement.Add(element);
            }

            return element;
        }

        public bool ModifyElement(string elementName, string newValue, string attributeName, string attributeValue)
        {
            var element = GetElementByName(elementName, attributeName, attributeValue);
            if (element != null)
            {
                element.Value = newValue;
                return true;
            }
            return false;
        }

        public bool RemoveElement(string elementName, string attributeName, string attributeValue)
        {
            var element = GetElementByName(elementName, attributeName, attributeValue);
            if (element != null)
            {
                element.Remove();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null parent falls back to the root. Unlike SetElementByXPath, the lookup for an
        /// existing child also filters on the attribute, so a child with a different attribute
        /// value leads to a new sibling instead of an update.
        /// </summary>
        public XElement SetElement(XElement parentElement, string elementName, object elementValue, string attributeName, string attributeValue)
        {
            if (parentElement == null)
            {
                parentElement = XmlDoc.Root;
            }
            if (parentElement == null)
            {
                return null;
            }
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

        /// <summary>
        /// Finds the first element named parentElementName anywhere and reads the key from
        /// newElement's direct child. It then replaces the first same-named sibling whose key
        /// matches, or appends. For example, with parent "Rooms" and key "Id", a new
        /// &lt;Room&gt;&lt;Id&gt;A1&lt;/Id&gt;&lt;/Room&gt; replaces an existing Room with Id A1;
        /// otherwise it is added last.
        /// </summary>
        public bool UpsertElement(string parentElementName, XElement newElement, string keyElementName)
        {
            try
            {
                if (XmlDoc == null || newElement == null || string.IsNullOrEmpty(keyElementName) || string.IsNullOrEmpty(parentElementName))
                {
                    return false;
                }

                // Find the parent element in the document
                XElement parentElement = XmlDoc.Descendants().FirstOrDefault(e => e.Name.LocalName == parentElementName);
                if (parentElement == null)
                {
                    return false; // Parent element not found
                }

                // Find the value of the key element in the newElement
                XElement newKeyElement = newElement.Elements().FirstOrDefault(e => e.Name.LocalName == keyElementName);
                if (newKeyElement == null)
                {
                    return false; // Key element not found in the new element
                }

                // An empty key is accepted in this overload, so it matches an existing element
                // whose key child is also empty.
                string keyElementValue = newKeyElement.Value;

                // Find an existing element with the same key value
                XElement existingElement = parentElement.Elements()
                                                        .Where(e => e.Name.LocalName == newElement.Name.LocalName)
                                                        .FirstOrDefault(e =>
                                                        {
                                                            XElement keyElement = GetElementByParentAndName(e, keyElementName);
                                                            return keyElement != null && keyElement.Value == keyElementValue;
                                                        });

                if (existingElement != null)
                {
                    // Replace the existing element
                    existingElement.ReplaceWith(newElement);
                    return true;
                }
                else
                {
                    // Insert the new element
                    parentElement.Add(newElement);
                    return true;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// With nestedElementName set, the key is read one level deeper, from
        /// newElement/nested/key, and existing siblings are compared along the same path. An empty
        /// or missing key makes the method return false.
        /// </summary>
        public bool UpsertElement(string parentElementName, XElement newElement, string keyElementName, string nestedElementName)
        {
            try
            {
                if (XmlDoc == null || newElement == null || string.IsNullOrEmpty(keyElementName) || string.IsNullOrEmpty(parentElementName))
                {
                    return false;
                }
                // Find the parent element in the document
                XElement parentElement = XmlDoc.Descendants().FirstOrDefault(e => e.Name.LocalName == parentElementName);
                if (parentElement == null)
                {
                    return false; // Parent element not found
                }
                // Find the value of the key element in the newElement
                string keyElementValue = "";
                if (string.IsNullOrEmpty(nestedElementName))
                {
                    // These lookups match by local name, so key elements are found in the default
                    // namespace or in none.
                    XElement keyElement = ElementIgnoreNamespace(newElement, keyElementName);
                    if (keyElement != null)
                    {
                        keyElementValue = keyElement.Value;
                    }
                }
                else
                {
                    XElement nestedElement = ElementIgnoreNamespace(newElement, nestedElementName);
                    // If the nested element exists but has no key child, reading Value raises an
                    // exception. The catch passes it to HandleException, so the call either
                    // returns false or throws, depending on SuppressExceptions.
                    keyElementValue = (nestedElement != null) ? ElementIgnoreNamespace(nestedElement, keyElementName).Value : null;

                }
                if (string.IsNullOrEmpty(keyElementValue))
                {
                    return false; // Key element value is empty or Key element not found in the new element
                }

                // Find an existing element with the same key value

                XElement existingElement = parentElement.Elements().Where(e => e.Name.LocalName == newElement.Name.LocalName).FirstOrDefault(e =>
                {
                    XElement thisElement = string.IsNullOrEmpty(nestedElementName) ? e : ElementIgnoreNamespace(e, nestedElementName);
                    XElement keyElement = (thisElement != null) ? (ElementIgnoreNamespace(thisElement, keyElementName)) : null;
                    return keyElement != null && keyElement.Value == keyElementValue;
                });

                if (existingElement != null)
                {
                    // Replace the existing element
                    existingElement.ReplaceWith(newElement);
                    return true;
                }
                else
                {
                    // Insert the new element
                    parentElement.Add(newElement);
                    return true;
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return false;
            }
        }


        /// <summary>
        /// Writes to the current FilePath. Any failure, including having no document loaded,
        /// returns false without going through HandleException.
        /// </summary>
        public bool Save()
        {
            try
            {
                XmlDoc.Save(FilePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
