/*
 * Downloads every URL in a list one after another and appends each response body to a single
 * output file, reporting progress to the Main form after each URL. DefFichiers must be called
 * first to supply the URLs, file name, form and id, and then DoWork runs the loop. Another thread
 * can call quitter to set the shared volatile flag. The loop checks that flag before each URL, so
 * the current download still finishes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace DownloadReplay
{
    public class Worker
    {
        private List<string> fichiers;
        /// <summary>
        /// Volatile, so a stop set from another thread is seen by the loop.
        /// </summary>
        private volatile bool _shouldStop = false;
        private string nom;
        private int id;
        private Main main;


        public void DoWork()
        {
            // Opening the StreamWriter on the path creates or overwrites the file. The
            // BinaryWriter writes through its underlying stream.
            BinaryWriter writer = new BinaryWriter(new StreamWriter(nom).BaseStream);
            int count = fichiers.Count;
            int compt = 0;
            try
            {
                foreach (string f in fichiers)
                {
                    if (_shouldStop)
                        break;
                    HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(f);
                    using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        // ContentLength is -1 when the server sends no length, which picks the
                        // streaming branch below.
                        int length = (int)httpWebResponse.ContentLength;
                        BinaryReader reader = new BinaryReader(httpWebResponse.GetResponseStream());
                        if (length >= 0)
                        {
                            byte[] data = reader.ReadBytes(length);
                            writer.Write(data);
                        }
                        else
                        {
                            // Flushing first keeps bytes already written ahead of those copied
                            // straight into the base stream.
                            writer.Flush();
                            reader.BaseStream.CopyTo(writer.BaseStream);
                        }
                        reader.Close();
                    }

                    // Reports the completed count. For example, the third of ten URLs reports (3,
                    // id, 10).
                    main.changeProgress(++compt, id, count);
                }
            }
            catch (Exception ex)
            {
                main.Invoke(new Action(() => MessageBox.Show(main, ex.Message, "Erreur Téléchargement", MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }
            // Sent after the loop, so it also fires when stopped early or on an error.
            main.changeProgress(0, -1, 100);
            writer.Close();
        }


        public void DefFichiers(List<string> _fichiers, string _nom, Main _main, int _id)
        {
            fichiers = _fichiers;
            nom = _nom;
            id = _id;
            main = _main;

        }

        public void quitter()
        {
            _shouldStop = true;
        }

    }
}
