using System.IO;
using System.Xml.Serialization;

namespace PelteLio.ZalteVan.Util
{
    /// 
    /// Class ObjectXMLSerializer
    /// Reads objects from XML files
    
    public static class ObjectXMLSerializer<T>
    {
        /// 
        /// Loads an object from an XML file
        
        public static T Load(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
