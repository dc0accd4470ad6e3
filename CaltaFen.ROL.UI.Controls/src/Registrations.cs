// What this assembly registers when it loads (ExtensionPoint): FormStyle's urls ask
// HtmlLoaderService.axd for "datainput_formstyle", which FormStyleProvider answers.
using CaltaFen.ROL.UI.Model;

[assembly: HtmlLoader("datainput_formstyle", typeof(CaltaFen.ROL.UI.Controls.Grid.FormStyleProvider))]
