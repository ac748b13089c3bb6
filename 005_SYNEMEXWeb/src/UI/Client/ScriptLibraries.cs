/*
 * Enumerates the client-side script libraries that can be referenced by name: Prototype, cookie
 * handling, Facebox, and jQuery, jQuery UI and jQuery plugins, several of them in separately
 * numbered variants.
 */
namespace SYNEMEX.Web.UI.Client
{
    public enum ScriptLibraries
    {
        Prototype,
        Cookie,
        JQuery,
        JQuery_UICore,
        JQuery_Datepicker,
        JQuery_Slider,
        Facebox,
        JQuery_1_3_2,
        JQuery_1_4_2,
        JQuery_UICore_1_7_1,
        JQuery_UICore_1_7_2,
        JQuery_UI_1_8_1,
        JQuery_Datepicker_1_7_1,
        JQuery_Datepicker_1_7_2,
        JQuery_Accordion_1_7_2,
        JQuery_Livequery,
        JQuery_Treeview,
        JQuery_Thickbox,
        JQuery_Tag
    }
}
