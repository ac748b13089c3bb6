/*
 * Adds client script includes to an ASP.NET page so that each library appears after the libraries
 * it depends on. The parameterless entry point takes the page from the current HTTP handler. The
 * page overload first registers, recursively, whatever GetRequiredLibraries lists, and then
 * registers the library itself under its enum name. A library whose key is already registered is
 * skipped, so a shared or repeated dependency is written only once. GetScriptPath turns the enum
 * name into a file name under the configured folder.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;

namespace SYNEMEX.Web.UI.Client
{
    /// <summary>
    /// Registers the shared client script libraries on the current page, each once, after the
    /// libraries it builds on. The files are served from the folder of the "ScriptLibraryPath"
    /// setting (default ~/scripts/), one file a library, e.g. prototype.js, jquery-1.4.2.js.
    /// </summary>
    public static class Script
    {
        /// <summary>
        /// The appSettings key that holds the script folder; a missing or empty value falls back to
        /// ~/scripts/.
        /// </summary>
        public const string ScriptLibraryPathSetting = "ScriptLibraryPath";

        public static void RegisterScriptLibrary(ScriptLibraries library)
        {
            // Outside a request, or when the handler is not a Page (for example a generic
            // handler), page is null and the call throws.
            System.Web.UI.Page page = HttpContext.Current == null ? null : HttpContext.Current.Handler as System.Web.UI.Page;
            if (page == null)
            {
                throw new InvalidOperationException("Script libraries can only be registered while a page is being processed");
            }
            RegisterScriptLibrary(page, library);
        }

        public static void RegisterScriptLibrary(System.Web.UI.Page page, ScriptLibraries library)
        {
            // Dependencies are registered before the library, so their script tags come first. A
            // chain such as JQuery_Datepicker → JQuery_UICore → JQuery is resolved through this
            // recursion.
            foreach (ScriptLibraries required in GetRequiredLibraries(library))
            {
                RegisterScriptLibrary(page, required);
            }
            // The key is the enum name under typeof(Script), which is why a second request for the
            // same library adds nothing.
            if (!page.ClientScript.IsClientScriptIncludeRegistered(typeof(Script), library.ToString()))
            {
                page.ClientScript.RegisterClientScriptInclude(typeof(Script), library.ToString(), page.ResolveClientUrl(GetScriptPath(library)));
            }
        }

        /// <summary>
        /// The virtual path of the library's file: JQuery_UICore_1_7_2 gives
        /// "~/scripts/jquery-uicore-1.7.2.js".
        /// </summary>
        public static string GetScriptPath(ScriptLibraries library)
        {
            string folder = ConfigurationManager.AppSettings[ScriptLibraryPathSetting];
            if (string.IsNullOrEmpty(folder))
            {
                folder = "~/scripts/";
            }
            // The trailing slash is added so that a setting such as "~/js" still gives
            // "~/js/name.js".
            if (!folder.EndsWith("/", StringComparison.Ordinal))
            {
                folder += "/";
            }
            string[] parts = library.ToString().ToLowerInvariant().Split('_');
            string name = parts[0];
            for (int i = 1; i < parts.Length; i++)
            {
                // A dot is used only between two parts that both start with a digit. For
                // JQuery_UICore_1_7_2 the parts are jquery, uicore, 1, 7, 2. "uicore" and "1" get
                // "-" because the part before each does not start with a digit; "7" and "2" get
                // "." because they follow digits. The result is jquery-uicore-1.7.2.
                bool version = char.IsDigit(parts[i][0]) && char.IsDigit(parts[i - 1][0]);
                name += (version ? "." : "-") + parts[i];
            }
            return folder + name + ".js";
        }

        /// <summary>
        /// Lists only the direct dependency of each library; further levels come from the recursion
        /// in RegisterScriptLibrary.
        /// </summary>
        private static ScriptLibraries[] GetRequiredLibraries(ScriptLibraries library)
        {
            switch (library)
            {
                case ScriptLibraries.JQuery_UICore:
                case ScriptLibraries.JQuery_Livequery:
                case ScriptLibraries.JQuery_Treeview:
                case ScriptLibraries.JQuery_Thickbox:
                case ScriptLibraries.JQuery_Tag:
                case ScriptLibraries.Facebox:
                    return new[] { ScriptLibraries.JQuery };
                case ScriptLibraries.JQuery_Datepicker:
                case ScriptLibraries.JQuery_Slider:
                    return new[] { ScriptLibraries.JQuery_UICore };
                case ScriptLibraries.JQuery_UICore_1_7_1:
                case ScriptLibraries.JQuery_UICore_1_7_2:
                    return new[] { ScriptLibraries.JQuery_1_3_2 };
                case ScriptLibraries.JQuery_UI_1_8_1:
                    return new[] { ScriptLibraries.JQuery_1_4_2 };
                case ScriptLibraries.JQuery_Datepicker_1_7_1:
                    return new[] { ScriptLibraries.JQuery_UICore_1_7_1 };
                case ScriptLibraries.JQuery_Datepicker_1_7_2:
                case ScriptLibraries.JQuery_Accordion_1_7_2:
                    return new[] { ScriptLibraries.JQuery_UICore_1_7_2 };
                // Libraries not listed here, such as JQuery itself, need nothing registered before
                // them.
                default:
                    return new ScriptLibraries[0];
            }
        }
    }
}
