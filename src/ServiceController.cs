/*
 * Exposes the language, SDK and global-delegate services to MEF composition as an
 * IServiceController export; it holds no logic, and each property stays null until a container
 * satisfies its import.
 */
using ObriRa.Core;
using System.ComponentModel.Composition;

namespace ObriRa.Service
{
    /// <summary>
    /// 各个服务控制类
    /// 包括日志、图片转换，温控控制、体积控制等
    /// </summary>
    [Export(typeof(IServiceController))]
    public class ServiceController: IServiceController
    {
		#region 导入外部服务
        [Import(typeof(ILanguage))]
        public ILanguage LanguageService { get; set; }

		[Import(typeof(ISDK))]
        public ISDK SDKService { get; set; }


        /// <summary>
        /// 全局信息更改服务
        /// </summary>
        [Import(typeof(IGlobalDelegate))]
        public IGlobalDelegate GlobalDelegateService { get; set;}
		#endregion
	}
}
