// Stand-in for the BepInEx plugin loader: only the members the plugin calls.
using System;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using Microsoft.Extensions.Configuration;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID;

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
        }
    }

    public class BaseUnityPlugin
    {
        protected ConfigFile Config;
        protected ManualLogSource Logger = new ManualLogSource();

        public BaseUnityPlugin()
        {
            Config = new ConfigFile("BepInEx/config/" + GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg");
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile(string path)
    {
        private IConfiguration settings = new ConfigurationBuilder().AddIniFile(Path.GetFullPath(path), true).Build();

        /// <summary>
        /// Unlike BepInEx, which writes bound defaults and descriptions back to the config file,
        /// this stub only reads the value.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            return new ConfigEntry<T> { Value = settings.GetSection(section).GetValue(key, defaultValue) };
        }
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
    }
}
