using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DownloadReplay.Tests
{
    /// <summary>
    /// The program's window, run on its own UI thread as Program.Main runs it, in a working folder of
    /// its own. Every message box it shows is noted ("caption : text") and answered with Reponse.
    /// The window is never closed: closing it ends the process.
    /// </summary>
    public class Fenetre
    {
        public Main Main;
        public DialogResult Reponse = DialogResult.No;
        private readonly List<string> messages = new List<string>();
        private readonly HashSet<Form> vus = new HashSet<Form>();

        public Fenetre()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "DownloadReplay.Tests", Guid.NewGuid().ToString())).FullName;
            ManualResetEvent pret = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += RepondreAuxMessages;
                timer.Start();
                Main = new Main();
                Main.Shown += (s, e) => pret.Set();
                Application.Run(Main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(pret.WaitOne(60000), "la fenêtre ne s'est pas ouverte");
        }

        private void RepondreAuxMessages(object sender, EventArgs e)
        {
            foreach (Form boite in Application.OpenForms.Cast<Form>().ToList())
            {
                if (boite is Main || !boite.Visible || !vus.Add(boite))
                    continue;
                FieldInfo texte = boite.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (messages)
                    messages.Add(boite.Text + " : " + texte?.GetValue(boite));
                boite.DialogResult = Reponse;
            }
        }

        /// <summary>The messages shown since the last call.</summary>
        public List<string> Messages()
        {
            lock (messages)
            {
                List<string> vus = new List<string>(messages);
                messages.Clear();
                return vus;
            }
        }

        public T Sur<T>(Func<T> action)
        {
            return (T)Main.Invoke(action);
        }

        public void Sur(Action action)
        {
            Main.Invoke(action);
        }

        public T Controle<T>(string nom) where T : Control
        {
            return Sur(() => (T)Main.Controls.Find(nom, true).Single());
        }

        public void Attendre(Func<bool> condition, int ms = 30000)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(ms);
            while (!Sur(condition))
            {
                Assert.True(DateTime.Now < fin, "attente trop longue");
                Thread.Sleep(50);
            }
        }
    }

    [CollectionDefinition("Fenetre")]
    public class FenetreCollection : ICollectionFixture<Fenetre>
    {
    }
}
