/*
 * Moves a list of band configurations to and from an XML file with XmlSerializer. Load and Save
 * wrap any failure in an exception with a readable message and keep the original as the inner
 * exception. Both close the stream in finally, whether or not the operation succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Classes
{
    public class Export
    {
        public static Export Load(string fileName)
        {
            XmlSerializer serializer = null;
            StreamReader reader = null;
            try
            {
                serializer = new XmlSerializer(typeof(Export));
                reader = new StreamReader(fileName);
                return (Export)serializer.Deserialize(reader);
            }
            catch (Exception x)
            {
                throw new Exception("Unable to load Tuner Genius band configuration!", x);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        public void Save(string fileName)
        {
            TextWriter writer = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Export));
                writer = new StreamWriter(fileName);
                serializer.Serialize(writer, this);
            }
            catch (Exception x)
            {
                throw new Exception("Unable to save Tuner Genius band configuration!", x);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object on load; Bands
        /// stays null until it is set.
        /// </summary>
        public Export() { }

        public Export(List<BandConfig> bands) : this() { this.Bands = bands; }

        [XmlArray]
        public List<BandConfig> Bands { get; set; }
    }
}
