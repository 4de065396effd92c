/*
 * Supplies the launcher's message-box strings in the Windows UI language, as fixed tables indexed
 * by the integer constants below. T reads the current UI culture's two-letter code and maps "iw"
 * to "he". It then looks that code up in Langues. When the code has no table, or the table holds
 * null at the requested index, it uses the French array Fr instead. It then fills the placeholders
 * {0}, {1}… by plain text replacement with the supplied values. Nothing here is changed after type
 * initialization, so calls are independent and can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Textes des fenêtres de message du lanceur, en 26 langues.
/// Ces boîtes de dialogue s'affichent AVANT que le navigateur soit ouvert :
/// elles ne peuvent donc pas dépendre du système de traduction de
/// l'application. Le choix suit la langue de l'interface Windows.
/// </summary>
internal static class Textes
{
    /// <summary>
    /// Indices into every message array. Each array in Fr and Langues holds nine strings in exactly
    /// this order, so a constant's value must equal the position of its text in all 26 arrays.
    /// Adding a message means appending it at the same index in each array, because T reads
    /// modele[n] and Fr[n] directly with no length check. This first message has no placeholder, so
    /// any values passed with it are ignored.
    /// </summary>
    public const int FichiersIntrouvables = 0;
    /// <summary>
    /// The text places {0} directly before ".exe", so the value passed supplies the name without
    /// the extension. The folder names runtime, server, public and data are left untranslated in
    /// every array, so they match the folder names the message refers to.
    /// </summary>
    public const int ResterDansSonDossier = 1;
    /// <summary>
    /// {0} is inserted into the sentence as a name. Under an English UI, T(ServeurPasDemarre, "X")
    /// yields "The X server did not start."
    /// </summary>
    public const int ServeurPasDemarre = 2;
    /// <summary>
    /// The same {0} also builds the batch file name "Lancer {0}.bat", which stays in French inside
    /// every translation. The value passed here therefore forms that file name in the displayed
    /// text, whatever the UI language.
    /// </summary>
    public const int EssayezLeBat = 3;
    /// <summary>
    /// {0} receives the port through Convert.ToString. An int such as 8080 becomes "8080", giving
    /// in English "Port 8080 is already in use by another program."
    /// </summary>
    public const int PortOccupe = 4;
    public const int FermezLAutre = 5;
    /// <summary>
    /// {0} is again a name. Each array places it where that language's grammar needs it, for
    /// example before "-ը" in Armenian or inside the sentence in Hebrew, so callers pass only the
    /// bare value.
    /// </summary>
    public const int OuvertDansNavigateur = 6;
    public const int ServeurResteActif = 7;
    /// <summary>
    /// {0} receives the error detail as text. Under a Japanese UI, T(ErreurLancement, "x") yields
    /// "起動エラー：x"; under French it yields "Erreur au lancement : x".
    /// </summary>
    public const int ErreurLancement = 8;

    /// <summary>
    /// French texts and the general fallback. French is not a key in Langues, so these strings are
    /// used in three cases: a French UI culture, any language absent from the dictionary, and the
    /// invariant culture (code "iv"). All three miss TryGetValue and land here. Because every other
    /// array is read with the same index, this array sets the reference order and length.
    /// </summary>
    private static readonly string[] Fr = {
        "Fichiers du logiciel introuvables.",
        "{0}.exe doit rester dans son dossier, à côté des dossiers « runtime », « server », « public » et « data ».",
        "Le serveur {0} n'a pas démarré.",
        "Essayez « Lancer {0}.bat » pour voir le message d'erreur détaillé.",
        "Le port {0} est déjà utilisé par un autre logiciel.",
        "Fermez l'autre application (ou l'autre version de ChaiTrace) puis relancez {0}.",
        "{0} est ouvert dans votre navigateur.",
        "Le serveur restera actif : fermez cette boîte pour l'arrêter, ou laissez-la ouverte pendant l'utilisation.",
        "Erreur au lancement : {0}"
    };

    /// <summary>
    /// Translations keyed by lowercase two-letter ISO 639-1 code, with 25 entries; together with Fr
    /// that makes the 26 languages. Lookup uses the dictionary's default case-sensitive ordinal
    /// comparer. That works because TwoLetterISOLanguageName returns lowercase codes. The table is
    /// built once during static initialization and is only read afterwards.
    /// </summary>
    private static readonly Dictionary<string, string[]> Langues = new Dictionary<string, string[]>
    {
        // ----------------------------------------------------------- anglais
        { "en", new[] {
            "Program files not found.",
            "{0}.exe must stay in its folder, next to the “runtime”, “server”, “public” and “data” folders.",
            "The {0} server did not start.",
            "Try “Lancer {0}.bat” to see the detailed error message.",
            "Port {0} is already in use by another program.",
            "Close the other application (or the other version of ChaiTrace), then start {0} again.",
            "{0} is open in your browser.",
            "The server will keep running: close this box to stop it, or leave it open while you work.",
            "Startup error: {0}" } },
        // ----------------------------------------------------------- allemand
        { "de", new[] {
            "Programmdateien nicht gefunden.",
            "{0}.exe muss in seinem Ordner bleiben, neben den Ordnern „runtime“, „server“, „public“ und „data“.",
            "Der Server von {0} konnte nicht gestartet werden.",
            "Starten Sie „Lancer {0}.bat“, um die ausführliche Fehlermeldung zu sehen.",
            "Port {0} wird bereits von einem anderen Programm verwendet.",
            "Schließen Sie die andere Anwendung (oder die andere Version von ChaiTrace) und starten Sie {0} dann neu.",
            "{0} ist in Ihrem Browser geöffnet.",
            "Der Server bleibt aktiv: Schließen Sie dieses Fenster, um ihn zu beenden, oder lassen Sie es während der Arbeit geöffnet.",
            "Fehler beim Start: {0}" } },
        // ----------------------------------------------------------- espagnol
        { "es", new[] {
            "No se encuentran los archivos del programa.",
            "{0}.exe debe permanecer en su carpeta, junto a las carpetas «runtime», «server», «public» y «data».",
            "El servidor de {0} no se ha iniciado.",
            "Pruebe «Lancer {0}.bat» para ver el mensaje de error detallado.",
            "El puerto {0} ya está en uso por otro programa.",
            "Cierre la otra aplicación (o la otra versión de ChaiTrace) y vuelva a iniciar {0}.",
            "{0} está abierto en su navegador.",
            "El servidor seguirá activo: cierre esta ventana para detenerlo, o déjela abierta mientras trabaja.",
            "Error al iniciar: {0}" } },
        // ----------------------------------------------------------- italien
        { "it", new[] {
            "File del programma non trovati.",
            "{0}.exe deve restare nella sua cartella, accanto alle cartelle «runtime», «server», «public» e «data».",
            "Il server di {0} non si è avviato.",
            "Avviare «Lancer {0}.bat» per vedere il messaggio di errore dettagliato.",
            "La porta {0} è già usata da un altro programma.",
            "Chiudere l'altra applicazione (o l'altra versione di ChaiTrace), poi riavviare {0}.",
            "{0} è aperto nel browser.",
            "Il server resterà attivo: chiudere questa finestra per arrestarlo, oppure lasciarla aperta durante l'uso.",
            "Errore all'avvio: {0}" } },
        // ------------------------------------------------------- portugais
        { "pt", new[] {
            "Ficheiros do programa não encontrados.",
            "{0}.exe tem de ficar na sua pasta, junto às pastas «runtime», «server», «public» e «data».",
            "O servidor do {0} não arrancou.",
            "Experimente «Lancer {0}.bat» para ver a mensagem de erro detalhada.",
            "A porta {0} já está a ser usada por outro programa.",
            "Feche a outra aplicação (ou a outra versão do ChaiTrace) e volte a iniciar o {0}.",
            "O {0} está aberto no seu navegador.",
            "O servidor continuará ativo: feche esta janela para o parar, ou deixe-a aberta durante a utilização.",
            "Erro ao iniciar: {0}" } },
        // ------------------------------------------------------- roumain
        { "ro", new[] {
            "Fișierele programului nu au fost găsite.",
            "{0}.exe trebuie să rămână în folderul său, lângă folderele „runtime”, „server”, „public” și „data”.",
            "Serverul {0} nu a pornit.",
            "Încercați „Lancer {0}.bat” pentru a vedea mesajul de eroare detaliat.",
            "Portul {0} este deja folosit de un alt program.",
            "Închideți cealaltă aplicație (sau cealaltă versiune de ChaiTrace), apoi reporniți {0}.",
            "{0} este deschis în browserul dumneavoastră.",
            "Serverul va rămâne activ: închideți această fereastră pentru a-l opri sau lăsați-o deschisă în timpul utilizării.",
            "Eroare la pornire: {0}" } },
        // ------------------------------------------------------- hongrois
        { "hu", new[] {
            "A program fájljai nem találhatók.",
            "A(z) {0}.exe fájlnak a saját mappájában kell maradnia, a „runtime”, „server”, „public” és „data” mappák mellett.",
            "A(z) {0} kiszolgáló nem indult el.",
            "Indítsa el a „Lancer {0}.bat” fájlt a részletes hibaüzenet megtekintéséhez.",
            "A(z) {0} portot már egy másik program használja.",
            "Zárja be a másik alkalmazást (vagy a ChaiTrace másik verzióját), majd indítsa újra: {0}.",
            "A(z) {0} megnyílt a böngészőben.",
            "A kiszolgáló továbbra is fut: zárja be ezt az ablakot a leállításához, vagy hagyja nyitva használat közben.",
            "Indítási hiba: {0}" } },
        // ------------------------------------------------------ grec
        { "el", new[] {
            "Δεν βρέθηκαν τα αρχεία του προγράμματος.",
            "Το {0}.exe πρέπει να παραμείνει στον φάκελό του, δίπλα στους φακέλους «runtime», «server», «public» και «data».",
            "Ο διακομιστής του {0} δεν ξεκίνησε.",
            "Δοκιμάστε το «Lancer {0}.bat» για να δείτε το αναλυτικό μήνυμα σφάλματος.",
            "Η θύρα {0} χρησιμοποιείται ήδη από άλλο πρόγραμμα.",
            "Κλείστε την άλλη εφαρμογή (ή την άλλη έκδοση του ChaiTrace) και ξεκινήστε ξανά το {0}.",
            "Το {0} είναι ανοιχτό στο πρόγραμμα περιήγησής σας.",
            "Ο διακομιστής θα παραμείνει ενεργός: κλείστε αυτό το παράθυρο για να τον σταματήσετε ή αφήστε το ανοιχτό κατά τη χρήση.",
            "Σφάλμα κατά την εκκίνηση: {0}" } },
        // ------------------------------------------------------ bulgare
        { "bg", new[] {
            "Файловете на програмата не са намерени.",
            "{0}.exe трябва да остане в своята папка, до папките „runtime“, „server“, „public“ и „data“.",
            "Сървърът на {0} не стартира.",
            "Опитайте „Lancer {0}.bat“, за да видите подробното съобщение за грешка.",
            "Портът {0} вече се използва от друга програма.",
            "Затворете другото приложение (или другата версия на ChaiTrace) и стартирайте отново {0}.",
            "{0} е отворен във Вашия браузър.",
            "Сървърът ще остане активен: затворете този прозорец, за да го спрете, или го оставете отворен по време на работа.",
            "Грешка при стартиране: {0}" } },
        // ---------------------------------------------------------- croate
        { "hr", new[] {
            "Datoteke programa nisu pronađene.",
            "{0}.exe mora ostati u svojoj mapi, pokraj mapa „runtime“, „server“, „public“ i „data“.",
            "Poslužitelj {0} nije pokrenut.",
            "Pokušajte „Lancer {0}.bat“ da biste vidjeli detaljnu poruku o pogrešci.",
            "Port {0} već koristi drugi program.",
            "Zatvorite drugu aplikaciju (ili drugu verziju programa ChaiTrace) pa ponovno pokrenite {0}.",
            "{0} je otvoren u vašem pregledniku.",
            "Poslužitelj će ostati aktivan: zatvorite ovaj prozor da biste ga zaustavili ili ga ostavite otvorenim tijekom rada.",
            "Pogreška pri pokretanju: {0}" } },
        // --------------------------------------------------------- slovène
        { "sl", new[] {
            "Datotek programa ni mogoče najti.",
            "{0}.exe mora ostati v svoji mapi, poleg map „runtime“, „server“, „public“ in „data“.",
            "Strežnik {0} se ni zagnal.",
            "Poskusite „Lancer {0}.bat“, da si ogledate podrobno sporočilo o napaki.",
            "Vrata {0} že uporablja drug program.",
            "Zaprite drugo aplikacijo (ali drugo različico programa ChaiTrace) in nato znova zaženite {0}.",
            "{0} je odprt v vašem brskalniku.",
            "Strežnik bo ostal dejaven: zaprite to okno, da ga ustavite, ali pa ga med uporabo pustite odprtega.",
            "Napaka pri zagonu: {0}" } },
        // --------------------------------------------------------- serbe
        { "sr", new[] {
            "Датотеке програма нису пронађене.",
            "{0}.exe мора остати у својој фасцикли, поред фасцикли „runtime“, „server“, „public“ и „data“.",
            "Сервер {0} није покренут.",
            "Покушајте „Lancer {0}.bat“ да бисте видели детаљну поруку о грешци.",
            "Порт {0} већ користи други програм.",
            "Затворите другу апликацију (или другу верзију програма ChaiTrace), па поново покрените {0}.",
            "{0} је отворен у вашем прегледачу.",
            "Сервер ће остати активан: затворите овај прозор да бисте га зауставили или га оставите отвореним током рада.",
            "Грешка при покретању: {0}" } },
        // ---------------------------------------------------------- tchèque
        { "cs", new[] {
            "Soubory programu nebyly nalezeny.",
            "{0}.exe musí zůstat ve své složce vedle složek „runtime“, „server“, „public“ a „data“.",
            "Server {0} se nespustil.",
            "Zkuste „Lancer {0}.bat“ a zobrazte si podrobnou chybovou zprávu.",
            "Port {0} už používá jiný program.",
            "Zavřete druhou aplikaci (nebo jinou verzi programu ChaiTrace) a pak znovu spusťte {0}.",
            "{0} je otevřen ve vašem prohlížeči.",
            "Server zůstane spuštěný: zavřením tohoto okna ho zastavíte, jinak ho nechte otevřené po dobu práce.",
            "Chyba při spuštění: {0}" } },
        // ------------------------------------------------------- slovaque
        { "sk", new[] {
            "Súbory programu sa nenašli.",
            "{0}.exe musí zostať vo svojom priečinku vedľa priečinkov „runtime“, „server“, „public“ a „data“.",
            "Server {0} sa nespustil.",
            "Skúste „Lancer {0}.bat“ a zobrazte si podrobnú chybovú správu.",
            "Port {0} už používa iný program.",
            "Zatvorte druhú aplikáciu (alebo inú verziu programu ChaiTrace) a potom znova spustite {0}.",
            "{0} je otvorený vo vašom prehliadači.",
            "Server zostane spustený: zatvorením tohto okna ho zastavíte, inak ho nechajte otvorené počas práce.",
            "Chyba pri spustení: {0}" } },
        // ----------------------------------------------------- macédonien
        { "mk", new[] {
            "Датотеките на програмата не се пронајдени.",
            "{0}.exe мора да остане во својата папка, до папките „runtime“, „server“, „public“ и „data“.",
            "Серверот на {0} не се стартуваше.",
            "Обидете се со „Lancer {0}.bat“ за да ја видите деталната порака за грешка.",
            "Портата {0} веќе ја користи друга програма.",
            "Затворете ја другата апликација (или другата верзија на ChaiTrace), па повторно стартувајте го {0}.",
            "{0} е отворен во вашиот прелистувач.",
            "Серверот ќе остане активен: затворете го овој прозорец за да го запрете, или оставете го отворен додека работите.",
            "Грешка при стартувањето: {0}" } },
        // -------------------------------------------------------- russe
        { "ru", new[] {
            "Файлы программы не найдены.",
            "{0}.exe должен оставаться в своей папке, рядом с папками «runtime», «server», «public» и «data».",
            "Сервер {0} не запустился.",
            "Запустите «Lancer {0}.bat», чтобы увидеть подробное сообщение об ошибке.",
            "Порт {0} уже занят другой программой.",
            "Закройте другое приложение (или другую версию ChaiTrace) и снова запустите {0}.",
            "{0} открыт в вашем браузере.",
            "Сервер продолжит работу: закройте это окно, чтобы остановить его, или оставьте его открытым на время работы.",
            "Ошибка запуска: {0}" } },
        // -------------------------------------------------------- ukrainien
        { "uk", new[] {
            "Файли програми не знайдено.",
            "{0}.exe має залишатися у своїй теці, поруч із теками «runtime», «server», «public» і «data».",
            "Сервер {0} не запустився.",
            "Запустіть «Lancer {0}.bat», щоб побачити докладне повідомлення про помилку.",
            "Порт {0} уже використовує інша програма.",
            "Закрийте іншу програму (або іншу версію ChaiTrace) і знову запустіть {0}.",
            "{0} відкрито у вашому браузері.",
            "Сервер працюватиме далі: закрийте це вікно, щоб зупинити його, або залиште його відкритим під час роботи.",
            "Помилка запуску: {0}" } },
        // -------------------------------------------------------- géorgien
        { "ka", new[] {
            "პროგრამის ფაილები ვერ მოიძებნა.",
            "{0}.exe უნდა დარჩეს თავის საქაღალდეში, საქაღალდეების „runtime“, „server“, „public“ და „data“ გვერდით.",
            "სერვერი {0} არ გაეშვა.",
            "სცადეთ „Lancer {0}.bat“, რომ ნახოთ შეცდომის დეტალური შეტყობინება.",
            "პორტი {0} უკვე დაკავებულია სხვა პროგრამის მიერ.",
            "დახურეთ სხვა აპლიკაცია (ან ChaiTrace-ის სხვა ვერსია) და ხელახლა გაუშვით {0}.",
            "{0} გახსნილია თქვენს ბრაუზერში.",
            "სერვერი აქტიური დარჩება: დახურეთ ეს ფანჯარა მის შესაჩერებლად, ან დატოვეთ ღია მუშაობის დროს.",
            "გაშვების შეცდომა: {0}" } },
        // -------------------------------------------------------- arménien
        { "hy", new[] {
            "Ծրագրի ֆայլերը չեն գտնվել։",
            "{0}.exe-ն պետք է մնա իր թղթապանակում՝ «runtime», «server», «public» և «data» թղթապանակների կողքին։",
            "{0} սերվերը չգործարկվեց։",
            "Փորձեք «Lancer {0}.bat»-ը՝ սխալի մանրամասն հաղորդագրությունը տեսնելու համար։",
            "{0} պորտն արդեն զբաղված է այլ ծրագրի կողմից։",
            "Փակեք մյուս հավելվածը (կամ ChaiTrace-ի մյուս տարբերակը), ապա նորից գործարկեք {0}-ը։",
            "{0}-ը բացված է ձեր դիտարկիչում։",
            "Սերվերը կմնա միացված․ փակեք այս պատուհանը՝ այն կանգնեցնելու համար, կամ թողեք բաց աշխատանքի ընթացքում։",
            "Գործարկման սխալ՝ {0}" } },
        // -------------------------------------------------------- turc
        { "tr", new[] {
            "Program dosyaları bulunamadı.",
            "{0}.exe kendi klasöründe, “runtime”, “server”, “public” ve “data” klasörlerinin yanında kalmalıdır.",
            "{0} sunucusu başlatılamadı.",
            "Ayrıntılı hata iletisini görmek için “Lancer {0}.bat” dosyasını deneyin.",
            "Port {0} zaten başka bir program tarafından kullanılıyor.",
            "Diğer uygulamayı (veya ChaiTrace'in diğer sürümünü) kapatın, ardından programı yeniden başlatın: {0}.",
            "{0} tarayıcınızda açıldı.",
            "Sunucu çalışmaya devam edecek: durdurmak için bu pencereyi kapatın veya kullanım boyunca açık bırakın.",
            "Başlatma hatası: {0}" } },
        // ---------------------------------------------------------- hébreu
        { "he", new[] {
            "קובצי התוכנה לא נמצאו.",
            "הקובץ {0}.exe צריך להישאר בתיקייה שלו, לצד התיקיות “runtime”, “server”, “public” ו־“data”.",
            "השרת של {0} לא הופעל.",
            "נסו את “Lancer {0}.bat” כדי לראות את הודעת השגיאה המפורטת.",
            "יציאה {0} כבר נמצאת בשימוש של תוכנה אחרת.",
            "סגרו את היישום האחר (או את הגרסה האחרת של ChaiTrace) והפעילו מחדש את {0}.",
            "{0} פתוח בדפדפן.",
            "השרת ימשיך לפעול: סגרו חלון זה כדי לעצור אותו, או השאירו אותו פתוח במהלך העבודה.",
            "שגיאה בהפעלה: {0}" } },
        // ------------------------------------------------------- arabe
        { "ar", new[] {
            "تعذّر العثور على ملفات البرنامج.",
            "يجب أن يبقى {0}.exe في مجلده، بجانب المجلدات «runtime» و«server» و«public» و«data».",
            "لم يبدأ تشغيل خادم {0}.",
            "جرّب «Lancer {0}.bat» لعرض رسالة الخطأ المفصّلة.",
            "المنفذ {0} مستخدم بالفعل من قِبل برنامج آخر.",
            "أغلق التطبيق الآخر (أو الإصدار الآخر من ChaiTrace) ثم أعد تشغيل {0}.",
            "تم فتح {0} في متصفحك.",
            "سيبقى الخادم قيد التشغيل: أغلق هذه النافذة لإيقافه، أو اتركها مفتوحة أثناء العمل.",
            "خطأ عند التشغيل: {0}" } },
        // --------------------------------------------------------- chinois
        { "zh", new[] {
            "找不到程序文件。",
            "{0}.exe 必须留在原文件夹中，与“runtime”“server”“public”和“data”文件夹放在一起。",
            "{0} 服务器未能启动。",
            "请运行“Lancer {0}.bat”查看详细的错误信息。",
            "端口 {0} 已被其他程序占用。",
            "请关闭其他应用程序（或 ChaiTrace 的其他版本），然后重新启动 {0}。",
            "{0} 已在浏览器中打开。",
            "服务器将保持运行：关闭此窗口即可停止服务器，使用期间请保持窗口打开。",
            "启动时出错：{0}" } },
        // --------------------------------------------------------- japonais
        { "ja", new[] {
            "プログラムのファイルが見つかりません。",
            "{0}.exe は、「runtime」「server」「public」「data」フォルダーと同じ場所に置いたままにしてください。",
            "{0} のサーバーが起動しませんでした。",
            "詳しいエラーメッセージを確認するには、「Lancer {0}.bat」を実行してください。",
            "ポート {0} は別のプログラムで使用中です。",
            "もう一方のアプリケーション（または別のバージョンの ChaiTrace）を閉じてから、{0} を再起動してください。",
            "{0} をブラウザーで開きました。",
            "サーバーは起動したままです。停止するにはこのウィンドウを閉じてください。使用中は開いたままにしておいてください。",
            "起動エラー：{0}" } },
        // ---------------------------------------------------------- afrikaans
        { "af", new[] {
            "Programlêers nie gevind nie.",
            "{0}.exe moet in sy gids bly, langs die gidse “runtime”, “server”, “public” en “data”.",
            "Die {0}-bediener het nie begin nie.",
            "Probeer “Lancer {0}.bat” om die volledige foutboodskap te sien.",
            "Poort {0} word reeds deur ’n ander program gebruik.",
            "Sluit die ander toepassing (of die ander weergawe van ChaiTrace) en begin {0} dan weer.",
            "{0} is in u blaaier oop.",
            "Die bediener bly aktief: sluit hierdie venster om dit te stop, of laat dit oop terwyl u werk.",
            "Fout met opstart: {0}" } }
    };

    /// <summary>Texte numéro n dans la langue courante, avec {0}, {1}…</summary>
    public static string T(int n, params object[] valeurs)
    {
        // The culture is read again on every call, so changing the thread's UI culture affects the
        // very next message. Regional variants collapse to one code: en-US and en-GB both give
        // "en", and zh-CN and zh-TW both give "zh". sr-Latn-RS gives "sr", so it receives the
        // Cyrillic "sr" array.
        string code = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        // Without this mapping, a culture reporting "iw" would find no key and fall back to French
        // instead of reaching the "he" table.
        if (code == "iw") code = "he"; // ancien code de l'hébreu dans .NET

        // Declared without a value; TryGetValue assigns it, setting null on a miss. The && below
        // then stops before modele[n] is evaluated in that case.
        string[] modele;
        // Two fallbacks share one test: a missing language table, or a null slot for message n
        // within an existing table. Both yield the French text, and only for that one message.
        // Example: with UI culture de-DE, "de" is found and T(PortOccupe, ...) takes modele[4].
        // With fr-FR, "fr" is absent, so Fr[4] is used. An n outside 0 to 8 throws
        // IndexOutOfRangeException from whichever array is indexed.
        string texte = (Langues.TryGetValue(code, out modele) && modele[n] != null)
            ? modele[n]
            : Fr[n];

        // Plain Replace is used instead of String.Format, so braces in a value or in the text
        // never raise a FormatException. Indices are processed in ascending order, so replacements
        // can chain. For values ("{1}", "x"), the first pass inserts "{1}" and the second pass
        // turns it into "x". Extra values with no matching placeholder change nothing. A null
        // value becomes an empty string through Convert.ToString.
        for (int i = 0; i < valeurs.Length; i++)
            texte = texte.Replace("{" + i + "}", Convert.ToString(valeurs[i]));
        // If fewer values are passed than the text uses, the unmatched placeholder is returned
        // literally. For example, T(PortOccupe) with no values gives "Port {0} is already in use
        // by another program." under English.
        return texte;
    }
}
