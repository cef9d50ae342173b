/*
 * Adds extension methods that turn an enum value into its Description attribute text and find XML
 * child elements in the parent's default namespace.
 */
using System.ComponentModel;
using System.Reflection;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DorleRa.Utilities
{
    public static class CustomExtensions
    {
        public static string GetDescription(this System.Enum value)
        {
            // The field is found by the value's name, so a member marked [Description("Two pole")]
            // yields "Two pole" and an unmarked member yields its own name.
            FieldInfo field = value.GetType().GetField(value.ToString());

            DescriptionAttribute attribute
                    = System.Attribute.GetCustomAttribute(field,
                        typeof(DescriptionAttribute))
                    as DescriptionAttribute;

            return attribute == null ? value.ToString() : attribute.Description;
        }

        public static XElement ElementWithDefaultNS(this XElement element, string localName)
        {
            // Children in another namespace are not matched; with no default namespace the plain
            // local name is used.
            XNamespace ns = element.GetDefaultNamespace();
            return element.Element(ns + localName);
        }

        public static IEnumerable<XElement> ElementsWithDefaultNS(this XElement element, string localName)
        {
            XNamespace ns = element.GetDefaultNamespace();
            return element.Elements(ns + localName);
        }
    }
}
