/*
 * Keeps one application-wide settings object, read lazily from config.xml in the program's base
 * directory and written back by Save through XML serialization. The first read of Instance loads
 * the file under a lock. If opening or deserializing the file fails for any reason, a
 * default-constructed object is used instead and kept for later reads.
 */
namespace Ovulation.Predict
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    public class Config
    {
        /// <summary>
        /// Serializes the lazy load so that concurrent first reads create only one instance.
        /// </summary>
        private static object lockFlag = new object();
        private static Config instance = null;

        [XmlIgnore]
        public static Config Instance
        {
            get
            {
                lock (lockFlag)
                {
                    if (instance == null)
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"config.xml", FileMode.Open))
                            {
                                XmlSerializer xmlSer = new XmlSerializer(typeof(Config));
                                instance = (Config)xmlSer.Deserialize(fs);
                            }
                        }
                        catch
                        {
                            // Any failure, such as a missing file or malformed XML, falls back to
                            // the field defaults below.
                            instance = new Config();
                        }
                    }
                    return instance;
                }
            }
        }

        public void Save()
        {
            using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"config.xml", FileMode.Create))
            {
                XmlSerializer xmlSer = new XmlSerializer(typeof(Config));
                // Writes the shared static instance, whichever object Save is called on;
                // FileMode.Create replaces any existing file.
                xmlSer.Serialize(fs, Config.instance);
            }
        }

        public enUnits UnitsSystem = enUnits.English;
        public string Language = "";
        public int Key = 0;
    }
}
