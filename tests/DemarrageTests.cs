/*
 * Checks the window as it starts: its tab titles and labels, the update check against the server's
 * version file, and sorting its two lists by a column click. All classes of the "Fenetre"
 * collection share one running window, so the tests that read messages first drop older ones, and
 * those that add rows remove them at the end.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace DownloadReplay.Tests
{
    [Collection("Fenetre")]
    public class DemarrageTests
    {
        private readonly Fenetre fenetre;

        public DemarrageTests(Fenetre fenetre)
        {
            this.fenetre = fenetre;
        }

        [Fact]
        public void LaFenetreMontreSesOngletsEtSaVersion()
        {
            MetroTabControl onglets = fenetre.Controle<MetroTabControl>("metroTabControl");
            Assert.Equal(new[] { "Par programme", "Statut", "Par Date" }, fenetre.Sur(() => onglets.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            Assert.Equal("Version : 1.0.0.0", fenetre.Sur(() => fenetre.Controle<MetroLabel>("version_label").Text));
            Assert.Equal("En attente ...", fenetre.Sur(() => fenetre.Controle<MetroLabel>("label_choix_etat").Text));
        }

        /// <summary>
        /// Opens and hides a second window on the UI thread so that its start-up, update request
        /// included, runs again. A message box shown meanwhile is modal, so Invoke returns only
        /// once Fenetre's timer has noted and answered it, and the list read next holds it.
        /// </summary>
        private string[] OuvrirUneAutreFenetre()
        {
            fenetre.Sur(() =>
            {
                Main autre = new Main();
                autre.Show();
                autre.Hide();
            });
            return fenetre.Messages().ToArray();
        }

        [Fact]
        public void LaVersionDuServeurDeMiseAJourEstCompareeALaSienne()
        {
            // The server rereads this file on each request. A version equal to the program's gives
            // no message, a higher one gives the update prompt, and with no file the server
            // answers 500, which shows as "Erreur MAJ".
            string version = Path.Combine(fenetre.Serveur, "version");
            // Drops messages left by earlier tests.
            fenetre.Messages();
            Assert.Empty(OuvrirUneAutreFenetre());
            try
            {
                File.WriteAllText(version, "2.0.0.0");
                Assert.Equal(new[] { "Mise à jour : Une mise à jour est disponible : Version actuelle 1.0.0.0 - Version disponible 2.0.0.0\nMettre à jour ?" }, OuvrirUneAutreFenetre());
                File.Delete(version);
                Assert.StartsWith("Erreur MAJ : ", OuvrirUneAutreFenetre().Single());
            }
            finally
            {
                // Puts back a version equal to the program's, so later windows see no update.
                File.WriteAllText(version, "1.0.0.0");
            }
        }

        private static string[] CliquerColonne(Fenetre fenetre, ListView liste, int colonne)
        {
            return fenetre.Sur(() =>
            {
                // A header click can't be sent directly, so the protected OnColumnClick is invoked
                // by reflection, which raises ColumnClick as a click would; rows are then read as
                // first/second column.
                typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste, new object[] { new ColumnClickEventArgs(colonne) });
                return liste.Items.Cast<ListViewItem>().Select(i => i.Text + "/" + i.SubItems[1].Text).ToArray();
            });
        }

        [Fact]
        public void UnClicSurUneColonneTrieLesLignesEtUnSecondInverse()
        {
            ListView liste = fenetre.Main.ListFlux;
            fenetre.Sur(() =>
            {
                liste.Items.Clear();
                liste.Items.Add(new ListViewItem(new[] { "b", "Z" }));
                liste.Items.Add(new ListViewItem(new[] { "C", "x" }));
                liste.Items.Add(new ListViewItem(new[] { "a", "y" }));
            });
            // Column 1 holds Z, x, y: compared without case, ascending gives x, y, Z, and a second
            // click on the same column reverses it.
            Assert.Equal(new[] { "C/x", "a/y", "b/Z" }, CliquerColonne(fenetre, liste, 1));
            Assert.Equal(new[] { "b/Z", "a/y", "C/x" }, CliquerColonne(fenetre, liste, 1));
            // After a descending sort of column 1, a click on column 0 sorts ascending again: a,
            // b, C.
            Assert.Equal(new[] { "a/y", "b/Z", "C/x" }, CliquerColonne(fenetre, liste, 0));
            fenetre.Sur(() => liste.Items.Clear());
        }

        [Fact]
        public void LaListeDesTelechargementsCommenceParOrdreCroissant()
        {
            ListView liste = fenetre.Main.list_telechargement;
            fenetre.Sur(() =>
            {
                liste.Items.Add(new ListViewItem(new[] { "b", "1" }));
                liste.Items.Add(new ListViewItem(new[] { "a", "2" }));
            });
            // b before a is the reverse of ascending order on column 0. As the test's name says,
            // the list begins sorted ascending on that column, so the first click reverses it.
            Assert.Equal(new[] { "b/1", "a/2" }, CliquerColonne(fenetre, liste, 0));
            fenetre.Sur(() => liste.Items.Clear());
        }
    }
}
