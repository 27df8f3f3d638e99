/*
 * Composes the services from one assembly, loads saved settings, sets the language, connects to
 * the board at the given address, then prints the view titles, the connection and board state, and
 * the first error-table entry. The exit code reports the outcome.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Text;
using ObriRa.Core;
using ObriRa.Service;

namespace ObriRa.Example
{
    /// <summary>
    /// Does the shell's part: composes the services, loads the settings, sets the language and
    /// connects the board, then prints what a person would check.
    /// Usage: ObriRa.Example.exe ADDRESS en|cn
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly two arguments are needed, and the second must be "en" or "cn" as written, so
            // "EN" leads to the usage exit.
            if (args.Length != 2 || (args[1] != "en" && args[1] != "cn"))
            {
                Console.Error.WriteLine("usage: ObriRa.Example.exe ADDRESS en|cn");
                return 2;
            }

            // Every part comes from the assembly that holds SDKService, so exports from other
            // assemblies are not found.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(SDKService).Assembly));
            var controller = container.GetExportedValue<IServiceController>();
            var status = container.GetExportedValue<IGlobalStatus>();
            var errors = container.GetExportedValue<IErrorInfo>();
            status.LoadConfigs();

            bool english = args[1] == "en";
            controller.LanguageService.SetCurLanguage(english ? LanguageEnum.English : LanguageEnum.Chinese);
            // The language is set before connecting, and the connect result becomes IsConnect.
            status.IsConnect = controller.SDKService.ConnectBoard_SDK(args[0]);

            // The cast reaches the text properties that ILanguage lacks.
            var texts = (LanguageService)controller.LanguageService;
            var state = new StringBuilder(1024);
            controller.SDKService.GetStateInfo_SDK(state);
            SystemLogInfo error = (english ? errors.SysLogInfoENList : errors.SysLogInfoCNList)[0];

            Console.OutputEncoding = new UTF8Encoding(false);
            Console.WriteLine("{0} | {1} | {2} | {3}", texts.WorkingDescription, texts.SettingDescription, texts.NozzleDescription, texts.AboutDescription);
            Console.WriteLine("{0}: {1}", args[0], status.IsConnect ? texts.Working_Connect : texts.Working_Disconnect);
            Console.WriteLine("{0}: {1} ({2})", texts.Working_PrintStatus, state, status.G_NetType);
            Console.WriteLine("{0} {1} {2}: {3}", error.Code, error.ErrType, error.Content, error.Solution);
            // The exit code is 0 when connected, 1 when not, and 2 for bad arguments.
            return status.IsConnect ? 0 : 1;
        }
    }
}
