using System.Globalization;
using System.Threading;

/// <summary>
/// Culture of the current request, for both BaseController (MultiLanguage and UnicodeSeqChecker):
/// 0 English, 1 Sinhala, 2 Tamil, after the resources' lblEnglish, lblSinhala and lblTamil
/// </summary>
public static class SessionManager
{
    public static int CurrentCulture
    {
        set
        {
            CultureInfo culture;
            switch (value)
            {
                case 1:
                    culture = new CultureInfo("si-LK");
                    break;
                case 2:
                    culture = new CultureInfo("ta-LK");
                    break;
                default:
                    culture = new CultureInfo("en-US");
                    break;
            }
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
