using System.Collections.Generic;


namespace CaltaFen.ROL.XBRL.Core.Services
{
    // Summary:
    //      窗体注册
    public interface IWindowsService 
    {
        /// <summary>
        /// 注册过的window列表
        /// </summary>
        Dictionary<string, IWindowsBase> Windows { get; }
        // Summary:
        //      窗体注册
        void Register(string name, IWindowsBase window);
        // Summary:
        //      窗体注销
        void UnRegister(string name);
        // Summary:
        //      获取window
        IWindowsBase FindWindow(string name);
        // Summary:
        //      注销所有window
        void UnRegAll();
        // Summary:
        //      初始化所有window
        void InitAll();

    }
}
