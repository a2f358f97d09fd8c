using System.Text;
using System.Resources;
using System.Threading;

namespace GarmeRia {
    /// <summary>
    /// GarmeRia StringTable
    /// </summary>
    internal class StringTable {
        private static readonly ResourceManager resources = new ResourceManager("GarmeRia.Strings", typeof(StringTable).Assembly);
        /// <summary>
        /// Each call looks up the resource named by the enum member's text in the current thread's
        /// UI culture, so the same ID can give different text on different threads.
        /// </summary>
        public static string GetString(Str ID) {

            return resources.GetString(ID.ToString(), Thread.CurrentThread.CurrentUICulture);

        }
        public static string Format(Str ID, object param) {
            // The looked-up text is the format pattern, so its placeholders must match the count
            // of arguments passed here.
            return string.Format(GetString(ID), param);
        }
        public static string Format(Str ID, object param1, object param2) {
            return string.Format(GetString(ID), param1, param2);
        }

        public static string Format(Str ID, object[] parameters) {
            return string.Format(GetString(ID), parameters);
        }
        public string this[Str ID] {
            get {
                return GetString(ID);

            }
        }
    }
}
