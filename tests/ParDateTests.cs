/*
 * Drives the "Par Date" tab: a channel, a file name and a period are entered, the download is
 * started, and the file is checked against the segments the server makes for that period. Wrong
 * input must give one error box per case and start nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace DownloadReplay.Tests
{
    [Collection("Fenetre")]
    public class ParDateTests
    {
        private readonly Fenetre fenetre;

        public ParDateTests(Fenetre fenetre)
        {
            this.fenetre = fenetre;
        }

        /// <summary>Fills "Par Date" and clicks Télécharger; returns the start, to the minute.</summary>
        private DateTime Telecharger(string chaine, string nom, int minutes)
        {
            DateTimePicker debut = fenetre.Controle<DateTimePicker>("choix_date_debut");
            // One hour before the latest allowed start, cut to the whole minute, keeps the whole
            // period in the past, since the server answers 404 for segments not yet broadcast.
            DateTime heure = fenetre.Sur(() => debut.MaxDate).AddHours(-1);
            heure = new DateTime(heure.Year, heure.Month, heure.Day, heure.Hour, heure.Minute, 0);
            fenetre.Sur(() =>
            {
                fenetre.Onglet("tab_date");
                fenetre.Controle<MetroComboBox>("choix_chaines").SelectedItem = chaine;
                fenetre.Controle<MetroTextBox>("choix_name").Text = nom;
                debut.Value = heure;
                // The end is the start plus minutes, so 0 gives an empty period.
                fenetre.Controle<DateTimePicker>("choix_date_fin").Value = heure.AddMinutes(minutes);
                fenetre.Controle<MetroButton>("metroButton1").PerformClick();
            });
            return heure;
        }

        [Fact]
        public void TelechargerParDateEcritLesSegmentsDeLaPeriode()
        {
            fenetre.Messages();
            // A one-minute period gives 6 segments at debut, debut + 10, …, debut + 50; the
            // program asks for this channel as number 4.
            long debut = new DateTimeOffset(Telecharger("France2HD", "essai", 1)).ToUnixTimeSeconds();
            Assert.Equal(Enumerable.Range(0, 6).Select(i => "channel=4&timestamp=" + (debut + 10 * i)), fenetre.Segments("Vidéos/essai.ts"));
            Assert.Empty(fenetre.Messages());
        }

        [Fact]
        public void UneSaisieFausseNeLancePasDeTelechargement()
        {
            fenetre.Messages();
            // Each call makes one wrong entry: an empty name, a zero duration, then no channel.
            // Each must raise its own error box, in that order.
            Telecharger("France2HD", "", 1);
            Telecharger("France2HD", "sans durée", 0);
            Telecharger(null, "sans chaine", 1);
            Assert.Equal(new[]
            {
                "Erreur : Le nom du fichier est invalide ou il existe déjà !",
                "Erreur : La durée est inférieur ou égale à 0 !",
                "Erreur : Chaine non reconnue !"
            }, fenetre.Messages());
            // None of them adds a download row or creates its file.
            Assert.Equal(0, fenetre.Sur(() => fenetre.Main.list_telechargement.Items.Count));
            Assert.False(File.Exists("Vidéos/sans durée.ts") || File.Exists("Vidéos/sans chaine.ts"));
        }
    }
}
