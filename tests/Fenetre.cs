/*
 * Test fixture that starts the HTTP server as a separate process, points the proxy setting at it,
 * then opens the program's window on a background STA thread and blocks until the window is shown.
 * Tests reach the window through Sur, which runs work on that thread with Invoke, and through
 * Attendre, which polls a condition there. A Forms timer on the same thread answers message boxes
 * and keeps their texts for Messages, under a lock, since tests read them from another thread.
 * Segments waits for a download to end and turns the written file back into segment labels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DownloadReplay.Tests
{
    /// <summary>
    /// The program's window, run on its own UI thread as Program.Main runs it, in a working folder of
    /// its own, with the stub server (a copy of it in Serveur) as its proxy. Every message box it
    /// shows is noted ("caption : text") and answered No. The window is never closed:
    /// closing it ends the process.
    /// </summary>
    public class Fenetre : IDisposable
    {
        /// <summary>
        /// Assigned on the UI thread; tests read it only after the constructor has seen the window
        /// shown.
        /// </summary>
        public Main Main;
        /// <summary>
        /// Folder the server process runs from. Tests edit its version and programmes.txt there,
        /// and the server reads them again on each request.
        /// </summary>
        public string Serveur;
        private Process serveur;
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Boxes already noted, so a box still open on the next tick is not noted twice.
        /// </summary>
        private readonly HashSet<Form> vus = new HashSet<Form>();

        public Fenetre()
        {
            // A new folder under the temp directory becomes the current directory, so the relative
            // "serveur" folder and the program's "Vidéos" files land there. It must be set before
            // DemarrerServeur runs.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "DownloadReplay.Tests", Guid.NewGuid().ToString())).FullName;
            DemarrerServeur();
            ManualResetEvent pret = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                // A Forms timer ticks on this thread and keeps ticking while a modal box runs its
                // own message loop, so it can answer boxes that would otherwise block the window.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += RepondreAuxMessages;
                timer.Start();
                Main = new Main();
                Main.Shown += (s, e) => pret.Set();
                Application.Run(Main);
            });
            // Windows Forms needs an STA thread. A background thread doesn't keep the test process
            // alive, which matters because the window is never closed.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // Fails the fixture if the window isn't shown within 60 seconds.
            Assert.True(pret.WaitOne(60000), "la fenêtre ne s'est pas ouverte");
        }

        private void DemarrerServeur()
        {
            string ici = AppDomain.CurrentDomain.BaseDirectory;
            Serveur = Directory.CreateDirectory("serveur").FullName;
            foreach (string fichier in new[] { "ReplayServer.exe", "version", "programmes.txt" })
                File.Copy(Path.Combine(ici, fichier), Path.Combine(Serveur, fichier));
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // so the server can bind it.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int port = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            // The server's base directory is Serveur, so it reads the copied version and
            // programmes.txt there.
            serveur = Process.Start(new ProcessStartInfo("mono", "ReplayServer.exe " + port) { WorkingDirectory = Serveur, UseShellExecute = false });
            // Waits for the server to accept connections: up to 200 tries 50 ms apart, about 10
            // seconds.
            for (int essai = 0; ; essai++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Assert.True(essai < 200, "le serveur ne répond pas");
                    Thread.Sleep(50);
                }
            }
            // Set before the window is made, so its requests, including the update check at start,
            // go to the server, which answers by the host in each request.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            // Only the server needs stopping; the UI thread is a background thread.
            serveur.Kill();
        }

        private void RepondreAuxMessages(object sender, EventArgs e)
        {
            // ToList copies the open forms first, since closing a box changes
            // Application.OpenForms.
            foreach (Form boite in Application.OpenForms.Cast<Form>().ToList())
            {
                if (boite is Main || !boite.Visible || !vus.Add(boite))
                    continue;
                // The box's text comes from its private msgbox_text field; a form without that
                // field is noted with an empty text.
                FieldInfo texte = boite.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (messages)
                    messages.Add(boite.Text + " : " + texte?.GetValue(boite));
                // Setting DialogResult closes a modal box and makes its Show call return No.
                boite.DialogResult = DialogResult.No;
            }
        }

        /// <summary>The messages shown since the last call.</summary>
        public List<string> Messages()
        {
            // Locked because the timer adds on the UI thread while tests read on theirs.
            lock (messages)
            {
                List<string> vus = new List<string>(messages);
                messages.Clear();
                return vus;
            }
        }

        public T Sur<T>(Func<T> action)
        {
            // Invoke runs the delegate on the UI thread and waits for it; an exception thrown
            // there reaches the test.
            return (T)Main.Invoke(action);
        }

        public void Sur(Action action)
        {
            Main.Invoke(action);
        }

        public T Controle<T>(string nom) where T : Control
        {
            // Searches all nested controls; Single fails the test if the name matches none or
            // several.
            return Sur(() => (T)Main.Controls.Find(nom, true).Single());
        }

        /// <summary>Shows a tab, as a user does before using what it holds.</summary>
        public void Onglet(string nom)
        {
            Sur(() => Controle<TabControl>("metroTabControl").SelectedTab = Controle<TabPage>(nom));
        }

        /// <summary>
        /// What each segment of a downloaded file carries ("channel=N&timestamp=T"), once the
        /// download has ended (its row gone, or the rows of failed ones left, "En attente ..." back)
        /// and closed the file.
        /// </summary>
        public List<string> Segments(string chemin, int lignes = 0)
        {
            // Waits for the row count to fall to lignes and the state label to show "En attente
            // ...".
            Attendre(() => Main.list_telechargement.Items.Count == lignes && Controle<Label>("label_choix_etat").Text == "En attente ...");
            byte[] octets = null;
            Attendre(() =>
            {
                try
                {
                    // FileShare.None fails with IOException while the program still has the file
                    // open, so this retries until the program has closed it.
                    using (FileStream fichier = new FileStream(chemin, FileMode.Open, FileAccess.Read, FileShare.None))
                    using (MemoryStream memoire = new MemoryStream())
                    {
                        fichier.CopyTo(memoire);
                        octets = memoire.ToArray();
                    }
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
            });
            List<string> segments = new List<string>();
            // Reads 188-byte packets: each must start with 0x47, and its text runs up to the first
            // 0xFF padding byte. The server sends 50 equal packets per segment, so a run of equal
            // texts is kept once; a 3-segment file of 28200 bytes gives 3 entries.
            for (int i = 0; i < octets.Length; i += 188)
            {
                Assert.Equal(0x47, octets[i]);
                string paquet = Encoding.ASCII.GetString(octets, i + 1, Array.IndexOf(octets, (byte)0xFF, i + 1, 187) - i - 1);
                if (segments.Count == 0 || segments[segments.Count - 1] != paquet)
                    segments.Add(paquet);
            }
            return segments;
        }

        public void Attendre(Func<bool> condition, int ms = 30000)
        {
            // Polls the condition on the UI thread every 50 ms and fails once ms milliseconds (30
            // s by default) have passed.
            DateTime fin = DateTime.Now.AddMilliseconds(ms);
            while (!Sur(condition))
            {
                Assert.True(DateTime.Now < fin, "attente trop longue");
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// xUnit gives every class marked with this collection one shared Fenetre and runs those
    /// classes one after another, so no two tests use the window at once.
    /// </summary>
    [CollectionDefinition("Fenetre")]
    public class FenetreCollection : ICollectionFixture<Fenetre>
    {
    }
}
