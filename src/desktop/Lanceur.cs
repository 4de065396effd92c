/*
 * Starts or reuses a local HTTP server on a fixed port, checks from the page content that the
 * listener belongs to this app, and then shows it in a browser window. Main drives the whole
 * sequence. LirePage is the one probe used both to detect a server that is already running and to
 * poll a newly started one. Arreter is the cleanup that every exit path calls, and it accepts a
 * null process. TrouverNavigateur chooses between a dedicated window that Main waits on and a
 * default-browser fallback kept open by a message box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

// ChaiTrace — lanceur de bureau Windows. Le runtime Node.js (node.exe) fourni
// avec l'application démarre le serveur sans fenêtre de console, puis
// l'atelier s'ouvre dans une fenêtre dédiée. Fermer la fenêtre arrête le
// serveur.
static class Lanceur
{
    const string NOM = "ChaiTrace Premium";
    const int PORT = 8124;
    const bool VERSION_PREMIUM = true;

    [STAThread]
    static void Main()
    {
        string racine = AppDomain.CurrentDomain.BaseDirectory;
        string url = "http://localhost:" + PORT;
        // Stays null when an existing server is reused, so Arreter then leaves that server
        // running.
        Process serveur = null;

        try
        {
            // Un serveur tourne-t-il déjà ? On réutilise alors l'atelier
            // existant, on ne relance rien.
            string page = LirePage(url);
            if (page == null)
            {
                string node = Path.Combine(racine, "runtime", "node.exe");
                string serveurJs = Path.Combine(racine, "server", "server.js");
                if (!File.Exists(node) || !File.Exists(serveurJs))
                {
                    MessageBox.Show(Textes.T(Textes.FichiersIntrouvables) + "\n\n" + Textes.T(Textes.ResterDansSonDossier, NOM) + "\n" + racine, NOM, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var psi = new ProcessStartInfo(node, "\"" + serveurJs + "\"");
                // WorkingDirectory = la racine.
                psi.WorkingDirectory = racine;
                // Shell execution must be off for CreateNoWindow and EnvironmentVariables to take
                // effect.
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.EnvironmentVariables["PORT"] = PORT.ToString();
                serveur = Process.Start(psi);
                // Polls at most 57 times with a 350 ms pause each, so it sleeps about 20 s in
                // total, plus up to 900 ms per failed request.
                for (int i = 0; i < 57 && page == null; i++)
                {
                    // If node has already quit, for example on a script error, further polling
                    // cannot succeed.
                    if (serveur.HasExited) break;
                    Thread.Sleep(350);
                    page = LirePage(url);
                }
                if (page == null)
                {
                    MessageBox.Show(Textes.T(Textes.ServeurPasDemarre, NOM) + "\n\n" + Textes.T(Textes.EssayezLeBat, NOM), NOM, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Arreter(serveur);
                    return;
                }
            }
            // Sanity-check : l'écouteur répond bien avec le bon titre.
            if (!page.Contains(NOM))
            {
                MessageBox.Show(Textes.T(Textes.PortOccupe, PORT) + "\n\n" + Textes.T(Textes.FermezLAutre, NOM), NOM, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Arreter(serveur);
                return;
            }
            string navigateur = TrouverNavigateur();
            if (navigateur != null)
            {
                // Fenêtre « application » avec un profil isolé par port (pas
                // de collision avec le navigateur habituel). La fenêtre
                // dédiée se ferme → on arrête le serveur.
                string profil = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ChaiTrace", "fenetre-" + PORT);
                // Creates the folder if it does not exist; an existing folder is kept, so the
                // window's settings persist between launches.
                Directory.CreateDirectory(profil);
                var psi = new ProcessStartInfo(navigateur, "--app=" + url + " --user-data-dir=\"" + profil + "\" --no-first-run --no-default-browser-check");
                psi.UseShellExecute = false;
                Process fenetre = Process.Start(psi);
                // Blocks until the started browser process exits, and only then stops the server.
                fenetre.WaitForExit();
                Arreter(serveur);
            }
            else
            {
                // Pas de navigateur compatible : on ouvre l'adresse dans le
                // navigateur par défaut ; le serveur reste actif jusqu'à la
                // fermeture du message. Dernier recours.
                var psi = new ProcessStartInfo(url) { UseShellExecute = true };
                Process.Start(psi);
                // The modal box holds Main here, which keeps the server alive until the user
                // dismisses it.
                MessageBox.Show(Textes.T(Textes.OuvertDansNavigateur, NOM) + "\n\n" + Textes.T(Textes.ServeurResteActif), NOM, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Arreter(serveur);
            }
        }
        catch (Exception ex)
        {
            // Any unexpected failure, such as Process.Start throwing, still goes through Arreter
            // so that a started server is not left behind.
            MessageBox.Show(Textes.T(Textes.ErreurLancement, ex.Message), NOM, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Arreter(serveur);
        }
    }

    static string LirePage(string url)
    {
        try
        {
            // Refused connections, timeouts and HTTP error statuses all throw, and the catch turns
            // each of them into null, which Main reads as "no server".
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Timeout = 900;
            req.ReadWriteTimeout = 900;
            using (WebResponse resp = req.GetResponse())
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
            {
                char[] tampon = new char[2048];
                // A single Read may return fewer characters than the page holds.
                int lus = sr.Read(tampon, 0, tampon.Length);
                return new string(tampon, 0, Math.Max(lus, 0));
            }
        }
        catch { return null; }
    }

    static string TrouverNavigateur()
    {
        string[] candidats = {
            Environment.ExpandEnvironmentVariables(@"%ProgramFiles(x86)%\Microsoft\Edge\Application\msedge.exe"),
            Environment.ExpandEnvironmentVariables(@"%ProgramFiles%\Microsoft\Edge\Application\msedge.exe"),
            Environment.ExpandEnvironmentVariables(@"%ProgramFiles%\Google\Chrome\Application\chrome.exe"),
            Environment.ExpandEnvironmentVariables(@"%ProgramFiles(x86)%\Google\Chrome\Application\chrome.exe"),
            Environment.ExpandEnvironmentVariables(@"%LocalAppData%\Google\Chrome\Application\chrome.exe")
        };
        // The first existing path wins, so Edge is preferred over Chrome. Null means none were
        // found.
        foreach (string c in candidats)
            if (File.Exists(c)) return c;
        return null;
    }

    static void Arreter(Process serveur)
    {
        // Errors are swallowed, for instance when the process exits between the HasExited check
        // and Kill.
        try { if (serveur != null && !serveur.HasExited) serveur.Kill(); } catch { }
    }
}
