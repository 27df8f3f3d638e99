/*
 * Chooses Chinese or English for the texts; Program sets it before connecting the board.
 */
namespace ObriRa.Core
{
    public enum LanguageEnum
    {
        Chinese,
        English
    }

    public delegate void LanguageUpdata();

    public interface ILanguage
    {
        void SetCurLanguage(LanguageEnum curLanguage);

        LanguageEnum GetCurLanguageType();

        void LoadLanguage(LanguageEnum language);
    }
}
