using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Amlib.Configuration
{
    /// <summary>
    /// The Amlib databases that a prefix has.
    /// </summary>
    public enum AmlibDatabase
    {
        Admin,
        Office
    }

    /// <summary>
    /// The settings file Amlib.config: one element a prefix, whose attributes give the
    /// connection string of each AmlibDatabase.
    /// </summary>
    public class Config
    {
        private XElement settings;

        public string ConfigPath { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Amlib.config");

        public List<string> Prefixes { get; } = new List<string>();

        /// <summary>
        /// Reads the settings file.
        /// </summary>
        /// <returns>False if the file is missing</returns>
        public bool Load()
        {
            if (!File.Exists(ConfigPath))
            {
                return false;
            }

            settings = XElement.Load(ConfigPath);
            foreach (XElement prefix in settings.Elements())
            {
                Prefixes.Add(prefix.Name.LocalName);
            }
            return true;
        }

        /// <summary>
        /// Gets the connection string of a prefix's database.
        /// </summary>
        /// <returns>Connection string</returns>
        public string GetConnectString(string prefix, AmlibDatabase database)
        {
            return (string)settings.Element(prefix).Attribute(database.ToString());
        }
    }
}
