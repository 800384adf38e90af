// Stand-in for the framework's System.Management (WMI), which Mono does not implement. It has only the
// members that WMIQuery calls. The WMI repository it reads is an XML file named by the environment
// variable WMI_DATA, read at each query: each child of the root element is an instance named after its
// class, each child of an instance a property (text: its value; type attribute: its CIM type, else a
// string; empty element: no value).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class PropertyData
    {
        public string Name { get; internal set; }
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection : List<PropertyData>
    {
    }

    public class ManagementBaseObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public object this[string propertyName]
        {
            get
            {
                PropertyData property = Properties.Find(p => p.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase));
                if (property == null)
                    throw new ManagementException("Not found");
                return property.Value;
            }
        }
    }

    public class ManagementObjectCollection : List<ManagementBaseObject>
    {
    }

    public class ManagementObjectSearcher
    {
        private string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// Runs "SELECT * FROM class": the instances of that class in the file, in file order
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match query = Regex.Match(queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!query.Success)
                throw new ManagementException("Invalid query");
            ManagementObjectCollection instances = new ManagementObjectCollection();
            string fileName = Environment.GetEnvironmentVariable("WMI_DATA");
            if (String.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return instances;
            XmlDocument repository = new XmlDocument();
            repository.Load(fileName);
            foreach (XmlElement node in repository.DocumentElement.SelectNodes("*"))
            {
                if (!node.Name.Equals(query.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                    continue;
                ManagementBaseObject instance = new ManagementBaseObject();
                foreach (XmlElement property in node.SelectNodes("*"))
                {
                    // CIM types are named as .NET's, but for the signed integers (SInt32 is Int32)
                    string type = property.GetAttribute("type").Replace("SInt", "Int");
                    object value = property.InnerText == "" ? null : property.InnerText;
                    if (value != null && type != "")
                        value = Convert.ChangeType(value, Type.GetType("System." + type, true), CultureInfo.InvariantCulture);
                    instance.Properties.Add(new PropertyData { Name = property.Name, Value = value });
                }
                instances.Add(instance);
            }
            return instances;
        }
    }
}
