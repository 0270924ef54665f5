/*
 * Downloads TV replays as segment lists in a MetroFramework window, either from a per-channel
 * programme listing or from a chosen date range, and tracks running downloads on a status tab.
 * Both paths map a channel name to a number and request an M3U8 playlist using a Unix start time
 * and a duration in tens of seconds. They keep the http lines of the playlist and pass them, with
 * a .ts path under Vidéos, to a telechargement whose workerObject.DoWork runs on a new thread.
 * Running downloads are shared state between list_Download, keyed by programme id, and rows of
 * list_telechargement whose Name is that id. Worker threads report through changeProgress, which
 * moves onto the UI thread and refreshes or removes the row and the entry. The stop menu removes
 * them early.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Net;

namespace DownloadReplay
{
    public partial class Main : MetroFramework.Forms.MetroForm
    {

        /// <summary>
        /// Sort state for ListFlux; ListFlux_ColumnClick changes its SortColumn and Order before
        /// calling Sort.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorterProg;
        /// <summary>
        /// Sort state for list_telechargement, toggled the same way by
        /// list_telechargement_ColumnClick.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorterStatut;

        /// <summary>
        /// Running downloads keyed by programme id. The same id as a string is the Name of the
        /// matching row in list_telechargement, and rafraichir_list, changeProgress and the stop
        /// menu keep both in step.
        /// </summary>
        public Dictionary<int, telechargement> list_Download;

        public Main()
        {
            InitializeComponent();
            list_Download = new Dictionary<int, telechargement>();

            //Initialisation date.
            choix_date_debut.Value = DateTime.Now;
            // The lower bound is now in seconds since the Unix epoch minus 604800 (7 × 86400),
            // added back to a UTC epoch and converted to local time. So no start more than seven
            // days before the form opened can be picked.
            choix_date_debut.MinDate = (new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc)).AddSeconds(System.DateTime.Now.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds - (604800)).ToLocalTime(); //604800seconde = 1 semaine, date inférieur impossible
            // The upper bound is read once here, so it stays at the moment the form was built and
            // does not move forward while the form is open.
            choix_date_debut.MaxDate = DateTime.Now;

            choix_date_fin.Value =DateTime.Now;
            // Same seven-day window for the end picker.
            choix_date_fin.MinDate = (new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc)).AddSeconds(System.DateTime.Now.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds - (604800)).ToLocalTime(); //604800seconde = 1 semaine, date inférieur impossible
            choix_date_fin.MaxDate = DateTime.Now;

            CheckForIllegalCrossThreadCalls = false;

            // Create an instance of a ListView column sorter and assign it 
            // to the ListView controls.
            lvwColumnSorterProg = new ListViewColumnSorter();
            lvwColumnSorterStatut = new ListViewColumnSorter();
            // ListView.Sort uses these sorters, so the click handlers only need to change their
            // settings.
            this.ListFlux.ListViewItemSorter = lvwColumnSorterProg;
            lvwColumnSorterStatut.Order = SortOrder.Ascending;
            this.list_telechargement.ListViewItemSorter = lvwColumnSorterStatut;

            // Appends the product version to the label text set in the designer.
            version_label.Text += Application.ProductVersion;

        }

        /// <summary>
        /// Compares a version string fetched over HTTP with Application.ProductVersion. Any
        /// difference, not only a newer version, offers the update. Answering Yes starts maj.bin
        /// from the working directory without the shell, and the form keeps running. A network or
        /// launch failure only shows an error box.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            try
            {
                WebClient wc = new WebClient();
                string maj_version = wc.DownloadString("http://replay-updates.example:808/downloadReplay/version");
                if (maj_version.Equals(Application.ProductVersion) == false)
                {
                    DialogResult result = MessageBox.Show("Une mise à jour est disponible : Version actuelle " + Application.ProductVersion + " - Version disponible " + maj_version + "\nMettre à jour ?", "Mise à jour", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // Process to be run: 
                        ProcessStartInfo proc = new ProcessStartInfo();
                        proc.FileName = "maj.bin";
                        proc.UseShellExecute = false;
                        Process.Start(proc);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur MAJ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ends the whole process when the form closes, which also ends any download threads still
        /// running.
        /// </summary>
        private void Main_Closed(object sender, EventArgs e)
        {
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Progress sink for download threads. val is the current count out of max, and id is the
        /// programme id, or -1 to update only the spinner and state label.
        /// </summary>
        public void changeProgress(int val, int id, int max = 100)
        {
            if (InvokeRequired) //Appel du thread de téléchargement : la fenêtre se met à jour sur son propre thread
            {
                Invoke(new Action(() => changeProgress(val, id, max)));
                return;
            }

            // Zero resets the spinner and the label to the waiting state.
            if (val == 0) //Cas d'initialisation
            {
                metroProgressSpinner1.EnsureVisible = true;
                metroProgressSpinner1.Value = 0;
                label_choix_etat.Text = "En attente ...";
            }
            else
            { //Cas d'une téléchargement en cours
                metroProgressSpinner1.EnsureVisible = false;
                metroProgressSpinner1.Spinning = true;
                metroProgressSpinner1.Value = val;
                metroProgressSpinner1.Maximum = max;
                // Multiplying before dividing keeps integer precision: val 45 and max 200 give
                // 4500 / 200 = 22%.
                label_choix_etat.Text = "En cours de téléchargement " + val * 100 / max + "%";
            }

            if (id > -1)//-1 = initialisation
            {
                // On completion, the entry and its status row are removed; rafraichir_list with
                // false deletes the row by its id key.
                if (val == max)
                { //Cas de fin, val = max
                    telechargement t = list_Download[id];
                    list_Download.Remove(id);
                    rafraichir_list(t, false);
                }
                else //Cas d'une mise à jour
                {
                    // The stop menu may already have removed this entry, so updates for that id
                    // are skipped here.
                    if (list_Download.ContainsKey(id)) //Vérification que il n'a pas déjà été supprimé
                    {
                        list_Download[id].max = max;
                        list_Download[id].val = val;
                        rafraichir_list(list_Download[id]);
                    }
                }
            }

        }

        /// <summary>
        /// With ajoute true, finds the status row whose Name is the id, stores tel in its Tag and
        /// rewrites the percent and speed cells. With false, it removes that row. Sub-item 1 is
        /// Avancement and 3 is Vitesse, matching the designer's column order.
        /// </summary>
        private void rafraichir_list(telechargement tel, bool ajoute = true)
        {
            if (ajoute)
            {
                ListViewItem ListItem = list_telechargement.Items[list_telechargement.Items.IndexOfKey(tel._prog.id.ToString())];
                ListItem.Tag = tel;
                ListItem.SubItems[1].Text = ((tel.val * 100) / tel.max).ToString() + "%";
                // recuperer_debit also stores tel's current size and time, so each call measures
                // speed since the previous call.
                ListItem.SubItems[3].Text = recuperer_debit(tel).ToString()+"kB/s";

                list_Download[tel._prog.id] = tel;
            }
            else
                list_telechargement.Items.RemoveByKey(tel._prog.id.ToString());
        }


        /// <summary>
        /// Date-range download: checks the file name, converts both pickers to Unix seconds, maps
        /// the channel, fetches the playlist and starts a worker thread.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            //On vérifie que le dossier Vidéo existe
            verifierDossier();


            // The path is relative, so the file lands in Vidéos under the current working
            // directory, which verifierDossier has just created if it was missing.
            string path = "Vidéos/" + choix_name.Text + ".ts";
            var valideFileName = choix_name.Text != null && choix_name.Text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
            var fileExists = File.Exists(path);

            // Requires a non-empty name, no invalid file-name characters and no existing .ts of
            // that name; otherwise the error box at the end is shown.
            if (!string.IsNullOrEmpty(choix_name.Text) &&
                valideFileName && fileExists == false)
            {
                //Transformation DateTime en UNIX Time pour l'API KTV
                var cultureInfo = CultureInfo.InvariantCulture;
                string debut_date = choix_date_debut.Text;
                // Picker text is parsed back with the same dd/MM/yyyy HH:mm format the designer
                // sets, so seconds are always zero. The local time is converted to UTC and counted
                // from the Unix epoch.
                int debut_time = (int)((DateTime.ParseExact(debut_date, "dd/MM/yyyy HH:mm", cultureInfo).ToUniversalTime()).Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0,System.DateTimeKind.Utc))).TotalSeconds;


                string fin_date = choix_date_fin.Text;
                DateTime date_fin = DateTime.ParseExact(fin_date, "dd/MM/yyyy HH:mm", cultureInfo).ToUniversalTime();
                TimeSpan date_duree = date_fin.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc));
                int fin_time = (int)(date_duree).TotalSeconds;

                // For example, 20:00 to 21:30 gives 5400. Zero or a negative value stops with the
                // duration error.
                int duration = fin_time - debut_time;
                string nom_chaine = choix_chaines.Text;

                if (duration > 0)
                { //La durée est correcte
                    // Returns 0 for a name not in the switch, including free text typed into the
                    // combo box.
                    int num_chaine = obtenirNumeroChaine(nom_chaine);
                    if (num_chaine > 0)
                    { //La chaine existe
                        try
                        {
                            // The duration parameter is in tens of seconds, rounded up: 5400 gives
                            // 540, and 125 gives Math.Ceiling(12.5) = 13.
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://ktv.zone/m3u.m3u8?channel=" + num_chaine + "&timestamp=" + debut_time + "&duration=" + Math.Ceiling(duration / 10.0));
                            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                            StreamReader readStream = new StreamReader(response.GetResponseStream());
                            string m3u8 = null;
                            List<string> url = new List<string>();
                            // Only lines starting with http are kept as URLs; the # tag lines of
                            // the M3U8 playlist and blank lines are dropped.
                            while ((m3u8 = readStream.ReadLine()) != null)
                            { //Nettoyage de la liste des URL
                                if (m3u8.StartsWith("http"))
                                {
                                    url.Add(m3u8);
                                }
                            }
                            readStream.Close();

                            //Cas d'un programme non recensé
                            programme prog = new programme();
                            // A date range has no listing id, so a random id from 50000 to 499999
                            // serves as the dictionary and row key.
                            prog.id = new Random().Next(50000, 500000);
                            prog.titre = choix_name.Text;
                            prog.chaine = choix_chaines.Text;
                            prog.description = "Impossible : téléchargement par date";
                            prog.categorie = "";
                            prog.debut_date = choix_date_debut.Text;
                            prog.fin_date = choix_date_fin.Text;
                            prog.lenght = duration;


                            telechargement _telechargement =new telechargement();
                            // The thread is created on workerObject.DoWork but started only after
                            // the entry and row exist, so the first progress report finds both.
                            Thread t = new Thread(_telechargement.workerObject.DoWork);

                            // DefFichiers receives the URLs, the target path, this form and the
                            // id, which is the same key used in list_Download.
                            _telechargement.workerObject.DefFichiers(url, path, this, prog.id); //On défini le fichier et les URL
                            _telechargement.chemin = path;
                            _telechargement._prog = prog;
                            ajouter_telechargement(_telechargement);

                            t.Start();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Erreur Récupération M3U", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Chaine non reconnue !", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("La durée est inférieur ou égale à 0 !", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("Le nom du fichier est invalide ou il existe déjà !", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		
        }

        /// <summary>
        /// Maps the combo box names to the numeric channel parameter of the playlist request. Any
        /// other name returns 0, which metroButton1_Click treats as an unknown channel.
        /// </summary>
        private int obtenirNumeroChaine(string nom)
        {
            switch (nom)
            {
                case "TF1HD": return 3;
                case "France2HD": return 4;
                case "France3": return 5;
                case "France5": return 7;
                case "ArteHD": return 9;
                case "W9": return 11;
                case "TMC": return 12;
                case "NRJ12": return 14;
                case "RTS1HD": return 1;
                case "RTS2HD": return 2;
                case "M6": return 76;
                case "RMC": return 26;
                case "D8": return 10;
                default: return 0;
            }
        }

        /// <summary>
        /// Loads the programme listing for the chosen channel as one text body. Records are
        /// separated by %#% and fields by |: 0 id, 1 title, 3 description, 4 start, 5 end, 6
        /// length, 7 category. Field 2 is not read.
        /// </summary>
        private void nom_chaine_prog_SelectedIndexChanged(object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroComboBox choix = (MetroFramework.Controls.MetroComboBox)sender;

            if (choix.Text != "")
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://httptoudp.kwaoo.me/tv/replay/" + choix.Text);
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader readStream = new StreamReader(response.GetResponseStream());
                    string all_programme = readStream.ReadToEnd();
                    readStream.Close();
                    // The list is cleared before parsing. A record that fails to parse or has
                    // fewer than eight fields shows the error box, and rows added before it
                    // remain.
                    ListFlux.Items.Clear();
                    // This exact text means an empty listing and leaves the list empty.
                    if (all_programme != "Aucun programme trouvé !" )
                    {
                        string[] all_prog = all_programme.Split(new string[] { "%#%" }, StringSplitOptions.None);
                        foreach (string prog in all_prog)
                        {
                            // Skips empty pieces, such as the one after a trailing %#%.
                            if (prog != "")
                            {
                                string[] prog_infos = prog.Split("|".ToCharArray()); //On sépare les infos programme

                                //Creéation programme
                                programme programme = new programme();
                                programme.id = Int32.Parse(prog_infos[0]);
                                programme.titre = prog_infos[1];
                                // The channel comes from the combo box, not from the record.
                                programme.chaine = nom_chaine_prog.Text;
                                programme.description = prog_infos[3];
                                programme.categorie = prog_infos[7];
                                programme.debut_date = prog_infos[4];
                                programme.fin_date = prog_infos[5];
                                programme.lenght = Int32.Parse(prog_infos[6]);

                                //Ajout à la liste
                                ListViewItem ListItem = new ListViewItem();
                                // Rows here are keyed by title, unlike status rows keyed by id.
                                // The programme object in Tag is what the download menu reads.
                                ListItem.Name = prog_infos[1];
                                ListItem.Text = prog_infos[1];
                                ListItem.Tag = programme;
                                ListItem.SubItems.Add(prog_infos[3]); //Description
                                ListItem.SubItems.Add(prog_infos[7]); //Categorie
                                ListItem.SubItems.Add(prog_infos[4]); //Débutdate
                                ListItem.SubItems.Add(prog_infos[5]); //Findate

                                ListFlux.Items.Add(ListItem);
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Registers a download in list_Download and adds its status row, whose Name is the id
        /// string that rafraichir_list looks up. Cells follow the designer's order: name, progress,
        /// channel, speed, description.
        /// </summary>
        private void ajouter_telechargement(telechargement _telechargement)
        {
            ListViewItem ListItem = new ListViewItem();
            ListItem.Name = _telechargement._prog.id.ToString();
            ListItem.Text = _telechargement._prog.titre;
            ListItem.Tag = _telechargement;
            ListItem.SubItems.Add(((_telechargement.val * 100) / _telechargement.max).ToString() + "%");
            ListItem.SubItems.Add(_telechargement._prog.chaine);
            ListItem.SubItems.Add(recuperer_debit(_telechargement).ToString() + "kB/s");
            ListItem.SubItems.Add(_telechargement._prog.description);

            list_Download[_telechargement._prog.id] = _telechargement;

            list_telechargement.Items.Add(ListItem);
        }

        /// <summary>
        /// Speed in kB/s since the previous call: bytes gained on disk divided by seconds elapsed,
        /// then by 1024, rounded to two decimals. For example, 2097152 more bytes after 2 s gives
        /// 1024. It stores the new size and time on _tel, and returns 0 while the file does not
        /// exist yet.
        /// </summary>
        private double recuperer_debit(telechargement _tel)
        {
            if (File.Exists(_tel.chemin))
            {
                FileInfo info = new FileInfo(_tel.chemin);
                long size = info.Length;
                DateTime date_maintenant = DateTime.Now;
                double diff_time = date_maintenant.Subtract(_tel.date_derniere_actualisation).TotalSeconds;

                double debit = ((size - _tel.size) / diff_time) / 1024;
                Console.WriteLine(diff_time);
                _tel.date_derniere_actualisation = date_maintenant;
                _tel.size = size;

                return Math.Round(debit, 2);

            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Clicking the same column again flips between ascending and descending; clicking another
        /// column sorts it ascending. Sort then applies the setting.
        /// </summary>
        private void ListFlux_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorterProg.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorterProg.Order == SortOrder.Ascending)
                {
                    lvwColumnSorterProg.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorterProg.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorterProg.SortColumn = e.Column;
                lvwColumnSorterProg.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.ListFlux.Sort();
        }

        /// <summary>
        /// Same toggle as ListFlux_ColumnClick, applied to the status list.
        /// </summary>
        private void list_telechargement_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorterStatut.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorterStatut.Order == SortOrder.Ascending)
                {
                    lvwColumnSorterStatut.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorterStatut.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorterStatut.SortColumn = e.Column;
                lvwColumnSorterStatut.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            list_telechargement.Sort();
        }

        /// <summary>
        /// Downloads the selected listing programme, widening its time window by the extra seconds
        /// before and after.
        /// </summary>
        private void telechargerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(ListFlux.SelectedItems.Count >0)
            {
                try
                {
                    programme prog = (programme)ListFlux.SelectedItems[0].Tag;

                    var cultureInfo = CultureInfo.InvariantCulture;

                    //Calcul timestamps explicite avec temps supllémentaires
                    DateTime debut_time = DateTime.ParseExact(prog.debut_date, "yyyy-MM-dd HH:mm:ss", cultureInfo);
                    debut_time = debut_time.ToUniversalTime();
                    // The start moves earlier by temps_avant seconds. An empty box makes int.Parse
                    // throw, which the catch reports.
                    int debut_m3u = (int)(debut_time.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalSeconds - int.Parse(temps_avant.Text);

                    DateTime fin_time = DateTime.ParseExact(prog.fin_date, "yyyy-MM-dd HH:mm:ss", cultureInfo);
                    fin_time = fin_time.ToUniversalTime();
                    // This is a duration, not an end time: the end minus the shifted start, plus
                    // temps_apres. A 20:00 to 21:00 programme with 300 and 300 gives 3600 + 600 =
                    // 4200, sent as 420.
                    int fin_m3u = ((int)(fin_time.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalSeconds) - debut_m3u + int.Parse(temps_apres.Text);

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://ktv.zone/m3u.m3u8?channel=" + obtenirNumeroChaine(prog.chaine) + "&timestamp=" + debut_m3u + "&duration=" + Math.Ceiling(fin_m3u / 10.0));
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader readStream = new StreamReader(response.GetResponseStream());

                    string m3u8 = null;
                    List<string> url = new List<string>();
                    while ((m3u8 = readStream.ReadLine()) != null)
                    { //Nettoyage de la liste des URL
                        if (m3u8.StartsWith("http"))
                        {
                            url.Add(m3u8);
                        }
                    }
                    readStream.Close();

                    verifierDossier();

                    //Construction du nom de fichier
                    String str_path = "Vidéos/" + remplacerCaracteresSpeciaux(prog.titre);
                    // If Title.ts exists, the start date is appended with its colons removed. If
                    // that name exists too, the download is refused.
                    if (File.Exists(str_path + ".ts")) //Cas ou le fichier avec le même nom existe déjà
                    {
                        str_path += remplacerCaracteresSpeciaux(" " + prog.debut_date);
                        if (File.Exists(str_path + ".ts")) //Cas ou le fichier déjà télécharger est rechargée
                        {
                            MessageBox.Show("Vous avez déjà télécharger ce programme, merci de le supprimer !", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    telechargement _telechargement = new telechargement();
                    // As in the date path, the thread starts only after ajouter_telechargement has
                    // registered the entry and the row.
                    Thread t = new Thread(_telechargement.workerObject.DoWork);

                    _telechargement.workerObject.DefFichiers(url, str_path + ".ts", this, prog.id); //On défini le fichier et les URL
                    _telechargement.chemin = str_path + ".ts";
                    _telechargement._prog = prog;
                    ajouter_telechargement(_telechargement);
                    t.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Creates Vidéos in the working directory when it is absent; both download paths call this
        /// before using their path.
        /// </summary>
        private void verifierDossier()
        {
            //Creation du dossier Vidéo
            if (!Directory.Exists("Vidéos"))
            {
                Directory.CreateDirectory("Vidéos");
            }
        }

        /// <summary>
        /// Removes the characters / \ : * " ? &lt; &gt; | rather than replacing them, so "A/B: C?"
        /// becomes "AB C".
        /// </summary>
        public string remplacerCaracteresSpeciaux(string valeur) {
            return valeur.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("*", "").Replace("\"", "").Replace("?", "").Replace("<", "").Replace(">", "").Replace("|", "");
        }

        /// <summary>
        /// Lets only digits and control keys such as backspace through, so the margin boxes parse
        /// as integers when they are not empty.
        /// </summary>
        private void temps_avant_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void temps_apres_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Stops the selected download: quitter is called on the worker, and after a 100 ms pause
        /// the entry and row are removed. changeProgress's ContainsKey check then skips updates for
        /// that id.
        /// </summary>
        private void supprimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (list_telechargement.SelectedItems.Count > 0)
            {
                telechargement tel = (telechargement)list_telechargement.SelectedItems[0].Tag;

                //On arrête le workerObject
                tel.workerObject.quitter();
                Thread.Sleep(100);
                list_Download.Remove(tel._prog.id);
                rafraichir_list(tel, false);
            }
        }
    }
}
