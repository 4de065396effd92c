/*
 * Checks that Textes.T formats a message from the table for the current UI culture, and falls back
 * to French when that language has no table.
 */
using System.Globalization;
using Xunit;

public class TextesTests
{
    [Fact]
    public void LesMessagesSuiventLaLangueDeWindows()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        Assert.Equal("Der Server von X konnte nicht gestartet werden.", Textes.T(Textes.ServeurPasDemarre, "X"));

        // Pas de table pour le néerlandais : le français.
        CultureInfo.CurrentUICulture = new CultureInfo("nl-NL");
        Assert.Equal("Le serveur X n'a pas démarré.", Textes.T(Textes.ServeurPasDemarre, "X"));
    }
}
