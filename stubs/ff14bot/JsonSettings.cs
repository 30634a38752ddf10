/*
 * Stand-in for the host's settings file base class, which is not to be had here: each [Setting] property starts at
 * its [DefaultValue], then takes what the JSON file at the given path holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace ff14bot.Helpers
{
    public abstract class JsonSettings
    {
        private readonly string path;
        private readonly bool loaded;

        public static string CharacterSettingsDirectory { get; set; } = Path.Combine(Environment.CurrentDirectory, "Settings");

        protected JsonSettings(string path)
        {
            this.path = path;
            foreach (var property in SettingProperties)
            {
                var value = property.GetCustomAttribute<DefaultValueAttribute>();
                if (value != null)
                    property.SetValue(this, value.Value);
            }
            if (File.Exists(path))
                JsonConvert.PopulateObject(File.ReadAllText(path), this);
            loaded = true;
        }

        private IEnumerable<PropertyInfo> SettingProperties => GetType().GetProperties().Where(p => p.IsDefined(typeof(SettingAttribute)));

        /// <summary>Writes the [Setting] properties to the file; nothing while the constructor is loading them.</summary>
        public void Save()
        {
            if (!loaded)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(SettingProperties.ToDictionary(p => p.Name, p => p.GetValue(this)), Formatting.Indented));
        }
    }
}
