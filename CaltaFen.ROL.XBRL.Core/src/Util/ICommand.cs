using System;


namespace CaltaFen.ROL.XBRL.Core.Util
{
    // Summary:
    //     定义命令接口
    public interface ICommand
    {
        // Summary:
        //     命令作用到的对象
        object Owner { get; set; }

        // Summary:
        //用于执行命令
        void Run();

        // Summary:
        //     Owner属性改变后会触发的事件
        event EventHandler OwnerChanged;
    }
}
