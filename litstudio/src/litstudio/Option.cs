using System;
using System.IO;
using Newtonsoft.Json;

namespace litstudio
{
    /// <summary>
    /// The designer's settings, kept in a JSON file beside the exe.
    /// </summary>
    public class Option
    {
        public static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "litstudio.option.json");
        public static Option option = Load();

        /// <summary>
        /// Save the open project every minute.
        /// </summary>
        public bool AutoSave { get; set; }

        /// <summary>
        /// Address of the activity store's JSON list.
        /// </summary>
        public string StoreUrl { get; set; }

        static Option Load()
        {
            try
            {
                if (File.Exists(FilePath)) return JsonConvert.DeserializeObject<Option>(File.ReadAllText(FilePath)) ?? new Option();
            }
            catch (JsonException)
            {
            }
            return new Option();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(option, Formatting.Indented));
        }
    }
}
