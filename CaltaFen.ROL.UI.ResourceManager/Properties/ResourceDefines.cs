// The resources this assembly serves through ResourceService.axd (?name=Global|GlobalModel&type=Script);
// ResourceManager takes them when the assembly is loaded (ExtensionPoint).
using CaltaFen.ROL.UI.ResourceManager;

[assembly: ResourceDefine(ScriptResourceClassification.Global, typeof(GlobalScriptResources))]
// GlobalScriptModelResources answers If-Modified-Since itself on each request, so its response is not cached.
[assembly: ResourceDefine("GlobalModel", typeof(GlobalScriptModelResources), ResourceTypeCode.Script, false)]
