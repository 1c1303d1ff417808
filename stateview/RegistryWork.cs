using System;
using System.Globalization;
using Microsoft.Win32;

namespace stateview
{
    /// <summary>
    /// シリアルと認証日時を HKEY_CURRENT_USER の専用キーに保存する
    /// </summary>
    public static class RegistryWork
    {
        public const string KeyPath = @"Software\stateview";

        public static string Get_serial()
        {
            // Null when the key or the value is absent. The cast throws if the stored value is not
            // a string.
            return (string)Read("serial");
        }

        public static void Set_serial(string ser)
        {
            Write("serial", ser);
        }

        /// <summary>
        /// 未保存なら DateTime.MinValue (= 期限切れ)
        /// </summary>
        public static DateTime Get_serial_checkdate()
        {
            var s = (string)Read("serial_checkdate");
            if (string.IsNullOrEmpty(s)) return DateTime.MinValue;

            // "o" 形式は Ticks まで往復する
            return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public static void Set_serial_checkdate(DateTime d)
        {
            // The "o" format keeps every tick and the Kind. A Local time is written with its
            // offset and parsed back as Local.
            Write("serial_checkdate", d.ToString("o", CultureInfo.InvariantCulture));
        }

        static object Read(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // OpenSubKey returns null for a missing key, so reads give null instead of
                // throwing.
                return key?.GetValue(name);
            }
        }

        static void Write(string name, string value)
        {
            // Opens the key or creates it, so the first write works on a fresh profile.
            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value);
            }
        }
    }
}
