/*
 * Drives the "Par programme" tab: choosing a channel lists its programmes from the listing server,
 * and the list's context menu starts a download whose file must hold the segments from the
 * programme's start less the seconds before to its end plus the seconds after. Other tests follow
 * a running download in "Statut", stop it, run two downloads of one title, and check the errors
 * for a missing segment, an unreadable listing and an empty time field. Programmes added for one
 * test are appended to the server's programmes.txt and taken out afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace DownloadReplay.Tests
{
    [Collection("Fenetre")]
    public class ProgrammesTests
    {
        private readonly Fenetre fenetre;

        public ProgrammesTests(Fenetre fenetre)
        {
            this.fenetre = fenetre;
        }

        private string[] Lignes(ListView liste)
        {
            // Rows as their cells joined with "|", sorted so the comparison doesn't depend on the
            // order the list shows.
            return fenetre.Sur(() => liste.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).OrderBy(l => l).ToArray());
        }

        /// <summary>Picks the channel, then the listed programme, and sets the extra seconds.</summary>
        private void Choisir(string chaine, int id, string avant, string apres)
        {
            fenetre.Sur(() =>
            {
                fenetre.Onglet("tab_prog");
                // The channel is set first, since choosing it refills ListFlux; the programme row
                // is then found by the id in its Tag.
                fenetre.Controle<MetroComboBox>("nom_chaine_prog").SelectedItem = chaine;
                fenetre.Controle<MetroTextBox>("temps_avant").Text = avant;
                fenetre.Controle<MetroTextBox>("temps_apres").Text = apres;
                fenetre.Main.ListFlux.Items.Cast<ListViewItem>().Single(i => ((programme)i.Tag).id == id).Selected = true;
            });
        }

        private void Telecharger()
        {
            // The first item of ListFlux's context menu starts the download of the selected
            // programme.
            fenetre.Sur(() => fenetre.Main.ListFlux.ContextMenuStrip.Items[0].PerformClick());
        }

        /// <summary>Runs a test with these programmes added to the listing server's.</summary>
        private void AvecProgrammes(Action test, params string[] programmes)
        {
            string fichier = Path.Combine(fenetre.Serveur, "programmes.txt");
            string avant = File.ReadAllText(fichier);
            try
            {
                // The server reads programmes.txt on each request, so the appended lines show up
                // at the next channel choice; finally puts back the former text.
                File.AppendAllLines(fichier, programmes);
                test();
            }
            finally
            {
                File.WriteAllText(fichier, avant);
            }
        }

        private static long Unix(string date)
        {
            // The text has no offset, so DateTimeOffset takes it as local time.
            return new DateTimeOffset(DateTime.ParseExact(date, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).ToUnixTimeSeconds();
        }

        [Fact]
        public void ChoisirUneChaineListeSesProgrammes()
        {
            MetroComboBox chaine = fenetre.Controle<MetroComboBox>("nom_chaine_prog");
            fenetre.Onglet("tab_prog");
            fenetre.Sur(() => chaine.SelectedItem = "France2HD");
            // Each row reads title|description|category|start|end.
            Assert.Equal(new[]
            {
                "Journal de 13h|Les informations de la mi-journée|Information|2026-12-12 13:00:00|2026-12-12 13:45:00",
                "Télématin|Le réveil en douceur|Magazine|2026-12-09 06:30:00|2026-12-09 09:00:00"
            }, Lignes(fenetre.Main.ListFlux));
            fenetre.Sur(() => chaine.SelectedItem = "W9");
            // Choosing another channel replaces the rows instead of adding to them.
            Assert.Empty(Lignes(fenetre.Main.ListFlux));
        }

        [Fact]
        public void TelechargerUnProgrammeEcritSesSegmentsEtGardeLesFichiersDejaLa()
        {
            Choisir("TF1HD", 1002, "20", "10");
            // Programme 1002 with 20 seconds before and 10 after: the first segment is 20 s before
            // its start and 15 follow 10 s apart. The program asks for this channel as number 3.
            long debut = Unix("2026-12-10 20:40:00") - 20;
            string[] attendus = Enumerable.Range(0, 15).Select(i => "channel=3&timestamp=" + (debut + 10 * i)).ToArray();

            Telecharger();
            Assert.Equal(attendus, fenetre.Segments("Vidéos/Météo.ts"));
            Assert.Empty(Lignes(fenetre.Main.list_telechargement));
            Assert.Equal("En attente ...", fenetre.Sur(() => fenetre.Controle<MetroLabel>("label_choix_etat").Text));

            // With Météo.ts already there, the same programme goes to a name with its start date
            // and time appended.
            Telecharger();
            Assert.Equal(attendus, fenetre.Segments("Vidéos/Météo 2026-12-10 204000.ts"));

            fenetre.Messages();
            // Once both names exist, a third download is refused with one error box and adds no
            // row.
            Telecharger();
            Assert.Equal(new[] { "Erreur : Vous avez déjà télécharger ce programme, merci de le supprimer !" }, fenetre.Messages());
            Assert.Empty(Lignes(fenetre.Main.list_telechargement));
        }

        [Fact]
        public void LeStatutSuitUnTelechargementEtArreterLeStoppe()
        {
            ListView statut = fenetre.Main.list_telechargement;
            MetroProgressSpinner spinner = fenetre.Controle<MetroProgressSpinner>("metroProgressSpinner1");
            MetroLabel etat = fenetre.Controle<MetroLabel>("label_choix_etat");
            // 300 s on each side, with the server pausing 100 ms per segment, make the download
            // last long enough to be seen running.
            Choisir("TF1HD", 1004, "300", "300");
            Telecharger();
            // Waits for the row to show progress above 0%.
            fenetre.Attendre(() => statut.Items.Count == 1 && statut.Items[0].SubItems[1].Text != "0%");

            string[] ligne = Lignes(statut).Single().Split('|');
            Assert.Equal("Le grand film", ligne[0]);
            // A running download shows a percentage from 1 to 99.
            Assert.Matches(@"^[1-9][0-9]?%$", ligne[1]);
            Assert.Equal("TF1HD", ligne[2]);
            Assert.Matches(@"^[0-9.,]+kB/s$", ligne[3]);
            Assert.Equal("Un film d'aventure", ligne[4]);
            Assert.StartsWith("En cours de téléchargement ", fenetre.Sur(() => etat.Text));
            Assert.True(fenetre.Sur(() => spinner.Value) > 0);

            int faits = fenetre.Sur(() =>
            {
                fenetre.Onglet("status_page");
                statut.Items[0].Selected = true;
                // The Tag's val, read just before stopping, is compared with the segments in the
                // file; one more may be written while the stop takes effect, hence the range
                // below.
                int val = ((telechargement)statut.Items[0].Tag).val;
                statut.ContextMenuStrip.Items[0].PerformClick();
                return val;
            });
            // Stopping removes the row at once and resets the state label and the spinner.
            Assert.Empty(Lignes(statut));
            Assert.InRange(fenetre.Segments("Vidéos/Le grand film.ts").Count, faits, faits + 1);
            Assert.Equal("En attente ...", fenetre.Sur(() => etat.Text));
            Assert.Equal(0, fenetre.Sur(() => spinner.Value));
        }

        [Fact]
        public void DeuxTelechargementsDuMemeTitreOntChacunLeurLigne()
        {
            AvecProgrammes(() =>
            {
                ListView statut = fenetre.Main.list_telechargement;
                Choisir("France3", 2001, "0", "200");
                Telecharger();
                fenetre.Attendre(() => statut.Items.Count == 1 && statut.Items[0].SubItems[1].Text != "0%");
                Choisir("France3", 2002, "0", "200");
                Telecharger();
                fenetre.Attendre(() => statut.Items.Count == 2 && statut.Items.Cast<ListViewItem>().All(i => i.SubItems[1].Text != "0%"));
                // Each programme lasts 60 s and 200 s follow, so 260 s give 26 segments; the
                // second Flash file has its start time in its name.
                Assert.Equal(26, fenetre.Segments("Vidéos/Flash.ts").Count);
                Assert.Equal(26, fenetre.Segments("Vidéos/Flash 2026-12-12 120000.ts").Count);
            }, "2001|Flash|France3|Le flash|2026-12-12 08:00:00|2026-12-12 08:01:00|60|Information",
               "2002|Flash|France3|Le flash|2026-12-12 12:00:00|2026-12-12 12:01:00|60|Information");
        }

        [Fact]
        public void UnSegmentQuiManqueArreteLeTelechargementEtLeDit()
        {
            // The programme began 20 seconds ago: segments at its start, +10 and +20 are already
            // broadcast, but the one at +30 lies in the future, so the server answers 404 and the
            // download stops with one error box.
            DateTime debut = DateTime.Now.AddSeconds(-20);
            AvecProgrammes(() =>
            {
                Choisir("France5", 2003, "0", "0");
                fenetre.Messages();
                Telecharger();
                List<string> messages = new List<string>();
                fenetre.Attendre(() =>
                {
                    messages.AddRange(fenetre.Messages());
                    return messages.Count > 0;
                });
                Assert.StartsWith("Erreur Téléchargement : ", messages.Single());
                long premier = new DateTimeOffset(debut).ToUnixTimeSeconds();
                // The failed download keeps its row, so Segments waits for one row left; the
                // program asks for this channel as number 7.
                Assert.Equal(Enumerable.Range(0, 3).Select(i => "channel=7&timestamp=" + (premier + 10 * i)), fenetre.Segments("Vidéos/En direct.ts", 1));
                // Stopping the failed download removes its row for the tests that follow.
                fenetre.Sur(() =>
                {
                    fenetre.Onglet("status_page");
                    fenetre.Main.list_telechargement.Items[0].Selected = true;
                    fenetre.Main.list_telechargement.ContextMenuStrip.Items[0].PerformClick();
                });
            }, "2003|En direct|France5|Le direct|" + debut.ToString("yyyy-MM-dd HH:mm:ss") + "|" + debut.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss") + "|60|Direct");
        }

        [Fact]
        public void UneListeIllisibleOuUnTempsVideAfficheUneErreur()
        {
            string fichier = Path.Combine(fenetre.Serveur, "programmes.txt");
            fenetre.Messages();
            // Without programmes.txt the server throws and answers 500, which the program reports
            // in an error box; the file is back before the assertion.
            File.Move(fichier, fichier + ".bak");
            try
            {
                fenetre.Sur(() => fenetre.Controle<MetroComboBox>("nom_chaine_prog").SelectedItem = "ArteHD");
            }
            finally
            {
                File.Move(fichier + ".bak", fichier);
            }
            Assert.StartsWith("Erreur : ", fenetre.Messages().Single());

            // An empty "temps avant" must be refused with an error box before any download row is
            // added.
            Choisir("TF1HD", 1001, "", "0");
            Telecharger();
            Assert.StartsWith("Erreur : ", fenetre.Messages().Single());
            Assert.Equal(0, fenetre.Sur(() => fenetre.Main.list_telechargement.Items.Count));
        }
    }
}
