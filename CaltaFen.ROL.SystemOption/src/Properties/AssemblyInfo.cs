using CaltaFen.Framework.Asm;
using CaltaFen.ROL.SystemOption;

// The caches behind SystemOptionManager and ConfigInfoManager, bound late through
// LateBindingManager.NewBindingInstance.
[assembly: LateBinding(typeof(ISystemOptionTypeProvider), typeof(SystemOptionTypeProviderDefaultImpl))]
[assembly: LateBinding(typeof(IConfigInfoTypeProvider), typeof(ConfigInfoTypeProvider))]

// The option classes of this assembly, loaded by SystemOptionTypeManager into its caches with
// their stored values.
[assembly: SystemOptionTypeRegister(typeof(EfdcSysOption))]
[assembly: SystemOptionTypeRegister(typeof(DataMultSysOption))]
[assembly: SystemOptionTypeRegister(typeof(CheckSysOption))]
[assembly: SystemOptionTypeRegister(typeof(EntityTreeSystemOption))]
[assembly: SystemOptionTypeRegister(typeof(EntityManageModeSysOption))]

// The config info class of this assembly, loaded by ConfigInfoTypeManager.
[assembly: ConfigInfoTypeRegister(typeof(DataConfigInfo))]
