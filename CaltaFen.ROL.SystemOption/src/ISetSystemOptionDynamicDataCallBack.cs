/*
 * A callback contract with one parameterless method and no result.
 */
namespace CaltaFen.ROL.SystemOption
{
    public interface ISetSystemOptionDynamicDataCallBack
    {
        void SetSystemOptionDynamicDataCallBack();
    }
}
