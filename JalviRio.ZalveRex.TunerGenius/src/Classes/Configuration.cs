/*
 * Keeps the list of saved devices in an XML file and exposes the most recently loaded copy through
 * the static Current property. Load reads the file with XmlSerializer, keeps the path in a
 * property excluded from the XML, and stores the result as Current. Save writes the same shape
 * back, by default to the path the configuration was loaded from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace JalviRio.ZalveRex.TunerGenius.Classes
{
    public class Configuration
    {
        public static Configuration Current { get; set; }

        public static Configuration Load(string fileName)
        {
            XmlSerializer serializer = null;
            StreamReader reader = null;
            try
            {
                serializer = new XmlSerializer(typeof(Configuration));
                reader = new StreamReader(fileName);

                var res = (Configuration)serializer.Deserialize(reader);
                res.FileName = fileName;
                reader.Close();
                return Configuration.Current = res;
            }
            catch(Exception x)
            {
                System.Console.WriteLine(x.Message);
                // A missing or malformed file is only printed to the console and replaced by an
                // empty configuration bound to the same path, so a later Save creates that file.
                return Configuration.Current = new Configuration() { FileName = fileName, Devices = new List<Device>() };
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        public void Save() { this.Save(this.FileName); }
        
        public void Save(string fileName)
        {
            var directoryName = Path.GetDirectoryName(fileName);
            // Creates the folder when it is absent so the first save succeeds; an existing folder
            // is left as is.
            Directory.CreateDirectory(directoryName);

            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
            TextWriter writer = new StreamWriter(fileName);
            serializer.Serialize(writer, this);
            writer.Close();
        }

        [XmlIgnore]
        public string FileName { get; set; }

        [XmlArray]
        public List<Device> Devices { get; set; }
    }

    public class Device
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Address { get; set; }

        [XmlAttribute]
        public int Port { get; set; }

        [XmlAttribute]
        public string Code { get; set; }

        [XmlIgnore]
        public string AddressFull => $"{Address}:{Port}";
    }
}
