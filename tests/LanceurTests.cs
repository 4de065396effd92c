/*
 * Runs the built launcher under Mono from a temp app folder, with a fake Chrome script that
 * records its arguments and the page it fetches. Tests prepare the folder, launch, then check
 * those records and, through Page and Attendre, whether anything still answers on the fixed URL.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Xunit;

// Le lanceur construit, sous Mono, comme l'utilisateur le lance : depuis un
// dossier d'application temporaire (l'exe, runtime/ et server/ de stubs/).
// Le port 8124 est fixé dans le code : ces tests, d'une seule classe, passent
// l'un après l'autre et ne laissent rien tourner.
public class LanceurTests : IDisposable
{
    const string URL = "http://localhost:8124";
    readonly string dossier = Directory.CreateTempSubdirectory("chaitrace-").FullName;
    string Navigateur => Path.Combine(dossier, "pf", "Google", "Chrome", "Application", "chrome.exe");

    public LanceurTests()
    {
        // Navigateur enregistreur : note ses arguments et la page qu'il lit.
        Directory.CreateDirectory(Path.GetDirectoryName(Navigateur));
        // The stub saves each argument on its own line in chrome.exe.args and downloads the URL
        // left after stripping --app= into chrome.exe.page.
        File.WriteAllText(Navigateur, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\ncurl -s \"${1#--app=}\" > \"$0.page\"\n");
        File.SetUnixFileMode(Navigateur, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
    }

    public void Dispose()
    {
        // Kills every process whose command line contains the temp folder path, such as the stub
        // browser or a server started from the copied app, before the folder is deleted.
        Process.Start("pkill", "-f " + dossier).WaitForExit();
        Directory.Delete(dossier, true);
    }

    [Fact]
    public void SansServeurLeLanceurLeDemarreOuvreLaFenetreEtLArreteApres()
    {
        Assert.True(Lancer(PoserApplication()).WaitForExit(30000));
        string[] arguments = File.ReadAllLines(Navigateur + ".args");
        Assert.Contains("--app=" + URL, arguments);
        Assert.Contains(arguments, a => a.StartsWith("--user-data-dir=") && a.EndsWith("fenetre-8124"));
        Assert.Contains("ChaiTrace Premium", File.ReadAllText(Navigateur + ".page"));
        // After the launcher has exited, the server it started must stop answering within the
        // ten-second poll.
        Assert.True(Attendre(() => Page() == null));
    }

    [Fact]
    public void UnServeurQuiRepondDejaEstReprisEtResteActif()
    {
        string app = PoserApplication();
        Process existant = Node(Path.Combine(app, "server", "server.js"));
        Assert.True(Attendre(() => Page() != null));
        // Sans runtime, un second démarrage finirait sur « fichiers introuvables ».
        File.Delete(Path.Combine(app, "runtime", "node.exe"));

        Assert.True(Lancer(app).WaitForExit(30000));
        Assert.Contains("--app=" + URL, File.ReadAllLines(Navigateur + ".args"));
        Assert.False(existant.HasExited);
        Assert.NotNull(Page());
    }

    [Fact]
    public void ChaqueEchecAfficheUnMessageEtNOuvreAucunNavigateur()
    {
        // Ni runtime/ ni server/ à côté de l'exe.
        string app = PoserApplication();
        Directory.Delete(Path.Combine(app, "runtime"), true);
        Directory.Delete(Path.Combine(app, "server"), true);
        FermerLeMessage(Lancer(app));

        // Un serveur qui s'arrête aussitôt.
        PoserApplication();
        File.WriteAllText(Path.Combine(app, "server", "server.js"), "process.exit(1);");
        FermerLeMessage(Lancer(app));

        // Le port tenu par un autre logiciel.
        PoserApplication();
        Process autre = Node("-e \"require('http').createServer((q, r) => r.end('autre')).listen(process.env.PORT)\"");
        try
        {
            Assert.True(Attendre(() => Page() != null));
            FermerLeMessage(Lancer(app));
        }
        finally { autre.Kill(); }

        // None of the three failures may have reached the browser step.
        Assert.False(File.Exists(Navigateur + ".args"));
    }

    string PoserApplication()
    {
        string app = Path.Combine(dossier, "app");
        foreach (string f in new[] { "ChaiTrace Premium.exe", "runtime/node.exe", "server/server.js" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(app, f)));
            File.Copy(Path.Combine(AppContext.BaseDirectory, f), Path.Combine(app, f), true);
        }
        return app;
    }

    Process Lancer(string app)
    {
        var psi = new ProcessStartInfo("mono") { ArgumentList = { Path.Combine(app, "ChaiTrace Premium.exe") } };
        psi.Environment["MONO_IOMAP"] = "all";
        // Program Files points at the temp pf folder, where the recording Chrome stub sits on the
        // expected path.
        psi.Environment["ProgramFiles"] = Path.Combine(dossier, "pf");
        psi.Environment["XDG_DATA_HOME"] = dossier;
        return Process.Start(psi);
    }

    static void FermerLeMessage(Process lanceur)
    {
        // timeout caps the wait at 30 s, while xdotool waits for a visible window titled exactly
        // ChaiTrace Premium, focuses it and presses Return; exit code 0 means the window was found
        // and dismissed.
        Process xdotool = Process.Start("timeout", "30 xdotool search --sync --onlyvisible --name \"^ChaiTrace Premium$\" windowfocus --sync key Return");
        xdotool.WaitForExit();
        Assert.Equal(0, xdotool.ExitCode);
        Assert.True(lanceur.WaitForExit(30000));
    }

    static Process Node(string arguments)
    {
        var psi = new ProcessStartInfo("node", arguments);
        psi.Environment["PORT"] = "8124";
        return Process.Start(psi);
    }

    static string Page()
    {
        // A refused connection, the two-second timeout or an error status all end in null, so null
        // means nothing usable answers on the port.
        try { return new HttpClient { Timeout = TimeSpan.FromSeconds(2) }.GetStringAsync(URL).Result; }
        catch { return null; }
    }

    static bool Attendre(Func<bool> condition)
    {
        // Polls up to 100 times at 100 ms, about ten seconds, then checks once more so the result
        // reflects the state after the last sleep.
        for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
        return condition();
    }
}
