/*
 * Localizes user-interface text through per-language lookup tables held in static dictionaries,
 * each mapping a text identifier to display text. SetCulture picks a culture name and assigns it
 * to the calling thread's CurrentCulture. The name comes from an explicit argument, or from a
 * stored setting read through TableQuery, or from the system's two-letter language code mapped to
 * one supported region, with en-GB as the last resort. Get reads that same thread culture back,
 * chooses the table whose lowercase name matches, and falls back to the English table for unlisted
 * cultures or missing keys. GetCulture and GetCultureShort report the active culture name. The
 * only shared state besides the tables is the thread culture, so SetCulture must run on a thread
 * before Get there reflects the chosen language.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SelroVan
{
    /// <summary>
    /// A static-only holder of the translation tables and the culture helpers, with no instance
    /// state. The active language is not kept in any field; it lives in the thread's
    /// CurrentCulture, which SetCulture writes and Get reads. Identifiers are plain strings, often
    /// German or English words such as "Abbrechen" or "Back", and a few contain spaces, such as
    /// "Enter title".
    /// </summary>
    public class TranslationManager
    {
        /// <summary>
        /// German texts, chosen by Get when the thread culture name is de-DE in any letter case.
        /// Keys use the default case-sensitive string comparer, so "Enter title" and "Please choose
        /// a topic" must be passed exactly, spaces included. A key repeated inside this or any
        /// other initializer throws ArgumentException while the static fields are initialized,
        /// which leaves the class unusable. "DispaceText" holds composite-format placeholders
        /// {0:n1} and {1:n1}; under de-DE, n1 formats 1234.56 as 1.234,6, with one decimal and
        /// group separators.
        /// </summary>
        private static Dictionary<string, string> deDe = new Dictionary<string, string>()
        {
            {"All_Themes","Alle Themen"},
            {"Haus_Apotheke","Haus Apotheke"},
            {"Meine_Haus_Apotheke","Meine Haus Apotheke"},
            {"Video_Hinweis","Video / Hinweis"},
            {"Settings","Einstellungen"},
            {"Home","Home"},
            {"Vital_Code","Vital Code"},
            {"Language","Sprache"},
            {"Intro","Diese App-Bibliothek kann deinen körperlichen Zustand, dein Bewusstsein und dein Leben positiv verändern. Mit diesen Apps werden speziell ausgleichende Energieschwingungen auf deinen Körper übertragen. Dadurch können Befindlichkeitsstörungen aufgelöst und deine Organe auf natürliche Weise unterstützt werden, da jede Krankheit durch einen Energiestau im Körper hervorgerufen wird."},
            {"DieHausapotheke","Die erweiterte energetische Hausapotheke"},
            {"DieHausapothekeIntro","Diese Anwendung verbindet für die verschiedensten Krankheitsbilder zusammenpassende und unterstützende Themen um eine rasche Regeneration möglich zu machen. Durch die Aktivierung der 'PLAY' Taste werden alle zugehörigen Themen ohne Pause oder Text hintereinander abgespielt. Die emotionalen Hintergründe werden bei Aufruf der einzelnen Themen angezeigt."},
            {"Buy","Kaufen"},
            {"Vibrieren","Vibrieren"},
            {"DownloadOffline","Download für Offlinebetrieb"},
            {"SyncFirst","Die Daten werden für den erstmaligen Start geladen. Der Vorgang kann einige Minuten in Anspruch nehmen."},
            {"Psychische","Psychische"},
            {"Physische","Physische"},
            {"Download","Download"},
            {"Kauf_wiederherstellen","Kauf wiederherstellen"},
            {"DownloadAllOffline","Alle Themen für Offlinebetrieb laden"},
            {"Abbrechen","Abbrechen"},
            {"DownloadFinished","Download abgeschlossen"},
            {"Back","Zurück"},
            {"Next","Weiter"},
            {"RestoreFinished","Herstellung abgeschlossen"},
            {"PleaseWait","Bitte warten..."},
            {"RestoreStart","Wiederherstellen starten"},
            {"VideoFinish_Text1","Dein Körper dankt dir herzlich für diese tolle Unterstützung!"},
            {"VideoFinish_Text2","Optimale Hilfe: 3 Anwendungen täglich in Ruhe und Stille – über den Tag verteilt für 21 Tage!"},
            {"VideoFinish_Text3","Du hast aufgrund einer körperlicher Befindlichkeitsstörungen mehrfach diese App aufgerufen und angewendet. Wir möchten dir zu der Erklärung in der App noch weitere Hinweise zu dieser Thematik geben und du darfst zum dauerhaften Wohlbefinden eine neue Qualität erlernen und in dein Leben integrieren."},
            {"MoreInfos","Weitere Informationen"},
            {"Error1","Die Daten für dieses Thema konnten nicht geladen werden. Bitte prüfen Sie die Internetverbindung"},
            {"Video_Text1","Bitte lege deinen Daumen auf die markierten Flächen um den Vorgang zu starten"},
            {"Save","Speichern"},
            {"CodeOk","Der Code ist gültig und wird angewendet"},
            {"CodeErr","Der Code ist ungültig"},
            {"Help","Hilfe"},
            {"Hint","Hinweis"},
            {"VideoInfoDescription","Diese App-Bibliothek kann deinen körperlichen Zustand, dein Bewusstsein und dein Leben positiv verändern. Mit diesen Apps werden speziell ausgleichende Energieschwingungen auf deinen Körper übertragen. Dadurch können Befindlichkeitsstörungen aufgelöst und deine Organe auf natürliche Weise unterstützt werden, da jede Krankheit durch einen Energiestau im Körper hervorgerufen wird. Deine Organe können sich wieder an ihre ureigene Information erinnern.\n\nAnwendung: Nur beide Daumen ca. 6 Minuten auf die vorgesehenen Flächen leicht auflegen!"},
            {"Contact","Kontakt"},
            {"FbText","Teilen Sie Ihre Erfahrungen mit den 5d Flash Apps auf Facebook."},
            {"Bought","Gekauft"},
            {"Loaded","Geladen"},
            {"Favorit","Favorit"},
            {"LoadData","Möchten Sie die Daten für den Offline Betrieb jetzt laden?"},
            {"YesLoadData","Ja, jetzt laden"},
            {"NoLoadData","Nein, vielleicht später"},
            {"DispaceText","Es steht nicht genug Speicherplatz zur Verfügung. Verfügbar: {0:n1}MB, erforderlich: {1:n1}MB"},
            {"Again","Nocheinmal"},
            {"DoYouHaveVitalCode","Haben Sie einen Vitalcode?"},
            {"Yes","Ja"},
            {"No","Nein"},

            {"Error","Fehler"},
            {"ToggleErrorPListEdit","Es können nur 5 Themen ausgewählt werden!"},
            {"Enter title","Titel eintragen"},
            {"Please choose a topic","Wählen Sie ein Thema"},
            {"Please enter a title","Tragen Sie einen Titel ein!"},
            {"ErrMyPlistEdit","Entschuldigen Sie bitte, aber die Themen wurden noch nicht geladen. Prüfen Sie die Internetverbindung und starten Sie die App neu."},
            {"New List","Neue Liste"},
            {"ExplanationTextMyPlist","Hier kannst du dir deine persönlichen Themen als Liste zusammenstellen. Es sind mehrere Listen möglich. Klicke auf 'Neue Liste' und aktiviere für eine Liste 5 Themen. Dann vergib einen Titel und drücke auf 'Speichern'. Wenn du jetzt auf die blaue 'Play Taste' klickst, werden alle 5 Themen hintereinander abgespielt. Wenn du eine Liste löschen möchtest, bleibe 3 Sekunden auf der jeweiligen blauen 'Play Taste'."},
            {"Erklärungsvideo","Erklärungsvideo"},
            {"PriceInfo","€ 3,99 pro Thema oder € 79,99 für die komplette Hausapotheke"},
        };

	    /// <summary>
	    /// English texts. Besides serving en-GB, this table is the fallback for every lookup in Get
	    /// whose culture has no table, or whose table lacks the key. A key that is absent here as
	    /// well makes Get return null, so a new key belongs in this table first. Example: with the
	    /// culture set to de-AT, Get("Save") matches no case and returns "Save" from here. Under
	    /// en-GB, the n1 placeholders in "DispaceText" format 1234.56 as 1,234.6.
	    /// </summary>
	    private static Dictionary<string, string> enGB = new Dictionary<string, string>()
        {
            {"All_Themes","All Themes"},
            {"Haus_Apotheke","Home Medicine"},
            {"Meine_Haus_Apotheke","My Home Medicine"},
            {"Video_Hinweis","Video / Hint"},
            {"Settings","Settings"},
            {"Home","Home"},
            {"Vital_Code","Vital Code"},
            {"Language","Language"},
            {"Intro","This app library can change your physical state, your consciousness and your life positively. With these apps special balancing energy vibrations are transferred to your body. This allows mood disorders resolved and your organs are supported in a natural way, because every disease is caused by an energy blockage in the body."},
            {"DieHausapotheke","The Advanced energy medicine cabinet"},
            {"DieHausapothekeIntro","This application combines the most diverse diseases matching and supportive themes to promote rapid regeneration to make possible. By activating the 'PLAY' button all the related issues without pause or text be played in succession. The emotional backgrounds are displayed when you call the individual topics."},
            {"Buy","Buy"},
            {"Vibrieren","Vibration"},
            {"DownloadOffline","Offline Download"},
            {"SyncFirst","Data are loading for the first start. The process may take several minutes to complete."},
            {"Psychische","Mental"},
            {"Physische","Physical"},
            {"Download","Download"},
            {"Kauf_wiederherstellen","Restore purchases"},
            {"DownloadAllOffline","Load all data for offline use"},
            {"Abbrechen","Cancel"},
            {"DownloadFinished","Download finished"},
            {"Back","Back"},
            {"Next","Next"},
            {"RestoreFinished","Restore finished"},
            {"PleaseWait","Please wait..."},
            {"RestoreStart","Start restore"},
            {"VideoFinish_Text1","Your body will thank you sincerely for this great support!"},
            {"VideoFinish_Text2","Optimal treatment: 3 applications a day in peace and tranquility - throughout the day for 21 days!"},
            {"VideoFinish_Text3","You have this area several times called and applied. We want to give you further information on this area and you are allowed to lasting well-being to learn a new quality and integrate into your life."},
            {"MoreInfos","More information"},
            {"Error1","Sorry, there where problems loading the data. Check your internet connection."},
            {"Video_Text1","Please put your thumb on the highlighted areas to start."},
            {"Save","Save"},
            {"CodeOk","The code is valid and will be applied"},
            {"CodeErr","The code is invalid"},
            {"Help","Help"},
            {"Hint","Hint"},
            {"VideoInfoDescription","This app library can change your physical state, your consciousness and your life positively. With these apps special balancing energy vibrations are transferred to your body. This allows mood disorders resolved and your organs are supported in a natural way, because every disease is caused by an energy blockage in the body. Your organs can remember back to their very own information.\n\nUsage: push both thumbs easily about 6 minutes on the designated areas!"},
            {"Contact","Contact"},
            {"FbText","Share your experiences with the 5d Flash Apps on Facebook"},
            {"Bought","Bought"},
            {"Loaded","Loaded"},
            {"Favorit","Fav."},
            {"LoadData","Do you want to load the data for offline use now?"},
            {"YesLoadData","Yes, go on"},
            {"NoLoadData","No, perhaps later"},
            {"DispaceText","There is not enough space available. Available: {0:n1} MB, required: {1:n1} MB"},
            {"Again","Try again"},
            {"DoYouHaveVitalCode","Do you have a vital code?"},
            {"Yes","Yes"},
            {"No","No"},

            {"Error","Error"},
            {"ToggleErrorPListEdit","Only 5 topics can be selected!"},
            {"Enter title","Enter title"},
            {"Please choose a topic","Please choose a topic"},
            {"Please enter a title","Please enter a title!"},
            {"ErrMyPlistEdit","We are sorry, but the topics couldn't be loaded. Please check your internet connection and restart the app."},
            {"New List","New list"},
            {"ExplanationTextMyPlist","Here you can compile your personal topics as a list. Multiple lists are possible. Click on 'New list' and activate 5 topics for a list. Then forgive a title and press 'Save'. If you now click on the blue 'play button', all 5 topics are played back one after the other. If you want to delete a list, press and hold the blue 'Play button' for 3 seconds."},
            {"Erklärungsvideo","Introduction video"},
            {"PriceInfo","€ 3.99 per theme or € 79.99 for the complete medicine cabinet"},
        };

        /// <summary>
        /// French texts for fr-FR. Like every table here, it is private and only read by Get, and
        /// nothing in this class changes it after initialization. Lookups from several threads at
        /// once therefore stay within what Dictionary supports for concurrent readers. Get selects
        /// this table only for the exact name fr-FR, ignoring case. A thread whose culture was set
        /// directly to fr-CA or fr-BE gets English, while automatic detection maps those systems to
        /// fr-FR first.
        /// </summary>
        static Dictionary<string, string> frFR = new Dictionary<string, string>()
        {
               {"All_Themes","Tous les thèmes"},
               {"Haus_Apotheke","Pharmacie domestique"},
               {"Meine_Haus_Apotheke","Ma Pharmacie domestique"},
               {"Video_Hinweis","Vidéo/Information"},
               {"Settings","Réglages"},
               {"Home","Home"},
               {"Vital_Code","Code Vital"},
               {"Language","Langue"},
               {"Intro","Cette bibliothèque d'application peut exercer une influence positive sur votre état de santé physique, votre conscience et votre vie. Ces applications vous permettent de transférer des vibrations énergétiques compensatrices spéciales sur votre corps. De cette manière, les troubles de l'état général disparaissent et vos organes bénéficient d'un soutien naturel, toute maladie étant provoquée par un blocage énergétique dans le corps."},
               {"DieHausapotheke","La pharmacie domestique énergétique élargie"},
               {"DieHausapothekeIntro","Cette application réunit les thèmes coordonnés et de support pour les diverses pathologies afin de permettre une régénération rapide. L'activation de la touche 'PLAY' permet la lecture successive de l'ensemble des thèmes associés, sans pause ni texte. Les arrière-plans émotionnels s'affichent lors de l'ouverture des différents thèmes."},
               {"Buy","acheter"},
               {"Vibrieren","Vibration"},
               {"DownloadOffline","Télécharger pour Offline"},
               {"SyncFirst","Les données sont chargées pour le premier démarrage. Le processus peut prendre plusieurs minutes."},
               {"Psychische","Psychologiques"},
               {"Physische","Physiques"},
               {"Download","Télécharger"},
               {"Kauf_wiederherstellen","Réinitialiser l'achat"},
               {"DownloadAllOffline","Charger toutes les données pour une utilisation hors ligne"},
               {"Abbrechen","Annuler"},
               {"DownloadFinished","Tous chargés"},
               {"Back","Précédent"},
               {"Next","Suivant"},
               {"RestoreFinished","Réinitialisation effectuée avec succès"},
               {"PleaseWait","s'il vous plaît patienter ..."},
               {"RestoreStart","Démarrer Recovery"},
               {"VideoFinish_Text1","Vos corps vous remerciera pour ce soutien précieux!"},
               {"VideoFinish_Text2","Aide optimale: 3 applications par jour au calme et en silence – réparties sur la journée pendant 21 jours!"},
               {"VideoFinish_Text3","Vous avez ouvert et utilisé cette application à plusieurs reprises en raison de troubles de l'état corporel général. Nous souhaitons vous donner des informations supplémentaires sur cette thématique à des fins d'explication de l'application. Vous pourrez ainsi découvrir et intégrer dans votre vie une nouvelle qualité au service de votre bien-être sur le long terme."},
               {"MoreInfos","Informations supplémentaires"},
               {"Error1","Les données relatives à ce sujet ne peuvent pas être chargés. S'il vous plaît vérifier la connexion Internet"},
               {"Video_Text1","Veuillez appuyer vos pouces sur les surfaces marquées pour démarrer la procédure"},
               {"Save","Sauvegarder"},
               {"CodeOk","Le code est valide valide et est appliqué."},
               {"CodeErr","Le code est non valide."},
               {"Help","aider"},
               {"Hint","Vidéo/Information"},
               {"VideoInfoDescription","Cette bibliothèque d'application peut exercer une influence positive sur votre état de santé physique, votre conscience et votre vie. Ces applications vous permettent de transférer des vibrations énergétiques compensatrices spéciales sur votre corps. De cette manière, les troubles de l'état général disparaissent et vos organes bénéficient d'un soutien naturel, toute maladie étant provoquée par un blocage énergétique dans le corps. Vos organes se remémorent les informations qui leur sont propres. \n\nApplication: Appuyez légèrement les deux pouces sur les touches prévues à cet effet pendant env. 6 minutes!"},
               {"Contact","Contact"},
               {"FbText","Partagez vos expériences avec les applications 5d Flash sur Facebook."},
               {"Bought","Acheté"},
               {"Loaded","Chargé"},
               {"Favorit","Favori"},
               {"LoadData","Voulez-vous charger les données pour une utilisation hors ligne maintenant?"},
               {"YesLoadData","Oui continuer"},
               {"NoLoadData","Non, peut-être plus tard"},
               {"DispaceText","Il n'y a pas assez d'espace disponible. Disponible: {0:n1} MB, requis: {1:n1} MB"},
               {"Again","Réessayer"},
               {"DoYouHaveVitalCode","Avez-vous un code vital?"},
               {"Yes","Oui"},
               {"No","Non"},

               {"Error","Error"},
               {"ToggleErrorPListEdit","Seuls 5 sujets peuvent être sélectionnés"},
               {"Enter title","Entrer le titre"},
               {"Please choose a topic","Veuillez choisir un sujet"},
               {"Please enter a title","Veuillez saisir un titre!"},
               {"ErrMyPlistEdit","Nous sommes désolés, mais les sujets n'ont pas pu être chargés. Veuillez vérifier votre connexion Internet et redémarrer l'application."},
               {"New List","Nouvelle liste"},
               {"ExplanationTextMyPlist","Ici vous pouvez compiler vos sujets personnels comme une liste. Plusieurs listes sont possibles. Cliquez sur 'Nouvelle liste' et activez 5 rubriques pour une liste. Puis pardonnez un titre et appuyez sur «Enregistrer». Si vous cliquez maintenant sur le bouton bleu 'play', les 5 sujets sont lus l'un après l'autre. Si vous souhaitez supprimer une liste, maintenez enfoncée la touche bleue 'Play' pendant 3 secondes."},
               {"Erklärungsvideo","explication vidéo"},
               {"PriceInfo","3,99 € par thème ou 79,99 € pour la pharmacie complète"},
        };
        /// <summary>
        /// Spanish texts for es-ES. Other Spanish regions such as es-MX have no case in Get and
        /// read English when set directly. SetCulture maps an operating-system language of es to
        /// es-ES, so automatic detection still lands here. The "\n\n" inside "VideoInfoDescription"
        /// is a pair of C# escape sequences, which puts two newline characters into the returned
        /// string.
        /// </summary>
        static Dictionary<string, string> esES = new Dictionary<string, string>()
        {
            {"All_Themes","Todos los temas"},
            {"Haus_Apotheke","Farmacia en el hogar"},
            {"Meine_Haus_Apotheke","Mi farmacia en el hogar"},
            {"Video_Hinweis","Video / Advertencia"},
            {"Settings","Ajustes"},
            {"Home","Iniciar"},
            {"Vital_Code","Código Vital"},
            {"Language","Idioma"},
            {"Intro","Esta biblioteca de aplicaciones puede cambiar de manera positiva tu estado físico, tu autoconciencia y tu vida. Con estas aplicaciones se transmiten vibraciones energéticas especialmente balanceadas a tu cuerpo. Con ellas se pueden eliminar alteraciones en el estado de ánimo y darle apoyo a tus órganos de manera natural, pues cada enfermedad es causada por un bloqueo energético en tu organismo."},
            {"DieHausapotheke","Tu Farmacia energética avanzada en el hogar"},
            {"DieHausapothekeIntro","Esta aplicación reúne temas concordantes y coadyuvantes sobre los más diversos cuadros clínicos para posibilitar una regeneración veloz. Al activar la tecla 'PLAY', todos los temas correspondientes se presentarán sin interrupciones ni texto uno detrás del otro. Al abrir cada tema se mostrará el trasfondo emocional de cada uno."},
            {"Buy","Comprar"},
            {"Vibrieren","Vibración"},
            {"DownloadOffline","Descargar de modo offline"},
            {"SyncFirst","Los datos se cargan por primera comienzo. El proceso puede tardar varios minutos en completarse."},
            {"Psychische","Psicológicos"},
            {"Physische","Físicas"},
            {"Download","Descargar"},
            {"Kauf_wiederherstellen","Restablecer compra"},
            {"DownloadAllOffline","Cargar todos los datos"},
            {"Abbrechen","Cancelar"},
            {"DownloadFinished","Toda carga"},
            {"Back","Regresar"},
            {"Next","Continuar"},
            {"RestoreFinished","Restablecida correctamente"},
            {"PleaseWait","Por favor espere ..."},
            {"RestoreStart","Iniciar recuperación"},
            {"VideoFinish_Text1","Tu organismo te agradece intensamente por este apoyo extraordinario!"},
            {"VideoFinish_Text2","Ayuda óptima: 3 usos diarios en tranquilidad y silencio repartidos durante el día a lo largo de 21 días!"},
            {"VideoFinish_Text3","Debido a un trastorno en el estado de tu organismo has ejecutado y utilizado esta aplicación varias veces. A manera de aclaración, nos gustaría ofrecerte más indicaciones sobre este tema en la aplicación para que adquieras una nueva cualidad para tu bienestar duradero que puedes integrar a tu vida diaria."},
            {"MoreInfos","Otras indicaciones"},
            {"Error1","Los datos de este sujeto no se pudieron cargar. Por favor, compruebe la conexión a Internet"},
            {"Video_Text1","Coloca tus pulgares en las superficies marcadas para iniciar el proceso"},
            {"Save","Guardar"},
            {"CodeOk","El código es válido y se utilizará."},
            {"CodeErr","El código es inválido."},
            {"Help","ayudar"},
            {"Hint","Video/Advertencia"},
            {"VideoInfoDescription","Esta biblioteca de aplicaciones puede cambiar de manera positiva tu estado físico, tu autoconciencia y tu vida. Con estas aplicaciones se transmiten vibraciones energéticas especialmente balanceadas a tu cuerpo. Con ellas se pueden eliminar alteraciones en el estado de ánimo y darle apoyo a tus órganos de manera natural, pues cada enfermedad es causada por un bloqueo energético en tu organismo. Tus órganos pueden recordar nuevamente su propia información intrínseca.\n\nModo de uso: Coloca de manera suave únicamente los dos pulgares durante unos seis minutos en las superficies previstas!"},
            {"Contact","Contacto"},
            {"FbText","Comparte sus experiencias con las aplicaciones 5d Flash en Facebook."},
            {"Bought","Compró"},
            {"Loaded","Cargado"},
            {"Favorit","Favorito"},
            {"LoadData","Desea cargar los datos para su uso en línea ahora?"},
            {"YesLoadData","Sí continuar"},
            {"NoLoadData","No, tal vez más tarde"},
            {"DispaceText","No hay suficiente espacio disponible. Disponible: {0:n1} MB, requiere: {1:n1} MB"},
            {"Again","Inténtalo de nuevo"},
            {"DoYouHaveVitalCode","Tiene un código de vital?"},
            {"Yes","sí"},
            {"No","no"},

            {"Error","Error"},
            {"ToggleErrorPListEdit","Sólo se pueden seleccionar 5 temas."},
            {"Enter title","Ingresar el título"},
            {"Please choose a topic","Por favor, elija un tema"},
            {"Please enter a title","Ingrese un título!"},
            {"ErrMyPlistEdit","Lo sentimos, pero no se pueden cargar los temas. Comprueba tu conexión a Internet y reinicia la aplicación."},
            {"New List","Lista nueva"},
            {"ExplanationTextMyPlist","Aquí puede compilar sus temas personales como una lista. Múltiples listas son posibles. Haga clic en 'Nueva lista' y active 5 temas para obtener una lista. Luego perdona un título y presiona 'Guardar'. Si ahora hace clic en el 'botón de reproducción' azul, los 5 temas se reproducirán uno detrás del otro. Si desea eliminar una lista, mantenga presionado el botón azul 'Play' durante 3 segundos."},
            {"Erklärungsvideo","explicación de vídeo"},
            {"PriceInfo","3,99 € por tema o 79,99 € por el botiquín completo"},
        };

        /// <summary>
        /// Italian texts for it-IT, reached automatically when the system language code is it. Get
        /// returns values exactly as stored, with no trimming, escaping or formatting, so any
        /// placeholders, escape sequences and spacing written here reach the caller unchanged.
        /// </summary>
        static Dictionary<string, string> itIT = new Dictionary<string, string>()
        {
               {"All_Themes","Tutti i temi"},
               {"Haus_Apotheke","Farmacia domestica"},
               {"Meine_Haus_Apotheke","Mio farmacia domestica"},
               {"Video_Hinweis","Video / Indicazioni"},
               {"Settings","Regolazione"},
               {"Home","Home"},
               {"Vital_Code","Vital Code"},
               {"Language","Lingua"},
               {"Intro","Questa applicazione Biblioteca può modificare positivamente la tua condizione fisica, la tua consapevolezza e la tua vita.  Con questa applicazione alcune vibrazioni energetiche compensative vengono trasferite al tuo corpo. In questo modo, alcuni malesseri possono scomparire e i tuoi organi possono essere aiutati in modo naturale, poiché ogni malattia è causata da un ristagno di energia nel corpo."},
               {"DieHausapotheke","La farmacia domestica energetica ampliata"},
               {"DieHausapothekeIntro","Questa applicazione collega gli argomenti corrispondenti e di supporto a varie patologie per rendere possibile un rapido recupero. Attraverso l'attivazione del pulsante 'PLAY', vengono riprodotti di seguito tutti gli argomenti  correlati senza pausa né testo. Gli sfondi emozionali sono visualizzati  selezionando i singoli argomenti."},
               {"Buy","Acquista"},
               {"Vibrieren","Vibrazione"},
               {"DownloadOffline","Carica tutti i dati"},
               {"SyncFirst","I dati vengono caricati per il primo avvio. Il processo può richiedere diversi minuti."},
               {"Psychische","Psicologici"},
               {"Physische","Fisiche"},
               {"Download","Scaricare"},
               {"Kauf_wiederherstellen","Ripristina l'acquisto"},
               {"DownloadAllOffline","Carica tutti i dati per l'utilizzo offline"},
               {"Abbrechen","Sospendi"},
               {"DownloadFinished","Tutto caricato"},
               {"Back","indietro"},
               {"Next","avanti"},
               {"RestoreFinished","Ripristino avvenuto con successo"},
               {"PleaseWait","Attendere prego..."},
               {"RestoreStart","Ripristina l'acquisto"},
               {"VideoFinish_Text1","Il tuo corpo ti ringrazierà molto per questo prezioso aiuto!"},
               {"VideoFinish_Text2","Per un aiuto ottimale: Utilizzare per 3 volte al giorno in tranquillità e in silenzio - durante il giorno per 21 giorni!"},
               {"VideoFinish_Text3","A causa dei tuoi malesseri corporei hai selezionato e utilizzato più volte questa applicazione. Per spiegazione, vogliamo fornire ulteriori indicazioni sull'argomento nell'applicazione e tu potrai imparare una nuova qualità per ottenere un benessere duraturo e integrarla nella tua vita."},
               {"MoreInfos","Ulteriori indicazioni"},
               {"Error1","I dati di questo soggetto non è stato possibile caricare. Si prega di verificare la connessione a Internet"},
               {"Video_Text1","Appoggia i pollici sulle superfici evidenziate per avviare il processo."},
               {"Save","Salvare"},
               {"CodeOk","Il codice è valido e sarà utilizzato."},
               {"CodeErr","Il codice è non valido."},
               {"Help","aiutare"},
               {"Hint","Hinweis"},
               {"VideoInfoDescription","Questa applicazione Biblioteca può modificare positivamente la tua condizione fisica, la tua consapevolezza e la tua vita. Con questa applicazione alcune vibrazioni energetiche compensative vengono trasferite al tuo corpo. In questo modo, alcuni malesseri possono scomparire e i tuoi organi possono essere aiutati in modo naturale, poiché ogni malattia è causata da un ristagno di energia nel corpo. I tuoi organi possono ricordarsi delle proprie informazioni intrinseche.\n\nUtilizzo: Appoggiare leggermente soltanto entrambe i pollici sulle superfici designate per circa 6 minuti!"},
               {"Contact","Contatto"},
               {"FbText","Condividi su Facebook la tua esperienza con l'applicazione 5d Flash."},
               {"Bought","Compr."},
               {"Loaded","Caricato"},
               {"Favorit","Prefer"},
               {"LoadData","Vuoi caricare i dati da utilizzare in linea ora?"},
               {"YesLoadData","Sì, andare avanti"},
               {"NoLoadData","No, forse più tardi"},
               {"DispaceText","Non c'è abbastanza spazio disponibile. Disponibile: {0:n1} MB, richiesto: {1:n1} MB"},
               {"Again","Riprova"},
               {"DoYouHaveVitalCode","Hai un codice di vitale importanza?"},
               {"Yes","sì"},
               {"No","no"},

               {"Error","Error"},
               {"ToggleErrorPListEdit","Solo 5 gli argomenti possono essere scelti!"},
               {"Enter title","Inserire titolo"},
               {"Please choose a topic","Scegliere un argomento"},
               {"Please enter a title","Si prega di inserire un titolo!"},
               {"ErrMyPlistEdit","Siamo spiacenti, ma gli argomenti non può essere caricato. Controlla la connessione a Internet e riavviare l'applicazione."},
               {"New List","Nuovo elenco"},
               {"ExplanationTextMyPlist","Qui è possibile compilare i vostri argomenti personali come una lista. liste multiple sono possibili. Clicca su 'Nuovo elenco' e attivare 5 argomenti per una lista. Poi perdonare un titolo e premere 'Salva'. Se ora si fa clic sul pulsante 'play' azzurro, tutti i 5 temi vengono riprodotti uno dopo l'altro. Se si desidera eliminare un elenco, tenere premuto il blu pulsante 'Play' per 3 secondi."},
               {"Erklärungsvideo","Video spiegazione"},
               {"PriceInfo","€ 3,99 per tema o € 79,99 per la cassa di medicina completa"},
        };
        /// <summary>
        /// Thai texts for th-TH. Some values here contain the HTML-style tag &lt;br&gt;, where most
        /// tables use "\n". Get does no conversion between the two, so the caller receives
        /// whichever form the table holds.
        /// </summary>
        static Dictionary<string, string> thTH = new Dictionary<string, string>()
        {
            {"All_Themes","ทุกหัวข้อ"},
            {"Haus_Apotheke","ร้านขายยาประจำบ้าน"},
            {"Meine_Haus_Apotheke","ตู้ยาของฉัน"},
            {"Video_Hinweis","วิดีโอ / คำแนะนำ"},
            {"Settings","การตั้งค่า"},
            {"Home","เริ่มต้น"},
            {"Vital_Code","Vital รหัส"},
            {"Language","ภาษา"},
            {"Intro","ห้องสมุดแอพนี้สามารถทำให้สภาพร่างกายของคุณ การรับรู้ของคุณ และชีวิตของคุณ เปลี่ยนไปในทางบวกได้ แอพนี้จะส่งผ่านการสั่นสะเทือนของพลังงานที่มีความสมดุลเป็นพิเศษ ไปยังร่างกายของคุณ ซึ่งจะทำให้ความผิดปกติต่าง ๆ หายไป และจะสนับสนุนการทำงานของอวัยวะ ของคุณตามธรรมชาติ เนื่องจากโรคแต่ละโรคเกิดขึ้นจากการติดขัดของพลังงานในร่างกาย"},
            {"DieHausapotheke","้านขายยาประจำบ้านเสริมพลัง เพิ่มเติม"},
            {"DieHausapothekeIntro","แอพพลิเคชั่นนี้เชื่อมโยงหัวข้อที่สัมพันธ์กันและหัวข้อที่สนับสนุน สำหรับโรครูปแบบต่าง ๆ กัน เพื่อให้การฟื้นตัวเป็นไปอย่างรวดเร็วที่สุดเท่าที่จะทำได้ เมื่อเปิดใช้งานโดยกดปุ่ม 'PLAY' จะมีการแสดงหัวข้อที่เกี่ยวข้องทั้งหมดโดยไม่มีการหยุดพัก หรือข้อความจะแสดงขึ้นตามลำดับ ภูมิหลังด้านอารมณ์จะแสดงขึ้นเมื่อเรียกหัวข้อแต่ละหัวข้อ"},
            {"Buy","ซื้อ"},
            {"Vibrieren","การสั่น"},
            {"DownloadOffline","ดาวน์โหลดสำหรับการดำเนินงานแบบออฟไลน์"},
            {"SyncFirst","ข้อมูลจะถูกโหลดสำหรับการเริ่มต้นครั้งแรก กระบวนการนี้อาจใช้เวลาหลายนาที"},
            {"Psychische","ปัญหาทางด้านจิตใจ"},
            {"Physische","ปัญหาทางกายภาพ"},
            {"Download","ดาวน์โหลด"},
            {"Kauf_wiederherstellen","คืนค่าข้อมูลการซื้อ"},
            {"DownloadAllOffline","โหลดข้อมูลทั้งหมดสำหรับการใช้งานแบบออฟไลน์"},
            {"Abbrechen","ยกเลิก"},
            {"DownloadFinished","โหลดทั้งหมด"},
            {"Back","ย้อนกลับ"},
            {"Next","ต่อไป"},
            {"RestoreFinished","คืนค่าสำเร็จแล้ว"},
            {"PleaseWait","กรุณารอสักครู่ ..."},
            {"RestoreStart","เริ่มต้น"},
            {"VideoFinish_Text1","ร่างกายของคุณจะขอบคุณคุณสำหรับการสนับสนุนที่ดีเยี่ยมนี้"},
            {"VideoFinish_Text2","การช่วยเหลือที่เหมาะสม: ใช้งาน 3 ครั้งทุกวัน ในภาวะที่สงบเงียบ โดยให้แบ่งใช้ทั้งวันเป็นเวลา 21 วัน"},
            {"VideoFinish_Text3","คุณได้เรียกใช้แอพนี้หลายครั้งเนื่องจากความผิดปกติทางร่างกายของคุณ เราต้องการอธิบายเกี่ยวกับแอพและคำแนะนำอื่น ๆ เกี่ยวกับหัวข้อนี้ และคุณก็จะได้เรียนรู้ถึงคุณภาพใหม่ เพื่อการมีสุขภาพดีอย่างถาวร และสามารถนำไปผนวกในชีวิตของคุณได้"},
            {"MoreInfos","คำแนะนำอื่น"},
            {"Error1","ข้อมูลสำหรับหัวข้อนี้ไม่สามารถโหลด กรุณาตรวจสอบการเชื่อมต่ออินเทอร์เน็ต"},
            {"Video_Text1","กรุณาวางนิ้วโป้งทั้งสองนิ้วของคุณลงบนพื้นที่ที่มีการทำเครื่องหมาย เพื่อเริ่มต้นขั้นตอน"},
            {"Save","ประหยัด"},
            {"CodeOk","รหัสถูกต้อง และกำลังถูกใช้อยู่"},
            {"CodeErr","ไม่ถูกต้อง และกำลังถูกใช้อยู่"},
            {"Help","ช่วย"},
            {"Hint","วิดีโอ/คำแนะนำ"},
            {"VideoInfoDescription","ห้องสมุดแอพนี้สามารถทำให้สภาพร่างกายของคุณ การรับรู้ของคุณ และชีวิตของคุณ เปลี่ยนไปในทางบวกได้ แอพนี้จะส่งผ่านการสั่นสะเทือนของพลังงานที่มีความสมดุลเป็นพิเศษ ไปยังร่างกายของคุณ ซึ่งจะทำให้ความผิดปกติต่าง ๆ หายไป และจะสนับสนุนการทำงานของอวัยวะ ของคุณตามธรรมชาติ เนื่องจากโรคแต่ละโรคเกิดขึ้นจากการติดขัดของพลังงานในร่างกายอวัยวะของคุณจะสามารถระลึกถึงข้อมูลดั้งเดิมของตนได้อีกครั้ง ขณะนี้มีแอพต่อไปนี้พร้อมใช้งาน การใช้<br>วางนิ้วโป้งทั้งสองนิ้วเบา ๆ ลงบนพื้นที่ที่กำหนดเป็นเวลา 6 นาที"},
            {"Contact","การติดต่อ"},
            {"FbText","แบ่งปันประสบการณ์เกี่ยวกับแอพ 5d Flash บนเฟสบุ๊ค"},
            {"Bought","ซื้อ"},
            {"Loaded","เพียบ"},
            {"Favorit","ที่ชื่นชอบ"},
            {"LoadData","คุณต้องการที่จะโหลดข้อมูลสำหรับการใช้งานแบบออฟไลน์ในตอนนี้?"},
            {"YesLoadData","ใช่ไปใน"},
            {"NoLoadData","ไม่มีบางทีในภายหลัง"},
            {"DispaceText","มีพื้นที่ไม่เพียงพอ ที่มีจำหน่าย: {0:n1} ล้านบาทจำเป็นต้องใช้: {1:n1} MB"},
            {"Again","ลองอีกครั้ง"},
            {"DoYouHaveVitalCode","คุณมีรหัสที่สำคัญ?"},
            {"Yes","ใช่"},
            {"No","ไม่"},

            {"Error","Error"},
            {"ToggleErrorPListEdit","เพียง 5 หัวข้อที่สามารถเลือกได้!"},
            {"Enter title","ป้อนชื่อ"},
            {"Please choose a topic","โปรดเลือกหัวข้อ"},
            {"Please enter a title","กรุณากรอกชื่อ!"},
            {"ErrMyPlistEdit","เราจะเสียใจ แต่หัวข้อที่ไม่สามารถโหลดได้ กรุณาตรวจสอบการเชื่อมต่ออินเทอร์เน็ตของคุณและเริ่มต้นแอป"},
            {"New List","รายการใหม่"},
            {"ExplanationTextMyPlist","ที่นี่คุณสามารถรวบรวมหัวข้อส่วนบุคคลของคุณเป็นรายการ หลายรายการที่เป็นไปได้ คลิกที่ 'รายการใหม่' และเปิดใช้งาน 5 หัวข้อสำหรับรายการ จากนั้นก็ยกโทษให้ชื่อและกด 'บันทึก' ถ้าตอนนี้คุณคลิกที่สีฟ้า 'ปุ่มเล่น' ทั้งหมด 5 หัวข้อที่จะกลับมาเล่นหนึ่งหลังจากที่อื่น หากคุณต้องการลบรายการให้กดปุ่มสีฟ้า 'ปุ่ม Play' 3 วินาที"},
            {"Erklärungsvideo","วิดีโอคำอธิบาย"},
            {"PriceInfo","€ 3.99 ต่อชุดรูปแบบหรือ 79.99 ยูโรสำหรับหน้าอกยาที่สมบูรณ์แบบ"},
        };
        /// <summary>
        /// Arabic texts for ar-AE. SetCulture maps every system language code ar to this one
        /// culture, whatever the system's own region is. Setting the thread culture to ar-AE also
        /// changes number and date formatting for all code running on that thread, not only which
        /// table Get uses.
        /// </summary>
        static Dictionary<string, string> arAE = new Dictionary<string, string>()
        {
            {"All_Themes","جميع المواضيع"},
            {"Haus_Apotheke","صيدلية منزلية"},
            {"Meine_Haus_Apotheke","بلدي الطب مجلس الوزراء"},
            {"Video_Hinweis","فيديو ملحوظة"},
            {"Settings","إعدادات"},
            {"Home","البدء"},
            {"Vital_Code","كود الحيوي"},
            {"Language","لغة"},
            {"Intro","مكتبة التطبيقات هذه يمكنها تغيير حالتك الجسدية، ووعيك وحياتك بشكل إيجابي، بفضل هذه التطبيقات يتم نقل اهتزازات الطاقة التي تحقق التوازن بشكل خاص لجسمك، مما يسمح بالتخلص من الشكاوى الصحية ودعم أجهزتك الجسمانية بشكل طبيعي، وذلك لأن سبب كل الأمراض هو تخزين الطاقة في الجسم."},
            {"DieHausapotheke","الصيدلية المنزلية للطاقة المتقدمة"},
            {"DieHausapothekeIntro","الداعمة والمطابقة للأمراض الأكثر تنوعا وذلك لجعل التشفاء السريع ممكنا. من خلال تفعيل زر 'التشغيل' تتوارد كافة المواضيع أو النصوص ذات الصلة بدون توقف وخلف بعضها البعض. يتم عرض الخلفيات تعبر عن الاحساس عند استدعاء الموضوعات الفردية."},
            {"Buy","الشراء"},
            {"Vibrieren","اهتزاز"},
            {"DownloadOffline","تحميل لعملية متواجد حاليا"},
            {"SyncFirst","يتم تحميل البيانات لبدء أول. قد تستغرق هذه العملية عدة دقائق لإكمال"},
            {"Psychische","النفسية"},
            {"Physische","المادية"},
            {"Download","تحميل"},
            {"Kauf_wiederherstellen","إعادة شراء"},
            {"DownloadAllOffline","تحميل كافة البيانات"},
            {"Abbrechen","إنهاء"},
            {"DownloadFinished","كل محمل"},
            {"Back","ظهر"},
            {"Next","إضافي"},
            {"RestoreFinished","تم بنجاح"},
            {"PleaseWait","رجى الانتظار..."},
            {"RestoreStart","البدء"},
            {"VideoFinish_Text1","سوف يقدم لك جسمك خالص الشكر على هذا الدعم الكبير"},
            {"VideoFinish_Text2","مساعدة مثالية 3 علاجات يوميا في سلام وهدوء - موزعة على مدار اليوم لمدة 21 يوما"},
            {"VideoFinish_Text3","لقد استخدمت هذا التطبيق نتيجة لشكاوى الصحة البدنية عدة مرات، ونحن نود أن نعطيك المزيد من المعلومات حول هذا الموضوع لتوضيح وظيفة هذا التطبيق، ويمكنك بعد ذلك التعرف على نوعية جديدة ودمجها في حياتك من أجل راحة دائمة."},
            {"MoreInfos","المزيد من المعلومات"},
            {"Error1","لا يمكن تحميل البيانات لهذا الموضوع. يرجى التحقق من الاتصال بالإنترنت"},
            {"Video_Text1","يرجى وضع الإبهام على المناطق المحددة لبدء العملية"},
            {"Save","حفظ"},
            {"CodeOk","الشفرة صحيحة ويتم استخدامها"},
            {"CodeErr","الشفرة غير صحيحة ويتم."},
            {"Help","مساعدة"},
            {"Hint","فيديو ملحوظة"},
            {"VideoInfoDescription","مكتبة التطبيقات هذه يمكنها تغيير حالتك الجسدية، ووعيك وحياتك بشكل إيجابي، بفضل هذه التطبيقات يتم نقل اهتزازات الطاقة التي تحقق التوازن بشكل خاص لجسمك، مما يسمح بالتخلص من الشكاوى الصحية ودعم أجهزتك الجسمانية بشكل طبيعي، وذلك لأن سبب كل الأمراض هو تخزين الطاقة في الجسم، وبالتالي تعود أعضاء الجسم إلى حالتها الأولى.ضع إصبعي إبهامك حوالي 6 دقائق على المناطق المحددة"},
            {"Contact","الاتصال"},
            {"FbText","شارك معنا خبرتك مع تطبيقات فلاش 5d على الفيسبوك"},
            {"Bought","اشترى"},
            {"Loaded","محمل"},
            {"Favorit","المفضل"},
            {"LoadData","هل تريد تحميل البيانات للاستخدام دون اتصال الآن؟"},
            {"YesLoadData","نعم، على المضي قدما"},
            {"NoLoadData","لا، ربما في وقت لاحق"},
            {"DispaceText","لا توجد مساحة كافية متوفرة. المتوفر"},
            {"Again","حاول ثانية"},
            {"DoYouHaveVitalCode","هل لديك مدونة حيوي؟"},
            {"Yes","نعم فعلا"},
            {"No","لا"},

            {"Error","Error"},
            {"ToggleErrorPListEdit","المواضيع 5 فقط يمكن اختيار!"},
            {"Enter title","أدخل عنوان"},
            {"Please choose a topic","يرجى اختيار موضوع"},
            {"Please enter a title","يرجى إدخال عنوان!"},
            {"ErrMyPlistEdit","نحن آسفون، لكن تعذر تحميل المواضيع. الرجاء التحقق من اتصال الإنترنت الخاص بك وإعادة تشغيل التطبيق."},
            {"New List","قائمة جديدة"},
            {"ExplanationTextMyPlist","هنا يمكنك تجميع الموضوعات الشخصية كقائمة. قوائم متعددة ممكنة. انقر على قائمة جديدة وتفعيل 5 مواضيع للقائمة. ثم يغفر عنوانا واضغط على ظ. إذا كنت الآن انقر على زر التشغيل الأزرق، لعبت كل المواضيع 5 الظهر واحدا تلو الآخر. إذا كنت ترغب في حذف قائمة، اضغط مع الاستمرار على الأزرق زر التشغيل لمدة 3 ثوان."},
            {"Erklärungsvideo","شرح فيديو"},
            {"PriceInfo","€ 3.99 لكل موضوع أو 79،99 € للصدر الدواء الكامل"},
        };

        /// <summary>
        /// Simplified Chinese texts for zh-CN. Get selects this table only for the culture name
        /// zh-cn, in any case. A culture set directly with a script subtag, such as zh-Hans-CN,
        /// matches no case and reads the English table. Some values carry &lt;br&gt; and &lt;b&gt;
        /// markup, which Get passes through unchanged.
        /// </summary>
        static Dictionary<string, string> zhCN = new Dictionary<string, string>()
        {
            {"All_Themes","全部主题"},
            {"Haus_Apotheke","家用药箱"},
            {"Meine_Haus_Apotheke","我的藥櫃"},
            {"Video_Hinweis","视频 提示"},
            {"Settings","设置"},
            {"Home","开始"},
            {"Vital_Code","重要代码"},
            {"Language","语言"},
            {"Intro","本App库可以积极改变你的身体状况，你的意识和你的生活。用这些App把特殊平衡的能量振动传输到你的身体上。由此可以解除机能障碍和以自然方式佐理你的器官，因为每种疾病均因体内的能量阻塞而引起。" },
            {"DieHausapotheke","扩展的充满能量的家用药箱 为了各种不同病象"},
            {"DieHausapothekeIntro","该项应用结合匹配的和支持性的主题，以便能实现迅速再生。通过激活“PLAY”键，所有附属的主题将无停顿播放或文本接连播放。在调入各个主题时，显示情感背景。" },
            {"Buy","购买"},
            {"Vibrieren","振动"},
            {"DownloadOffline","下载离线操作"},
            {"SyncFirst","数据被加载用于第一启动。该过程可能需要几分钟才能完成。"},
            {"Psychische","心理问题"},
            {"Physische","物理问题"},
            {"Download","下载"},
            {"Kauf_wiederherstellen","重建购买"},
            {"DownloadAllOffline","装入所有数据"},
            {"Abbrechen","中止"},
            {"DownloadFinished","所有已加载"},
            {"Back","返回"},
            {"Next","继续"},
            {"RestoreFinished","已成功重建"},
            {"PleaseWait","请稍候..."},
            {"RestoreStart","开始"},
            {"VideoFinish_Text1","你的身体衷心感谢这种美妙的佐理" },
            {"VideoFinish_Text2","最佳的帮助  每日安静采用3次——白天分配21天" },
            {"VideoFinish_Text3","由于身体机能障碍，你已多次调用和应用这个App。为了解释，我们想给你在App中作出针对该主题的进一步提示，而且你为了持久健康可以学到一种新品质并结合到你的生活中。" },
            {"MoreInfos","进一步提示"},
            {"Error1","对于这个问题的数据无法加载。请检查Internet连接" },
            {"Video_Text1","请把你的大拇指放到作有标记的表面上以启动过程" },
            {"Save","保存"},
            {"CodeOk","代码有效" },
            {"CodeErr","无效并采用" },
            {"Help","帮助"},
            {"Hint","视频 提示"},
            {"VideoInfoDescription","本App库可以积极改变你的身体状况，你的意识和你的生活。用这些App把特殊平衡的能量振动传输到你的身体上。由此可以解除机能障碍和以自然方式佐理你的器官，因为每种疾病均因体内的能量阻塞而引起。你的器官可以重新回忆起它们本身的信息。<br><br><b>应用:</b> 仅将两个大拇指轻轻放到预先规定的表面上。" },
            {"Contact","联系"},
            {"FbText","请在Facebook上分享您5d Flash App的经验"},
            {"Bought","买"},
            {"Loaded","加载"},
            {"Favorit","喜爱"},
            {"LoadData","要立即装入脱机使用的数据？"},
            {"YesLoadData","是的，去"},
            {"NoLoadData","不，也许以后"},
            {"DispaceText","没有足够的可用空间。可用：{0:n1} MB，需要：{1:n1} MB"},
            {"Again","再试一次"},
            {"DoYouHaveVitalCode","你有一个重要的代码？"},
            {"Yes","是"},
            {"No","没有"},

            {"Error","Error"},
            {"ToggleErrorPListEdit","只能选择5个主题！"},
            {"Enter title","输入标题"},
            {"Please choose a topic","请选择一个主题"},
            {"Please enter a title","请输入标题！"},
            {"ErrMyPlistEdit","很抱歉，无法加载主题。 请检查您的互联网连接并重新启动应用程序。"},
            {"New List","新列表"},
            {"ExplanationTextMyPlist","在这里，您可以将您的个人主题作为列表进行编译。 可以有多个列表。 点击“新列表”并激活5个主题的列表。 然后原谅一个标题，然后按“保存”。 如果你现在点击蓝色的“播放按钮”，所有5个主题一个接一个地播放。 如果要删除列表，请按住蓝色的“播放按钮”3秒钟。"},
            {"Erklärungsvideo","视频说明"},
            {"PriceInfo","每个主题3.99欧元或完整药箱79.99欧元"},
        };

        static Dictionary<string, string> faIR = new Dictionary<string, string>()
        {
            {"All_Themes","تمام تم ها"},
            {"Haus_Apotheke","داروخانه خانگی"},
            {"Meine_Haus_Apotheke","کابینه پزشکی من"},
            {"Video_Hinweis","ویدیو"},
            {"Settings","تنظیمات"},
            {"Home","شروع"},
            {"Vital_Code","کد حیاتی"},
            {"Language","زبان"},
            {"Intro","این کتابخانه اَپ می\u200Eتواند تحولی مثبت در وضعیت جسمی، روحی و زندگی تو ایجاد کند. با این اَپ\u200Eها، ارتعاشات انرژی با توان تعادل\u200Eبخشی به بدنت منتقل می\u200Eشوند. بدین\u200Eترتیب، مشکلات مربوط به سلامت برطرف شده و اندام بدنت به\u200Eروشی طبیعی حمایت می\u200Eشوند، زیرا هر بیماری حاصل انباشت انرژی در نقطه\u200Eای از بدن است. " },
            {"DieHausapotheke","داروخانه خانگی انرژی\u200Eدرمانی پیشرفته"},
            {"DieHausapothekeIntro","این اَپ برای علائم گوناگون بیماری\u200Eها، موضوعات متناظر و مکمل را تلفیق می\u200Eکند تا فرآیند بازسازی بدن به\u200Eسرعت انجام شود. با فشار دکمه 'PLAY' تمام موضوعات مرتبط بصورت متوالی و بدون وقفه یا نمایش متن اجرا می\u200Eشوند. پس\u200Eزمینه\u200Eهای احساسی با انتخاب یک موضوع مشخص نمایش داده می\u200Eشوند. " },
            {"Buy","خرید"},
            {"Vibrieren","ارتعاش"},
            {"DownloadOffline","دانلود برای عملیات آنلاین"},
            {"SyncFirst","داده ها برای شروع اول لود می شود. این فرایند ممکن است چند دقیقه طول بکشد."},
            {"Psychische","روانشناسی"},
            {"Physische","فیزیکی"},
            {"Download","دانلود"},
            {"Kauf_wiederherstellen","تکرار خرید"},
            {"DownloadAllOffline","بارگذاری همه اطلاعات"},
            {"Abbrechen","انصراف"},
            {"DownloadFinished","همه لود"},
            {"Back","پشت"},
            {"Next","بعدی"},
            {"RestoreFinished","با موفقیت تکرار شد"},
            {"PleaseWait","لطفا صبر کنید ..."},
            {"RestoreStart","شروع"},
            {"VideoFinish_Text1","بدن تو، بخاطر این حمایت بی\u200Eنظیر، صمیمانه سپاسگزارت خواهد بود."},
            {"VideoFinish_Text2","کمک بهینه  3 بار در روز (در ساعات مختلف به مدت 21 روز) در سکوت و آرامش استفاده شود."},
            {"VideoFinish_Text3","برای مشکلات مربوط به سلامت خود، این اَپ را چند بار باز کرده و استفاده نموده\u200Eای. می\u200Eخواهیم برای توضیح بیشتر، اطلاعات دیگری را در مورد این موضوع در این اَپ ارائه \u200Eدهیم. تو حق داری برای سلامت درازمدت خود با کیفیت تازه\u200Eای آشنا شده و در زندگی خود بکار بندی. " },
            {"MoreInfos","اطلاعات بیشتر"},
            {"Error1","داده ها را برای این موضوع نمی شود. لطفا اتصال به اینترنت را بررسی کنید"},
            {"Video_Text1","لطفاً برای شروع، دو انگشت شست خود را در محل تعیین\u200Eشده قرار بده"},
            {"Save","صرفه جویی در"},
            {"CodeOk","پین کد درست است و استفاده می\u200Eشود"},
            {"CodeErr","کد اشتباه است"},
            {"Help","کمک"},
            {"Hint","ویدیو"},
            {"VideoInfoDescription","این کتابخانه اَپ می تواند تحولی مثبت در وضعیت جسمی، روحی و زندگی تو ایجاد کند. با این اَپ\u200Eها، ارتعاشات انرژی با توان تعادل\u200Eبخشی به بدنت منتقل می\u200Eشود. بدین\u200Eترتیب، مشکلات سلامت برطرف شده و اندام بدنت به\u200Eروشی طبیعی حمایت می\u200Eشوند، زیرا هر بیماری حاصل انباشت انرژی در نقطه\u200Eای از بدن است. اندامت دوباره اطلاعات اولیه خود را به یاد می\u200Eآورند. \n\nاستفاده: دو انگشت شست خود را آرام روی قسمت\u200Eهای مشخص شده بگذارید. " },
            {"Contact","تماس با"},
            {"FbText","تجربیات خود را در استفاده از 5d Flash به اشتراک بگذارید"},
            {"Bought","خریداری شده"},
            {"Loaded","لود شده"},
            {"Favorit","مورد علاقه"},
            {"LoadData","آیا شما می خواهید برای بارگذاری داده ها برای استفاده آفلاین در حال حاضر؟"},
            {"YesLoadData","بله، در رفتن"},
            {"NoLoadData","نه، شاید بعد"},
            {"DispaceText","فضای کافی در دسترس نیست. در دسترس"},
            {"Again","دوباره امتحان کنید"},
            {"DoYouHaveVitalCode","هنوز یک کد حیاتی دارید؟"},
            {"Yes","بله"},
            {"No","خیر"},

            {"Error","Error"},
            {"ToggleErrorPListEdit","تنها 5 موضوعات می تواند انتخاب شود."},
            {"Enter title","عنوان را وارد کنید"},
            {"Please choose a topic","لطفا یک موضوع انتخاب کنید"},
            {"Please enter a title","لطفا عنوان را وارد کنید!"},
            {"ErrMyPlistEdit","با عرض پوزش، اما موضوعات نمی شود. اتصال اینترنت خود را بررسی کنید و راه اندازی مجدد برنامه."},
            {"New List","لیست جدید"},
            {"ExplanationTextMyPlist","در اینجا شما می توانید موضوعات شخصی خود را به عنوان یک لیست کامپایل. لیست های متعدد امکان پذیر است. بر روی 'فهرست جدید کلیک کنید و فعال شدن 5 موضوعات برای یک لیست. سپس عنوان و مطبوعات 'ذخیره' را ببخشد. اگر شما در حال حاضر در آبی را فشار دهید بازی 'کلیک کنید، تمام 5 موضوعات پخش می شوند یکی پس از دیگری. اگر شما می خواهید به حذف یک لیست، را فشار دهید و نگه دارید آبی را فشار دهید بازی برای 3 ثانیه است."},
            {"Erklärungsvideo","ویدئو توضیح"},
            {"PriceInfo","€ 3.99 در هر تم یا € 79.99 برای قفسه سینه کامل"},
        };

        /// <summary>
        /// Greek texts for el-GR, the last of the ten tables. Adding a language takes three
        /// changes: a table like this one, a two-letter mapping in the switch in SetCulture, and a
        /// case in the switch in Get. The culture name written in SetCulture must equal the
        /// lowercase case label in Get after lowercasing, or every lookup for that language falls
        /// back to English.
        /// </summary>
        static Dictionary<string, string> elGR = new Dictionary<string, string>()
        {
            {"All_Themes","Όλα τα θέματα"},
            {"Haus_Apotheke","Ντουλάπι ιατρικής"},
            {"Meine_Haus_Apotheke","Το ιατρείο μου"},
            {"Video_Hinweis","Βίντεο / σημείωση"},
            {"Settings","Ρυθμίσεις"},
            {"Home","Σπίτι"},
            {"Vital_Code","Ζωτικός Κώδικας"},
            {"Language","Γλώσσα"},
            {"Intro","Αυτή η βιβλιοθήκη εφαρμογών μπορεί να αλλάξει τη φυσική σας κατάσταση, τη συνείδησή σας και τη ζωή σας με θετικό τρόπο. Με αυτές τις εφαρμογές, οι ειδικά ισορροπημένες ενεργειακές δονήσεις μεταδίδονται στο σώμα σας. Αυτό μπορεί να επιλύσει τις διαταραχές της ευημερίας και τα όργανά σας μπορούν να υποστηριχθούν με φυσικό τρόπο, καθώς κάθε ασθένεια προκαλείται από συσσώρευση ενέργειας στο σώμα." },
            {"DieHausapotheke","Το εκτεταμένο ντουλάπι ενεργειακής ιατρικής"},
            {"DieHausapothekeIntro","Αυτή η εφαρμογή συνδυάζει αντίστοιχα και υποστηρικτικά θέματα για τις πιο ποικίλες κλινικές εικόνες, προκειμένου να καταστεί δυνατή η ταχεία αναγέννηση. Ενεργοποιώντας το κουμπί 'PLAY', όλα τα σχετικά θέματα παίζονται το ένα μετά το άλλο χωρίς παύση ή κείμενο. Τα συναισθηματικά υπόβαθρα εμφανίζονται όταν κληθούν τα επιμέρους θέματα." },
            {"Buy","Αγορά"},
            {"Vibrieren","Δονώ"},
            {"DownloadOffline","Λήψη για χρήση εκτός σύνδεσης"},
            {"SyncFirst","Τα δεδομένα φορτώνονται για την πρώτη εκκίνηση. Η διαδικασία μπορεί να διαρκέσει λίγα λεπτά."},
            {"Psychische","Διανοητικός"},
            {"Physische","Φυσικός"},
            {"Download","Κατεβάστε"},
            {"Kauf_wiederherstellen","Επαναφορά αγοράς"},
            {"DownloadAllOffline","Φορτώστε όλα τα θέματα για λειτουργία εκτός σύνδεσης"},
            {"Abbrechen","Κάνω αποβολή"},
            {"DownloadFinished","Η λήψη ολοκληρώθηκε"},
            {"Back","ΕΠΙΣΤΡΟΦΗ"},
            {"Next","Περαιτέρω"},
            {"RestoreFinished","Η κατασκευή ολοκληρώθηκε"},
            {"PleaseWait","Παρακαλώ περιμένετε..."},
            {"RestoreStart","Ξεκινήστε την επαναφορά"},
            {"VideoFinish_Text1","Το σώμα σας θα ήθελε να σας ευχαριστήσει πολύ για αυτή τη μεγάλη υποστήριξη!"},
            {"VideoFinish_Text2","Βέλτιστη βοήθεια: 3 εφαρμογές την ημέρα με ηρεμία και ησυχία - κατανέμεται την ημέρα για 21 ημέρες!"},
            {"VideoFinish_Text3","Έχετε καλέσει και χρησιμοποιήσει αυτήν την εφαρμογή αρκετές φορές λόγω σωματικής διαταραχής. Εκτός από την εξήγηση στην εφαρμογή, θα θέλαμε να σας δώσουμε περισσότερες πληροφορίες σχετικά με αυτό το θέμα και μπορείτε να μάθετε μια νέα ποιότητα και να την εντάξετε στη ζωή σας για μακροπρόθεσμη ευημερία."},
            {"MoreInfos","Επιπλέον πληροφορίες"},
            {"Error1","Δεν ήταν δυνατή η φόρτωση των δεδομένων για αυτό το θέμα. Ελέγξτε τη σύνδεση στο διαδίκτυο"},
            {"Video_Text1","Τοποθετήστε τον αντίχειρά σας στις επισημασμένες περιοχές για να ξεκινήσετε τη διαδικασία"},
            {"Save","Αποθήκευση στον υπολογιστή"},
            {"CodeOk","Ο κωδικός είναι έγκυρος και θα εφαρμοστεί"},
            {"CodeErr","Ο κωδικός δεν είναι έγκυρος"},
            {"Help","βοήθεια"},
            {"Hint","Σημείωση"},
            {"VideoInfoDescription","Αυτή η βιβλιοθήκη εφαρμογών μπορεί να αλλάξει τη φυσική σας κατάσταση, τη συνείδησή σας και τη ζωή σας με θετικό τρόπο. Με αυτές τις εφαρμογές, οι ειδικά ισορροπημένες ενεργειακές δονήσεις μεταδίδονται στο σώμα σας. Αυτό μπορεί να επιλύσει τις διαταραχές της ευημερίας και τα όργανά σας μπορούν να υποστηριχθούν με φυσικό τρόπο, καθώς κάθε ασθένεια προκαλείται από συσσώρευση ενέργειας στο σώμα. Τα όργανά σας μπορούν να θυμηθούν ξανά τις δικές τους πληροφορίες.\n\nΕφαρμογή: Απλώς τοποθετήστε και τους δύο αντίχειρες ελαφρά στις καθορισμένες περιοχές για περίπου 6 λεπτά!"},
            {"Contact","Επικοινωνία"},
            {"FbText","Μοιραστείτε τις εμπειρίες σας με τις 5d εφαρμογές Flash στο Facebook."},
            {"Bought","Αγορασμένος"},
            {"Loaded","Φορτωμένος"},
            {"Favorit","αγαπημένη"},
            {"LoadData","Θέλετε να φορτώσετε τα δεδομένα για λειτουργία εκτός σύνδεσης τώρα;"},
            {"YesLoadData","Ναι, φορτώστε τώρα"},
            {"NoLoadData","Όχι, ίσως αργότερα"},
            {"DispaceText","Δεν υπάρχει αρκετός διαθέσιμος χώρος αποθήκευσης. Διαθέσιμο: {0:n1} MB, απαιτείται: {1:n1} MB"},
            {"Again","Αλλη μια φορά"},
            {"DoYouHaveVitalCode","Έχετε έναν ζωτικό κωδικό;"},
            {"Yes","Ναί"},
            {"No","όχι"},

            {"Error","αποτυχία"},
            {"ToggleErrorPListEdit","Μόνο 5 θέματα μπορούν να επιλεγούν!"},
            {"Enter title","Εισαγάγετε τον τίτλο"},
            {"Please choose a topic","επιλέξτε ένα θέμα"},
            {"Please enter a title","Εισαγάγετε έναν τίτλο!"},
            {"ErrMyPlistEdit","Συγγνώμη, αλλά τα θέματα δεν έχουν φορτωθεί ακόμη. Ελέγξτε τη σύνδεση στο διαδίκτυο και επανεκκινήστε την εφαρμογή."},
            {"New List","Νέα λίστα"},
            {"ExplanationTextMyPlist","Εδώ μπορείτε να συντάξετε τα προσωπικά σας θέματα ως λίστα. Είναι δυνατές πολλές λίστες. Κάντε κλικ στο «Νέα λίστα» και ενεργοποιήστε 5 θέματα για μια λίστα. Στη συνέχεια, εκχωρήστε έναν τίτλο και πατήστε 'Αποθήκευση'. Αν κάνετε τώρα κλικ στο μπλε «Κουμπί αναπαραγωγής», και τα 5 θέματα θα παιχτούν το ένα μετά το άλλο. Εάν θέλετε να διαγράψετε μια λίστα, παραμείνετε στο μπλε «Κουμπί αναπαραγωγής» για 3 δευτερόλεπτα."},
            {"Erklärungsvideo","Επεξηγηματικό βίντεο"},
            {"PriceInfo","3,99 € ανά θέμα ή 79,99 € για το πλήρες ιατρικό γραφείο"},
        };
        /// <summary>
        /// Sets the calling thread's CurrentCulture, which Get later reads to pick a table. The
        /// default "AUTO" and the empty string both start automatic selection. Any other non-null
        /// string goes straight to the CultureInfo constructor, with no check that a table exists
        /// for it. A null argument skips both the automatic branch and the assignment, so the
        /// culture stays as it was. Only the current thread is changed, and CurrentUICulture is
        /// left alone.
        /// </summary>
        public static void SetCulture(string Lng = "AUTO")
        {
            // The comparison is ordinal and case-sensitive. SetCulture() and SetCulture("") enter
            // here, but SetCulture("auto") does not; "auto" is handed to the CultureInfo
            // constructor below.
            if (Lng == "AUTO" || Lng == "")
            {
                // Clearing the value lets each later step test for "nothing chosen yet" with
                // IsNullOrEmpty, whether the caller passed "AUTO" or "".
                Lng = "";

                //try to get the current culture from the configured language (from the database)
                TableQuery settings = TableQuery.Get("6");
                // A stored setting takes priority. A null result or an empty Value leaves the
                // choice to the system language. The stored value is used as is, without the
                // two-letter mapping below. A stored "de-AT" therefore sets de-AT, which Get does
                // not list, so every lookup is answered from the English table.
                if (settings != null && !string.IsNullOrEmpty(settings.Value))
                {
                    Lng = settings.Value;
                }

                // Reached only when no stored value was found. A stored language therefore skips
                // both the two-letter mapping and its default case for unsupported languages.
                if (string.IsNullOrEmpty(Lng))
                {
                    //try to get the current culture from the system settings
                    try
                    {
                        // This reads the language part of the thread's current culture; de-CH
                        // gives "de" and en-US gives "en". The invariant culture gives "iv", which
                        // the default case below turns into English. If reading it throws, the
                        // catch leaves Lng empty, and the switch's default case and the en-GB
                        // fallback handle that the same way.
                        Lng = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                    }
                    catch { }

                    //map the two letter language code of the system to one of our cultures
                    switch (Lng.ToLower())
                    {
                        // Each supported two-letter code maps to the one regional culture that has
                        // a table, whatever the system's region. Example: a system culture of
                        // de-CH yields "de", then "de-DE", so Swiss users read the German table.
                        // The names assigned here must match the case labels in Get after
                        // lowercasing.
                        case "de":
                            {
                                Lng = "de-DE";
                                break;
                            }
                        // en-US, en-AU and every other English variant become en-GB. Its table is
                        // also Get's fallback, so these users see the same texts either way.
                        case "en":
                            {
                                Lng = "en-GB";
                                break;
                            }
                        // Example: a system culture of fr-CA reports "fr" and becomes fr-FR. The
                        // French table is used even though the region differs, and number
                        // formatting follows fr-FR from then on.
                        case "fr":
                            {
                                Lng = "fr-FR";
                                break;
                            }
                        case "es":
                            {
                                Lng = "es-ES";
                                break;
                            }
                        case "it":
                            {
                                Lng = "it-IT";
                                break;
                            }
                        case "th":
                            {
                                Lng = "th-TH";
                                break;
                            }
                        case "ar":
                            {
                                Lng = "ar-AE";
                                break;
                            }
                        // zh-TW also reports "zh" as its two-letter name, so it is mapped to zh-CN
                        // and reads the Simplified Chinese table.
                        case "zh":
                            {
                                Lng = "zh-CN";
                                break;
                            }
                        case "fa":
                            {
                                Lng = "fa-IR";
                                break;
                            }
                        case "el":
                            {
                                Lng = "el-GR";
                                break;
                            }
                        // Any language without a table ends here, for example "ja" or the
                        // invariant culture's "iv". Clearing Lng stops the unlisted code from
                        // reaching the CultureInfo constructor and lets the check below choose
                        // English.
                        default:
                            {
                                Lng = "";
                                break;
                            }
                    }
                }

                //wenn auch vom OS die Sprache nicht richtig übergeben wurde, dann verwenden wir englisch als Standard
                if (string.IsNullOrEmpty(Lng))
                {
                    // From here on Lng is never empty in the automatic branch, so the assignment
                    // below always runs for "AUTO" and "".
                    Lng = "en-GB";
                }
            }

            //set the culture
            if (!string.IsNullOrEmpty(Lng))
            {
                // Every path reaches this point with a non-empty name, except a null argument. If
                // the CultureInfo constructor rejects the name, the empty catch swallows the
                // exception. The thread then keeps its previous culture and the caller gets no
                // sign of the failure.
                try
                {
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Lng);
                    // Assigning CurrentCulture affects only this thread. Get, GetCulture and
                    // GetCultureShort called on another thread read that thread's own culture. The
                    // assignment also changes culture-sensitive formatting on this thread, such as
                    // the n1 placeholders in "DispaceText".
                    System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the full name of the calling thread's culture, for example "fr-FR" after
        /// SetCulture("fr-FR"). It reflects the thread's culture rather than anything SetCulture
        /// recorded. If SetCulture never ran on this thread, it returns the name the thread already
        /// had, and the invariant culture gives an empty string. If an exception occurs, the catch
        /// answers "de-DE".
        /// </summary>
        public static string GetCulture() {
            try
            {
                // The name is read fresh on each call, so it follows any later change to the
                // thread culture, including changes made outside this class.
                return System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            }
            catch { return "de-DE"; }
        }

        /// <summary>
        /// Returns the first two characters of the lowercase culture name; "zh-CN" gives "zh" and
        /// "el-GR" gives "el". For the invariant culture the name is empty, Substring(0, 2) throws
        /// ArgumentOutOfRangeException, and the catch returns "de" rather than an empty string. A
        /// language part of three letters is cut to its first two.
        /// </summary>
        public static string GetCultureShort()
        {
            try
            {
                return System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToLower().Substring(0, 2);
            }
            catch { return "de"; }
        }

        /// <summary>
        /// Looks up key in the table for the calling thread's culture, with English as the
        /// fallback. It returns the localized value when found, and the English value when the
        /// culture has no table or its table lacks the key. It returns null when the key is in
        /// neither, because TryGetValue sets its out argument to null on failure. It returns ""
        /// when an exception occurs, such as the ArgumentNullException from a null key. Example:
        /// under fr-FR, Get("Settings") returns "Réglages", while Get("settings") returns null.
        /// </summary>
        public static string Get(string key)
        {
            string lng = "";

            try
            {
                //Sprache ermitteln
                lng = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
                // s ends up holding the result of whichever TryGetValue ran last. Its starting ""
                // is overwritten by every TryGetValue call, whether or not the key is found.
                string s = "";
                // gefunden stays false both when the chosen table lacks the key and when no case
                // matches the culture, so both situations share the English fallback below.
                bool gefunden = false;

                // Matching uses the full culture name in lowercase, so only these ten
                // language-region pairs select a table. There is no default case: "de-AT" or
                // "en-US" match nothing and leave gefunden false.
                switch (lng.ToLower())
                {
                    case "de-de":
                        {
                            gefunden = deDe.TryGetValue(key, out s);
                            break;
                        }
                    // Under en-GB a missing key is looked up in enGB a second time by the fallback
                    // below, with the same null result.
                    case "en-gb":
                        {
                            gefunden = enGB.TryGetValue(key, out s);
                            break;
                        }
                    case "fr-fr":
                        {
                            gefunden = frFR.TryGetValue(key, out s);
                            break;
                        }
                    case "es-es":
                        {
                            gefunden = esES.TryGetValue(key, out s);
                            break;
                        }
                    case "it-it":
                        {
                            gefunden = itIT.TryGetValue(key, out s);
                            break;
                        }
                    case "th-th":
                        {
                            gefunden = thTH.TryGetValue(key, out s);
                            break;
                        }
                    case "ar-ae":
                        {
                            gefunden = arAE.TryGetValue(key, out s);
                            break;
                        }
                    case "zh-cn":
                        {
                            gefunden = zhCN.TryGetValue(key, out s);
                            break;
                        }
                    case "fa-ir":
                        {
                            gefunden = faIR.TryGetValue(key, out s);
                            break;
                        }
                    case "el-gr":
                        {
                            gefunden = elGR.TryGetValue(key, out s);
                            break;
                        }
                }

                // This is the fallback for both an unmatched culture and a key missing from the
                // matched table. Example: culture el-GR with key "Vital_Code" is found in elGR, so
                // this line is skipped. Culture de-AT with key "Back" sets s to "Back" here. The
                // return value is ignored, so a key missing here too leaves s null.
                if (!gefunden) enGB.TryGetValue(key, out s);

                // An unknown key returns null, not "", unlike the exception path. Callers see the
                // difference: reading Length on null throws, while "".Length is 0.
                return s;
            }
            catch { return ""; }
        }
    }
}
