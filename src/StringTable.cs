/*
 * Looks up localized UI text by passing each Str member's name as the key to a ResourceManager
 * over this assembly's "GarmeRia.Strings" resources. The Format overloads use the looked-up text
 * as a composite format string for string.Format.
 */
using System.Text;
using System.Resources;
using System.Threading;

namespace GarmeRia {
    /// <summary>
    /// String ids: each member's name is the key of its text in Strings.resx.
    /// </summary>
    internal enum Str {
        BTN_WIZARD_BACK,
        BTN_WIZARD_NEXT,
        BTN_WIZARD_FINISH,
        BTN_WIZARD_CANCEL,
        BTN_WIZARD_CLOSE,
        LABEL_CONTEXT,
        LABEL_NAME_FILTER,
        LABEL_RESULTS,
        BUTTON_SEARCH,
        BUTTON_OK,
        BUTTON_CANCEL,
        TITLE_SELECT_MACHINES,
        CH_COMPUTERBROWSER_NAME,
        CH_COMPUTERBROWSER_AGENTAVAILABLE,
        TOOLTIP_CONTEXT,
        TOOLTIP_FILTER,
        COMPUTERBROWSER_GB_RESULTS_FILTER,
        COMPUTERBROWSER_RB_SHOW_INSTALLED,
        COMPUTERBROWSER_RB_SHOW_NOT_INSTALLED,
        COMPUTERBROWSER_RB_SHOW_ALL,
        COMPUTERBROWSER_AGENT_YES,
        COMPUTERBROWSER_AGENT_NO,
        ERR_MSG_SELECT_MACHINES
    }

    /// <summary>
    /// GarmeRia StringTable
    /// </summary>
    internal class StringTable {
        /// <summary>
        /// Static, so one resource manager is shared by every call and every instance.
        /// </summary>
        private static readonly ResourceManager resources = new ResourceManager("GarmeRia.Strings", typeof(StringTable).Assembly);
        public static string GetString(Str ID) {

            // The culture is read on each call, so changing CurrentUICulture affects later
            // lookups; Str.BUTTON_OK, for example, looks up the key "BUTTON_OK".
            return resources.GetString(ID.ToString(), Thread.CurrentThread.CurrentUICulture);

        }
        public static string Format(Str ID, object param) {
            return string.Format(GetString(ID), param);
        }
        public static string Format(Str ID, object param1, object param2) {
            return string.Format(GetString(ID), param1, param2);
        }

        /// <summary>
        /// Elements fill placeholders by position: {0} takes parameters[0], {1} takes
        /// parameters[1].
        /// </summary>
        public static string Format(Str ID, object[] parameters) {
            return string.Format(GetString(ID), parameters);
        }
        /// <summary>
        /// Returns the same text as the static GetString, so callers can write
        /// table[Str.BUTTON_OK].
        /// </summary>
        public string this[Str ID] {
            get {
                return GetString(ID);

            }
        }
    }
}
