using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using EvveVex.Executive.Resources;

namespace EvveVex.Executive
{

    /// <summary>
    /// XML serializer for live performance data
    /// </summary>
    public class LivePerformanceXmlSerializer : XmlSerializer
    {
        /// <summary>
        /// Helper class used as a root XML node during serialization/deserialization
        /// </summary>
        public class SerializedPerformanceData
        {
            public String[] ObjectIds { get; set; }
            public PerformanceData[] LivePerformance { get; set; }
        }

        /// <summary>
        /// Serialization type
        /// </summary>
        private static readonly Type SerializationType = typeof(SerializedPerformanceData);

        /// <summary>
        /// Root node attribute
        /// </summary>
        private static readonly XmlRootAttribute RootAttribute = new XmlRootAttribute("LivePerformance");

        /// <summary>
        /// The one serializer that Serialize and Deserialize share, so its assembly is generated once
        /// </summary>
        private static readonly Lazy<LivePerformanceXmlSerializer> sSerializer = new Lazy<LivePerformanceXmlSerializer>(() => new LivePerformanceXmlSerializer());

        /// <summary>
        /// Array of all derived types of our performance data objects
        /// </summary>
        private static Type[] PerformanceDataTypes
        {
            get
            {
                var assembly = typeof(PerformanceData).Assembly;
                var performanceDataObjects =
                    assembly.DefinedTypes.Where(
                        x => typeof(PerformanceData).IsAssignableFrom(x)).Cast<Type>();

                return performanceDataObjects.ToArray();
            }
        }

        /// <summary>
        /// Attribute overrides for proper node names
        /// </summary>
        private static XmlAttributeOverrides AttributeOverrides
        {
            get
            {
                var xmlAttributes = new XmlAttributes();
                foreach (var objectType in PerformanceDataTypes)
                {
                    xmlAttributes.XmlElements.Add(new XmlElementAttribute(objectType.Name, objectType));
                }

                var xmlOverrides = new XmlAttributeOverrides();
                xmlOverrides.Add(typeof(SerializedPerformanceData), "LivePerformance", xmlAttributes);

                return xmlOverrides;
            }
        }

        /// <summary>
        /// Deserializes an XML file containing live performance data
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static SerializedPerformanceData Deserialize(string filePath)
        {
            if (filePath.IsNullOrEmpty())
            {
                throw new ArgumentException("filePath");
            }

            if (!File.Exists(filePath))
            {
                throw new ArgumentException("File {0} doesn't exist".FormatString(filePath));
            }

            using (TextReader textReader = new StreamReader(filePath))
            using (var reader = XmlReader.Create(textReader))
            {
                var serializer = sSerializer.Value;
                return (SerializedPerformanceData)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Serializes an array of live performance data
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="performanceData"></param>
        /// <param name="objectIds"></param>
        public static void Serialize(string filePath, PerformanceData[] performanceData, string[] objectIds)
        {
            if (filePath.IsNullOrEmpty())
            {
                throw new ArgumentException("filePath");
            }

            if (performanceData == null)
            {
                throw new ArgumentException("performanceData");
            }

            if (objectIds == null)
            {
                throw new ArgumentException("objectIds");
            }

            if (performanceData.Length != objectIds.Length)
            {
                throw new ArgumentException("Equal number of performance data objects and IDs is required");
            }

            using (TextWriter textWriter = new StreamWriter(filePath))
            using (var writer = XmlWriter.Create(textWriter, new XmlWriterSettings { Indent = true }))
            {
                var serializer = sSerializer.Value;
                serializer.Serialize(writer, new SerializedPerformanceData { LivePerformance = performanceData, ObjectIds = objectIds});
            }
        }

        public LivePerformanceXmlSerializer(): base(SerializationType, AttributeOverrides, PerformanceDataTypes, RootAttribute, EvvevexBranding.CompanyLivePerformanceLink)
        {
        }
    }
}
