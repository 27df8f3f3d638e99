using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using ObriRa.Common;

namespace Inner_Common
{
    /// <summary>
    /// Names the profile key of a saved setting; the key is also the name of its backing field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigsKeyAttribute : Attribute
    {
        public ConfigsKeyAttribute(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
    }

    /// <summary>
    /// Keeps the [ConfigsKey] settings of the derived class in Config.ini of the current
    /// directory, section ConfigParam.
    /// </summary>
    public class ConfigHelper : NotifyHelper
    {
        private const string Section = "ConfigParam";
        private const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private readonly IniFile profile = new IniFile(Path.Combine(Environment.CurrentDirectory, "Config.ini"));

        /// <summary>
        /// Reads each saved setting back into its field; a key never saved keeps the field's value.
        /// </summary>
        public virtual bool LoadConfigs()
        {
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                var attribute = property.GetCustomAttribute<ConfigsKeyAttribute>();
                if (attribute == null)
                {
                    continue;
                }
                string saved = profile.GetString(Section, attribute.Key, "");
                if (saved != "")
                {
                    FieldInfo field = GetType().GetField(attribute.Key, FieldFlags);
                    field.SetValue(this, Convert.ChangeType(saved, field.FieldType, CultureInfo.InvariantCulture));
                    CallBack(property.Name);
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the value under the property's key, sets its field and notifies the property.
        /// </summary>
        protected bool BaseTypeTrySetProfile<T>(T value, string propertyName)
        {
            string key = GetType().GetProperty(propertyName).GetCustomAttribute<ConfigsKeyAttribute>().Key;
            profile.SetString(Section, key, Convert.ToString(value, CultureInfo.InvariantCulture));
            GetType().GetField(key, FieldFlags).SetValue(this, value);
            CallBack(propertyName);
            return true;
        }
    }
}
