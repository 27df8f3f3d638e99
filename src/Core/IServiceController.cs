/*
 * Groups the language, board and relay services obtained through composition.
 */
namespace ObriRa.Core
{
    public interface IServiceController
    {
        ILanguage LanguageService { get; set; }

        ISDK SDKService { get; set; }

        IGlobalDelegate GlobalDelegateService { get; set; }
    }
}
