namespace DownloadReplay
{
    partial class Main
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.metroTabControl = new MetroFramework.Controls.MetroTabControl();
            this.tab_prog = new MetroFramework.Controls.MetroTabPage();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.ListFlux = new System.Windows.Forms.ListView();
            this.nom = new System.Windows.Forms.ColumnHeader();
            this.description = new System.Windows.Forms.ColumnHeader();
            this.categorie = new System.Windows.Forms.ColumnHeader();
            this.debut = new System.Windows.Forms.ColumnHeader();
            this.fin = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.telechargerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.temps_apres = new MetroFramework.Controls.MetroTextBox();
            this.temps_avant = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.nom_chaine_prog = new MetroFramework.Controls.MetroComboBox();
            this.tab_date = new MetroFramework.Controls.MetroTabPage();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.label_date_fin = new MetroFramework.Controls.MetroLabel();
            this.choix_date_fin = new System.Windows.Forms.DateTimePicker();
            this.label_date_debut = new MetroFramework.Controls.MetroLabel();
            this.choix_date_debut = new System.Windows.Forms.DateTimePicker();
            this.name_label = new MetroFramework.Controls.MetroLabel();
            this.choix_name = new MetroFramework.Controls.MetroTextBox();
            this.chaine_label = new MetroFramework.Controls.MetroLabel();
            this.choix_chaines = new MetroFramework.Controls.MetroComboBox();
            this.status_page = new MetroFramework.Controls.MetroTabPage();
            this.list_telechargement = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.supprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metroProgressSpinner1 = new MetroFramework.Controls.MetroProgressSpinner();
            this.label_choix_etat = new MetroFramework.Controls.MetroLabel();
            this.label_etat = new MetroFramework.Controls.MetroLabel();
            this.copyright = new MetroFramework.Controls.MetroLabel();
            this.version_label = new MetroFramework.Controls.MetroLabel();
            this.metroTabControl.SuspendLayout();
            this.tab_prog.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_date.SuspendLayout();
            this.status_page.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroTabControl
            // 
            this.metroTabControl.Controls.Add(this.tab_prog);
            this.metroTabControl.Controls.Add(this.status_page);
            this.metroTabControl.Controls.Add(this.tab_date);
            this.metroTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabControl.Location = new System.Drawing.Point(20, 60);
            this.metroTabControl.Name = "metroTabControl";
            this.metroTabControl.SelectedIndex = 0;
            this.metroTabControl.Size = new System.Drawing.Size(790, 454);
            this.metroTabControl.TabIndex = 0;
            // 
            // tab_prog
            // 
            this.tab_prog.Controls.Add(this.metroLabel6);
            this.tab_prog.Controls.Add(this.ListFlux);
            this.tab_prog.Controls.Add(this.metroLabel5);
            this.tab_prog.Controls.Add(this.metroLabel4);
            this.tab_prog.Controls.Add(this.temps_apres);
            this.tab_prog.Controls.Add(this.temps_avant);
            this.tab_prog.Controls.Add(this.metroLabel3);
            this.tab_prog.Controls.Add(this.metroLabel2);
            this.tab_prog.Controls.Add(this.metroLabel1);
            this.tab_prog.Controls.Add(this.nom_chaine_prog);
            this.tab_prog.HorizontalScrollbarBarColor = true;
            this.tab_prog.Location = new System.Drawing.Point(4, 35);
            this.tab_prog.Name = "tab_prog";
            this.tab_prog.Size = new System.Drawing.Size(782, 415);
            this.tab_prog.TabIndex = 1;
            this.tab_prog.Text = "Par programme";
            this.tab_prog.VerticalScrollbarBarColor = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.metroLabel6.Location = new System.Drawing.Point(3, 116);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(559, 25);
            this.metroLabel6.TabIndex = 40;
            this.metroLabel6.Text = "Pour télécharger : clique droit sur le programme désiré => \"Télécharger\"";
            // 
            // ListFlux
            // 
            this.ListFlux.AllowColumnReorder = true;
            this.ListFlux.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ListFlux.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nom,
            this.description,
            this.categorie,
            this.debut,
            this.fin});
            this.ListFlux.ContextMenuStrip = this.contextMenuStrip1;
            this.ListFlux.FullRowSelect = true;
            this.ListFlux.GridLines = true;
            this.ListFlux.Location = new System.Drawing.Point(3, 150);
            this.ListFlux.MultiSelect = false;
            this.ListFlux.Name = "ListFlux";
            this.ListFlux.Size = new System.Drawing.Size(776, 262);
            this.ListFlux.TabIndex = 39;
            this.ListFlux.UseCompatibleStateImageBehavior = false;
            this.ListFlux.View = System.Windows.Forms.View.Details;
            this.ListFlux.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListFlux_ColumnClick);
            // 
            // nom
            // 
            this.nom.Text = "Nom";
            this.nom.Width = 161;
            // 
            // description
            // 
            this.description.Text = "Description";
            this.description.Width = 258;
            // 
            // categorie
            // 
            this.categorie.Text = "Catégorie";
            this.categorie.Width = 88;
            // 
            // debut
            // 
            this.debut.Text = "Début";
            this.debut.Width = 125;
            // 
            // fin
            // 
            this.fin.Text = "Fin";
            this.fin.Width = 125;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.telechargerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(136, 26);
            // 
            // telechargerToolStripMenuItem
            // 
            this.telechargerToolStripMenuItem.Name = "telechargerToolStripMenuItem";
            this.telechargerToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.telechargerToolStripMenuItem.Text = "Télécharger";
            this.telechargerToolStripMenuItem.Click += new System.EventHandler(this.telechargerToolStripMenuItem_Click);
            // 
            // metroLabel5
            // 
            this.metroLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(714, 52);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(70, 19);
            this.metroLabel5.TabIndex = 38;
            this.metroLabel5.Text = "seconde(s)";
            // 
            // metroLabel4
            // 
            this.metroLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(714, 85);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(70, 19);
            this.metroLabel4.TabIndex = 37;
            this.metroLabel4.Text = "seconde(s)";
            // 
            // temps_apres
            // 
            this.temps_apres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.temps_apres.Location = new System.Drawing.Point(184, 84);
            this.temps_apres.Name = "temps_apres";
            this.temps_apres.Size = new System.Drawing.Size(526, 23);
            this.temps_apres.TabIndex = 36;
            this.temps_apres.Text = "300";
            this.temps_apres.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.temps_apres_KeyPress);
            // 
            // temps_avant
            // 
            this.temps_avant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.temps_avant.Location = new System.Drawing.Point(185, 51);
            this.temps_avant.Name = "temps_avant";
            this.temps_avant.Size = new System.Drawing.Size(526, 23);
            this.temps_avant.TabIndex = 35;
            this.temps_avant.Text = "300";
            this.temps_avant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.temps_avant_KeyPress);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(3, 88);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(175, 19);
            this.metroLabel3.TabIndex = 34;
            this.metroLabel3.Text = "Temps suplémentaire après :";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(3, 55);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(174, 19);
            this.metroLabel2.TabIndex = 32;
            this.metroLabel2.Text = "Temps suplémentaire avant :";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(3, 23);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(175, 19);
            this.metroLabel1.TabIndex = 30;
            this.metroLabel1.Text = "Merci de choisir une chaîne :";
            // 
            // nom_chaine_prog
            // 
            this.nom_chaine_prog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nom_chaine_prog.FormattingEnabled = true;
            this.nom_chaine_prog.ItemHeight = 23;
            this.nom_chaine_prog.Items.AddRange(new object[] {
            "TF1HD",
            "France2HD",
            "France3",
            "France5",
            "ArteHD",
            "W9",
            "TMC",
            "NRJ12",
            "RTS1HD",
            "RTS2HD",
            "M6",
            "RMC",
            "D8"});
            this.nom_chaine_prog.Location = new System.Drawing.Point(184, 13);
            this.nom_chaine_prog.Name = "nom_chaine_prog";
            this.nom_chaine_prog.Size = new System.Drawing.Size(595, 29);
            this.nom_chaine_prog.TabIndex = 29;
            this.nom_chaine_prog.SelectedIndexChanged += new System.EventHandler(this.nom_chaine_prog_SelectedIndexChanged);
            // 
            // tab_date
            // 
            this.tab_date.Controls.Add(this.metroButton1);
            this.tab_date.Controls.Add(this.label_date_fin);
            this.tab_date.Controls.Add(this.choix_date_fin);
            this.tab_date.Controls.Add(this.label_date_debut);
            this.tab_date.Controls.Add(this.choix_date_debut);
            this.tab_date.Controls.Add(this.name_label);
            this.tab_date.Controls.Add(this.choix_name);
            this.tab_date.Controls.Add(this.chaine_label);
            this.tab_date.Controls.Add(this.choix_chaines);
            this.tab_date.HorizontalScrollbarBarColor = true;
            this.tab_date.Location = new System.Drawing.Point(4, 35);
            this.tab_date.Name = "tab_date";
            this.tab_date.Size = new System.Drawing.Size(782, 415);
            this.tab_date.TabIndex = 0;
            this.tab_date.Text = "Par Date";
            this.tab_date.VerticalScrollbarBarColor = true;
            this.tab_date.Visible = false;
            // 
            // metroButton1
            // 
            this.metroButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButton1.Location = new System.Drawing.Point(3, 225);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(776, 49);
            this.metroButton1.TabIndex = 23;
            this.metroButton1.Text = "Télécharger";
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // label_date_fin
            // 
            this.label_date_fin.AutoSize = true;
            this.label_date_fin.Location = new System.Drawing.Point(3, 186);
            this.label_date_fin.Name = "label_date_fin";
            this.label_date_fin.Size = new System.Drawing.Size(132, 19);
            this.label_date_fin.TabIndex = 22;
            this.label_date_fin.Text = "Date et heure de fin :";
            // 
            // choix_date_fin
            // 
            this.choix_date_fin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.choix_date_fin.CustomFormat = "dd/MM/yyyy HH:mm";
            this.choix_date_fin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.choix_date_fin.Location = new System.Drawing.Point(285, 185);
            this.choix_date_fin.Name = "choix_date_fin";
            this.choix_date_fin.Size = new System.Drawing.Size(494, 20);
            this.choix_date_fin.TabIndex = 21;
            // 
            // label_date_debut
            // 
            this.label_date_debut.AutoSize = true;
            this.label_date_debut.Location = new System.Drawing.Point(3, 139);
            this.label_date_debut.Name = "label_date_debut";
            this.label_date_debut.Size = new System.Drawing.Size(152, 19);
            this.label_date_debut.TabIndex = 20;
            this.label_date_debut.Text = "Date et heure de début :";
            // 
            // choix_date_debut
            // 
            this.choix_date_debut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.choix_date_debut.CustomFormat = "dd/MM/yyyy HH:mm";
            this.choix_date_debut.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.choix_date_debut.Location = new System.Drawing.Point(285, 138);
            this.choix_date_debut.Name = "choix_date_debut";
            this.choix_date_debut.Size = new System.Drawing.Size(494, 20);
            this.choix_date_debut.TabIndex = 18;
            // 
            // name_label
            // 
            this.name_label.AutoSize = true;
            this.name_label.Location = new System.Drawing.Point(3, 95);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(276, 19);
            this.name_label.TabIndex = 17;
            this.name_label.Text = "Nom du fichier à enregistrer (sans extension) :";
            // 
            // choix_name
            // 
            this.choix_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.choix_name.Location = new System.Drawing.Point(285, 91);
            this.choix_name.Name = "choix_name";
            this.choix_name.Size = new System.Drawing.Size(494, 23);
            this.choix_name.TabIndex = 16;
            // 
            // chaine_label
            // 
            this.chaine_label.AutoSize = true;
            this.chaine_label.Location = new System.Drawing.Point(3, 51);
            this.chaine_label.Name = "chaine_label";
            this.chaine_label.Size = new System.Drawing.Size(175, 19);
            this.chaine_label.TabIndex = 15;
            this.chaine_label.Text = "Merci de choisir une chaîne :";
            // 
            // choix_chaines
            // 
            this.choix_chaines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.choix_chaines.FormattingEnabled = true;
            this.choix_chaines.ItemHeight = 23;
            this.choix_chaines.Items.AddRange(new object[] {
            "TF1HD",
            "France2HD",
            "France3",
            "France5",
            "ArteHD",
            "W9",
            "TMC",
            "NRJ12",
            "RTS1HD",
            "RTS2HD",
            "M6",
            "RMC",
            "D8"});
            this.choix_chaines.Location = new System.Drawing.Point(285, 41);
            this.choix_chaines.Name = "choix_chaines";
            this.choix_chaines.Size = new System.Drawing.Size(494, 29);
            this.choix_chaines.TabIndex = 14;
            // 
            // status_page
            // 
            this.status_page.Controls.Add(this.list_telechargement);
            this.status_page.HorizontalScrollbarBarColor = true;
            this.status_page.Location = new System.Drawing.Point(4, 35);
            this.status_page.Name = "status_page";
            this.status_page.Size = new System.Drawing.Size(782, 415);
            this.status_page.TabIndex = 2;
            this.status_page.Text = "Statut";
            this.status_page.VerticalScrollbarBarColor = true;
            // 
            // list_telechargement
            // 
            this.list_telechargement.AllowColumnReorder = true;
            this.list_telechargement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.list_telechargement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.list_telechargement.ContextMenuStrip = this.contextMenuStrip2;
            this.list_telechargement.FullRowSelect = true;
            this.list_telechargement.GridLines = true;
            this.list_telechargement.Location = new System.Drawing.Point(3, 3);
            this.list_telechargement.MultiSelect = false;
            this.list_telechargement.Name = "list_telechargement";
            this.list_telechargement.Size = new System.Drawing.Size(776, 409);
            this.list_telechargement.TabIndex = 40;
            this.list_telechargement.UseCompatibleStateImageBehavior = false;
            this.list_telechargement.View = System.Windows.Forms.View.Details;
            this.list_telechargement.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.list_telechargement_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nom";
            this.columnHeader1.Width = 161;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Avancement";
            this.columnHeader2.Width = 89;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Chaine";
            this.columnHeader3.Width = 88;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Vitesse";
            this.columnHeader4.Width = 125;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Description";
            this.columnHeader5.Width = 278;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supprimerToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(111, 26);
            // 
            // supprimerToolStripMenuItem
            // 
            this.supprimerToolStripMenuItem.Name = "supprimerToolStripMenuItem";
            this.supprimerToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.supprimerToolStripMenuItem.Text = "Arrêter";
            this.supprimerToolStripMenuItem.Click += new System.EventHandler(this.supprimerToolStripMenuItem_Click);
            // 
            // metroProgressSpinner1
            // 
            this.metroProgressSpinner1.Location = new System.Drawing.Point(326, 7);
            this.metroProgressSpinner1.Maximum = 100;
            this.metroProgressSpinner1.Name = "metroProgressSpinner1";
            this.metroProgressSpinner1.Size = new System.Drawing.Size(50, 50);
            this.metroProgressSpinner1.TabIndex = 24;
            // 
            // label_choix_etat
            // 
            this.label_choix_etat.AutoSize = true;
            this.label_choix_etat.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.label_choix_etat.Location = new System.Drawing.Point(443, 32);
            this.label_choix_etat.Name = "label_choix_etat";
            this.label_choix_etat.Size = new System.Drawing.Size(105, 25);
            this.label_choix_etat.TabIndex = 26;
            this.label_choix_etat.Text = "En attente ...";
            // 
            // label_etat
            // 
            this.label_etat.AutoSize = true;
            this.label_etat.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.label_etat.Location = new System.Drawing.Point(388, 32);
            this.label_etat.Name = "label_etat";
            this.label_etat.Size = new System.Drawing.Size(49, 25);
            this.label_etat.TabIndex = 25;
            this.label_etat.Text = "Etat :";
            // 
            // copyright
            // 
            this.copyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.copyright.AutoSize = true;
            this.copyright.Location = new System.Drawing.Point(624, 513);
            this.copyright.Name = "copyright";
            this.copyright.Size = new System.Drawing.Size(186, 19);
            this.copyright.TabIndex = 27;
            this.copyright.Text = "Par A. Dupont. (Dudu / DuduDev)";
            // 
            // version_label
            // 
            this.version_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.version_label.AutoSize = true;
            this.version_label.Location = new System.Drawing.Point(0, 513);
            this.version_label.Name = "version_label";
            this.version_label.Size = new System.Drawing.Size(62, 19);
            this.version_label.TabIndex = 28;
            this.version_label.Text = "Version : ";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 534);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.metroTabControl);
            this.Controls.Add(this.label_choix_etat);
            this.Controls.Add(this.label_etat);
            this.Controls.Add(this.copyright);
            this.Controls.Add(this.metroProgressSpinner1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(830, 534);
            this.Name = "Main";
            this.Text = "Téléchargement des replays";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_Closed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.metroTabControl.ResumeLayout(false);
            this.tab_prog.ResumeLayout(false);
            this.tab_prog.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tab_date.ResumeLayout(false);
            this.tab_date.PerformLayout();
            this.status_page.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroTabControl metroTabControl;
        private MetroFramework.Controls.MetroTabPage tab_date;
        private MetroFramework.Controls.MetroLabel copyright;
        private MetroFramework.Controls.MetroLabel label_choix_etat;
        private MetroFramework.Controls.MetroLabel label_etat;
        private MetroFramework.Controls.MetroProgressSpinner metroProgressSpinner1;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroLabel label_date_fin;
        private System.Windows.Forms.DateTimePicker choix_date_fin;
        private MetroFramework.Controls.MetroLabel label_date_debut;
        private System.Windows.Forms.DateTimePicker choix_date_debut;
        private MetroFramework.Controls.MetroLabel name_label;
        private MetroFramework.Controls.MetroTextBox choix_name;
        private MetroFramework.Controls.MetroLabel chaine_label;
        private MetroFramework.Controls.MetroComboBox choix_chaines;
        private MetroFramework.Controls.MetroTabPage tab_prog;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroComboBox nom_chaine_prog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem telechargerToolStripMenuItem;
        private MetroFramework.Controls.MetroTextBox temps_apres;
        private MetroFramework.Controls.MetroTextBox temps_avant;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        public System.Windows.Forms.ListView ListFlux;
        private MetroFramework.Controls.MetroLabel version_label;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private System.Windows.Forms.ColumnHeader nom;
        private System.Windows.Forms.ColumnHeader description;
        private System.Windows.Forms.ColumnHeader categorie;
        private System.Windows.Forms.ColumnHeader debut;
        private System.Windows.Forms.ColumnHeader fin;
        private MetroFramework.Controls.MetroTabPage status_page;
        public System.Windows.Forms.ListView list_telechargement;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem supprimerToolStripMenuItem;
    }
}
