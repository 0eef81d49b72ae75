using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PDF_Printer3
{
    partial class FormMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.printDocument1 = new PrintDocument();
            this.toolTip1 = new ToolTip(this.components);
            this.imageList1 = new ImageList(this.components);
            this.timer1 = new Timer(this.components);
            this.timerLoadPreview = new Timer(this.components);
            this.bindingSource1 = new BindingSource(this.components);
            this.menuStrip1 = new MenuStrip();
            this.plikToolStripMenuItem = new ToolStripMenuItem();
            this.załadujPlikiToolStripMenuItem = new ToolStripMenuItem();
            this.załadujFolderToolStripMenuItem = new ToolStripMenuItem();
            this.załadujFolderIPodfolderyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.zapiszListęToolStripMenuItem = new ToolStripMenuItem();
            this.załadujListęToolStripMenuItem = new ToolStripMenuItem();
            this.załadujOstatnioZapisanąListęToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemList1 = new ToolStripMenuItem();
            this.toolStripMenuItemList2 = new ToolStripMenuItem();
            this.toolStripMenuItemList3 = new ToolStripMenuItem();
            this.toolStripMenuItemList4 = new ToolStripMenuItem();
            this.toolStripMenuItemList5 = new ToolStripMenuItem();
            this.toolStripMenuItemList6 = new ToolStripMenuItem();
            this.toolStripMenuItem22 = new ToolStripSeparator();
            this.przywróćListęToolStripMenuItem = new ToolStripMenuItem();
            this.zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem23 = new ToolStripSeparator();
            this.zamknijToolStripMenuItem = new ToolStripMenuItem();
            this.listaToolStripMenuItem = new ToolStripMenuItem();
            this.wyczyśćToolStripMenuItem = new ToolStripMenuItem();
            this.wyczyśćListęToolStripMenuItem = new ToolStripMenuItem();
            this.usuńBiezToolStripMenuItem = new ToolStripMenuItem();
            this.usuńZaznaczenieToolStripMenuItem = new ToolStripMenuItem();
            this.usuńDuplikatyToolStripMenuItem = new ToolStripMenuItem();
            this.cofnijUsunięcieToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.zaznaczWszystkoToolStripMenuItem = new ToolStripMenuItem();
            this.odznaczWszystkoToolStripMenuItem = new ToolStripMenuItem();
            this.zamieńZaznaczenieToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripSeparator();
            this.naPoczątekToolStripMenuItem = new ToolStripMenuItem();
            this.doGóryToolStripMenuItem = new ToolStripMenuItem();
            this.wDółToolStripMenuItem = new ToolStripMenuItem();
            this.naKoniecToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripSeparator();
            this.sortujterazToolStripMenuItem = new ToolStripMenuItem();
            this.sortujAutomatycznieToolStripMenuItem = new ToolStripMenuItem();
            this.typSortowaniaToolStripMenuItem = new ToolStripMenuItem();
            this.poSamejNazwiePlikuToolStripMenuItem = new ToolStripMenuItem();
            this.poNazwieIFolderzeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.InfoBieżącyElementToolStripMenuItem = new ToolStripMenuItem();
            this.podgądToolStripMenuItem = new ToolStripMenuItem();
            this.pokażWFolderzeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem20 = new ToolStripSeparator();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.sprawdzanieToolStripMenuItem = new ToolStripMenuItem();
            this.konfiguracjaToolStripMenuItem = new ToolStripMenuItem();
            this.konfiguracjaDrukarkiToolStripMenuItem = new ToolStripMenuItem();
            this.konfiguracjaProgramuToolStripMenuItem = new ToolStripMenuItem();
            this.stempelToolStripMenuItem = new ToolStripMenuItem();
            this.opcjePlikówToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem16 = new ToolStripSeparator();
            this.edytorStempliToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem24 = new ToolStripSeparator();
            this.wyświetlajDymkiPodowiedziToolStripMenuItem = new ToolStripMenuItem();
            this.wiekośćCzionekToolStripMenuItem = new ToolStripMenuItem();
            this.bardzoMałeToolStripMenuItem = new ToolStripMenuItem();
            this.małeToolStripMenuItem = new ToolStripMenuItem();
            this.średnieToolStripMenuItem = new ToolStripMenuItem();
            this.dużeToolStripMenuItem = new ToolStripMenuItem();
            this.bardzoDużeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem26 = new ToolStripSeparator();
            this.wersjaDlaDużychCzcionek125150ItpToolStripMenuItem = new ToolStripMenuItem();
            this.dRUKUJToolStripMenuItem = new ToolStripMenuItem();
            this.drukujStempleToolStripMenuItem = new ToolStripMenuItem();
            this.okienkoPodgląduToolStripMenuItem = new ToolStripMenuItem();
            this.pomocToolStripMenuItem = new ToolStripMenuItem();
            this.oProgramieToolStripMenuItem = new ToolStripMenuItem();
            this.licencjaToolStripMenuItem = new ToolStripMenuItem();
            this.umowaLicencyjnaToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.pomocOnlineOpisProgramuToolStripMenuItem = new ToolStripMenuItem();
            this.stronaProgramuToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem17 = new ToolStripSeparator();
            this.wyświetlFolderProgramuToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem25 = new ToolStripSeparator();
            this.edytujWPDFCutterToolStripMenuItem = new ToolStripMenuItem();
            this.gHToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.usuńToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.podglądToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.pokażWFolderzeToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem18 = new ToolStripSeparator();
            this.konwertujPonownieDoPDFToolStripMenuItem = new ToolStripMenuItem();
            this.konwertujPonownieBieżącyDoPDFToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem21 = new ToolStripSeparator();
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem15 = new ToolStripSeparator();
            this.toolStripMenuItem10 = new ToolStripMenuItem();
            this.toolStripMenuItem11 = new ToolStripMenuItem();
            this.toolStripMenuItem12 = new ToolStripMenuItem();
            this.toolStripMenuItem14 = new ToolStripMenuItem();
            this.toolStripMenuItem19 = new ToolStripSeparator();
            this.sortujAutomatycznieToolStripMenuItem2 = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.bieżącaStronaDoPNG = new ToolStripMenuItem();
            this.wszystkieStronyDoPNG = new ToolStripMenuItem();
            this.bieżącaStronaDoJPGToolStripMenuItem = new ToolStripMenuItem();
            this.wszystkieStronyDoJPG = new ToolStripMenuItem();
            this.toolStripMenuItem13 = new ToolStripSeparator();
            this.bieżącastronaDoPDF = new ToolStripMenuItem();
            this.wszstkieStronyDoPDF = new ToolStripMenuItem();
            this.bieżącaStronaDoPDFJPG = new ToolStripMenuItem();
            this.wszstkieStronyDoPDFJPG = new ToolStripMenuItem();
            this.contextMenuStrip3 = new ContextMenuStrip(this.components);
            this.konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem = new ToolStripMenuItem();
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1 = new ToolStripMenuItem();
            this.contextMenuStripStempelAll = new ContextMenuStrip(this.components);
            this.kopiujDoWszystkichDokumentówToolStripMenuItem = new ToolStripMenuItem();
            this.ustawDomyślneToolStripMenuItem = new ToolStripMenuItem();
            this.ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.label5 = new Label();
            this.labelKonwersja = new Label();
            this.label1 = new Label();
            this.labelDemo = new Label();
            this.bindingNavigator1 = new BindingNavigator(this.components);
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.buttonSave = new Button();
            this.checkBoxFlip = new CheckBox();
            this.label4 = new Label();
            this.panelStemple = new Panel();
            this.label3 = new Label();
            this.checkBoxStempelAddInactive = new CheckBox();
            this.checkBoxStempelFirst = new CheckBox();
            this.checkBoxStempelLast = new CheckBox();
            this.checkBoxHideActive = new CheckBox();
            this.labelPreviewLoading = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStripStempelAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.panelStemple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "Wybierz pliki do wydruku";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Wybierz folder z plikami do wydruku";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerLoadPreview
            // 
            this.timerLoadPreview.Interval = 50;
            this.timerLoadPreview.Tick += new System.EventHandler(this.timerLoadPreview_Tick);
            // 
            // bindingSource1
            // 
            this.bindingSource1.PositionChanged += new System.EventHandler(this.bindingSource1_PositionChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.listaToolStripMenuItem,
            this.konfiguracjaToolStripMenuItem,
            this.dRUKUJToolStripMenuItem,
            this.drukujStempleToolStripMenuItem,
            this.okienkoPodgląduToolStripMenuItem,
            this.pomocToolStripMenuItem,
            this.gHToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1050, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // plikToolStripMenuItem
            // 
            this.plikToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.załadujPlikiToolStripMenuItem,
            this.załadujFolderToolStripMenuItem,
            this.załadujFolderIPodfolderyToolStripMenuItem,
            this.toolStripMenuItem1,
            this.zapiszListęToolStripMenuItem,
            this.załadujListęToolStripMenuItem,
            this.załadujOstatnioZapisanąListęToolStripMenuItem,
            this.toolStripMenuItem22,
            this.przywróćListęToolStripMenuItem,
            this.zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem,
            this.toolStripMenuItem23,
            this.zamknijToolStripMenuItem});
            this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
            this.plikToolStripMenuItem.Text = "Plik";
            // 
            // załadujPlikiToolStripMenuItem
            // 
            this.załadujPlikiToolStripMenuItem.Name = "załadujPlikiToolStripMenuItem";
            this.załadujPlikiToolStripMenuItem.Text = "Załaduj pliki ...";
            this.załadujPlikiToolStripMenuItem.Click += new System.EventHandler(this.załadujPlikiToolStripMenuItem_Click);
            // 
            // załadujFolderToolStripMenuItem
            // 
            this.załadujFolderToolStripMenuItem.Name = "załadujFolderToolStripMenuItem";
            this.załadujFolderToolStripMenuItem.Text = "Załaduj folder ...";
            this.załadujFolderToolStripMenuItem.Click += new System.EventHandler(this.załadujFolderToolStripMenuItem_Click);
            // 
            // załadujFolderIPodfolderyToolStripMenuItem
            // 
            this.załadujFolderIPodfolderyToolStripMenuItem.Name = "załadujFolderIPodfolderyToolStripMenuItem";
            this.załadujFolderIPodfolderyToolStripMenuItem.Text = "Załaduj folder i podfoldery ...";
            this.załadujFolderIPodfolderyToolStripMenuItem.Click += new System.EventHandler(this.załadujFolderIPodfolderyToolStripMenuItem_Click);
            // 
            // zapiszListęToolStripMenuItem
            // 
            this.zapiszListęToolStripMenuItem.Name = "zapiszListęToolStripMenuItem";
            this.zapiszListęToolStripMenuItem.Text = "Zapisz listę ...";
            this.zapiszListęToolStripMenuItem.Click += new System.EventHandler(this.zapiszListęToolStripMenuItem_Click);
            // 
            // załadujListęToolStripMenuItem
            // 
            this.załadujListęToolStripMenuItem.Name = "załadujListęToolStripMenuItem";
            this.załadujListęToolStripMenuItem.Text = "Załaduj listę ...";
            this.załadujListęToolStripMenuItem.Click += new System.EventHandler(this.załadujListęToolStripMenuItem_Click);
            // 
            // załadujOstatnioZapisanąListęToolStripMenuItem
            // 
            this.załadujOstatnioZapisanąListęToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemList1,
            this.toolStripMenuItemList2,
            this.toolStripMenuItemList3,
            this.toolStripMenuItemList4,
            this.toolStripMenuItemList5,
            this.toolStripMenuItemList6});
            this.załadujOstatnioZapisanąListęToolStripMenuItem.Name = "załadujOstatnioZapisanąListęToolStripMenuItem";
            this.załadujOstatnioZapisanąListęToolStripMenuItem.Text = "Ostatnio zapisane listy";
            // 
            // toolStripMenuItemList1 .. toolStripMenuItemList6
            // 
            this.toolStripMenuItemList1.Enabled = false;
            this.toolStripMenuItemList1.Name = "toolStripMenuItemList1";
            this.toolStripMenuItemList1.Text = "1. ---";
            this.toolStripMenuItemList1.Click += new System.EventHandler(this.toolStripMenuItemList_Click);
            this.toolStripMenuItemList2.Enabled = false;
            this.toolStripMenuItemList2.Name = "toolStripMenuItemList2";
            this.toolStripMenuItemList2.Text = "2. ---";
            this.toolStripMenuItemList2.Click += new System.EventHandler(this.toolStripMenuItemList_Click);
            this.toolStripMenuItemList3.Enabled = false;
            this.toolStripMenuItemList3.Name = "toolStripMenuItemList3";
            this.toolStripMenuItemList3.Text = "3. ---";
            this.toolStripMenuItemList3.Click += new System.EventHandler(this.toolStripMenuItemList_Click);
            this.toolStripMenuItemList4.Enabled = false;
            this.toolStripMenuItemList4.Name = "toolStripMenuItemList4";
            this.toolStripMenuItemList4.Text = "4. ---";
            this.toolStripMenuItemList4.Click += new System.EventHandler(this.toolStripMenuItemList_Click);
            this.toolStripMenuItemList5.Enabled = false;
            this.toolStripMenuItemList5.Name = "toolStripMenuItemList5";
            this.toolStripMenuItemList5.Text = "5. ---";
            this.toolStripMenuItemList5.Click += new System.EventHandler(this.toolStripMenuItemList_Click);
            this.toolStripMenuItemList6.Enabled = false;
            this.toolStripMenuItemList6.Name = "toolStripMenuItemList6";
            this.toolStripMenuItemList6.Text = "6. ---";
            this.toolStripMenuItemList6.Click += new System.EventHandler(this.toolStripMenuItemList_Click);
            // 
            // przywróćListęToolStripMenuItem
            // 
            this.przywróćListęToolStripMenuItem.Enabled = false;
            this.przywróćListęToolStripMenuItem.Name = "przywróćListęToolStripMenuItem";
            this.przywróćListęToolStripMenuItem.Text = "Przywróć ostatni stan listy";
            this.przywróćListęToolStripMenuItem.Click += new System.EventHandler(this.przywróćListęToolStripMenuItem_Click);
            // 
            // zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem
            // 
            this.zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem.CheckOnClick = true;
            this.zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem.Name = "zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem";
            this.zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem.Text = "Zapisuj i otwieraj stan listy przy zamykaniu/otwieraniu programu";
            // 
            // zamknijToolStripMenuItem
            // 
            this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
            this.zamknijToolStripMenuItem.Text = "Zamknij";
            this.zamknijToolStripMenuItem.Click += new System.EventHandler(this.zamknijToolStripMenuItem_Click);
            // 
            // listaToolStripMenuItem
            // 
            this.listaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.wyczyśćToolStripMenuItem,
            this.cofnijUsunięcieToolStripMenuItem,
            this.toolStripMenuItem2,
            this.zaznaczWszystkoToolStripMenuItem,
            this.odznaczWszystkoToolStripMenuItem,
            this.zamieńZaznaczenieToolStripMenuItem,
            this.toolStripMenuItem8,
            this.naPoczątekToolStripMenuItem,
            this.doGóryToolStripMenuItem,
            this.wDółToolStripMenuItem,
            this.naKoniecToolStripMenuItem,
            this.toolStripMenuItem9,
            this.sortujterazToolStripMenuItem,
            this.sortujAutomatycznieToolStripMenuItem,
            this.typSortowaniaToolStripMenuItem,
            this.toolStripMenuItem4,
            this.InfoBieżącyElementToolStripMenuItem,
            this.podgądToolStripMenuItem,
            this.pokażWFolderzeToolStripMenuItem,
            this.toolStripMenuItem20,
            this.toolStripMenuItem7,
            this.sprawdzanieToolStripMenuItem});
            this.listaToolStripMenuItem.Name = "listaToolStripMenuItem";
            this.listaToolStripMenuItem.Text = "Lista";
            // 
            // wyczyśćToolStripMenuItem
            // 
            this.wyczyśćToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.wyczyśćListęToolStripMenuItem,
            this.usuńBiezToolStripMenuItem,
            this.usuńZaznaczenieToolStripMenuItem,
            this.usuńDuplikatyToolStripMenuItem});
            this.wyczyśćToolStripMenuItem.Name = "wyczyśćToolStripMenuItem";
            this.wyczyśćToolStripMenuItem.Text = "Usuń z listy";
            // 
            // wyczyśćListęToolStripMenuItem
            // 
            this.wyczyśćListęToolStripMenuItem.Name = "wyczyśćListęToolStripMenuItem";
            this.wyczyśćListęToolStripMenuItem.Text = "Wyczyść listę";
            this.wyczyśćListęToolStripMenuItem.Click += new System.EventHandler(this.wyczyśćListęToolStripMenuItem_Click);
            // 
            // usuńBiezToolStripMenuItem
            // 
            this.usuńBiezToolStripMenuItem.Name = "usuńBiezToolStripMenuItem";
            this.usuńBiezToolStripMenuItem.Text = "Usuń bieżący element";
            this.usuńBiezToolStripMenuItem.Click += new System.EventHandler(this.usuńBiezToolStripMenuItem_Click);
            // 
            // usuńZaznaczenieToolStripMenuItem
            // 
            this.usuńZaznaczenieToolStripMenuItem.Name = "usuńZaznaczenieToolStripMenuItem";
            this.usuńZaznaczenieToolStripMenuItem.Text = "Usuń zaznaczone (zaptaszkowane) elementy";
            this.usuńZaznaczenieToolStripMenuItem.Click += new System.EventHandler(this.usuńZaznaczenieToolStripMenuItem_Click);
            // 
            // usuńDuplikatyToolStripMenuItem
            // 
            this.usuńDuplikatyToolStripMenuItem.Name = "usuńDuplikatyToolStripMenuItem";
            this.usuńDuplikatyToolStripMenuItem.Text = "Usuń duplikaty";
            this.usuńDuplikatyToolStripMenuItem.Click += new System.EventHandler(this.usuńDuplikatyToolStripMenuItem_Click);
            // 
            // cofnijUsunięcieToolStripMenuItem
            // 
            this.cofnijUsunięcieToolStripMenuItem.Enabled = false;
            this.cofnijUsunięcieToolStripMenuItem.Name = "cofnijUsunięcieToolStripMenuItem";
            this.cofnijUsunięcieToolStripMenuItem.Text = "Cofnij usunięcie";
            this.cofnijUsunięcieToolStripMenuItem.Click += new System.EventHandler(this.cofnijUsunięcieToolStripMenuItem_Click);
            // 
            // zaznaczWszystkoToolStripMenuItem
            // 
            this.zaznaczWszystkoToolStripMenuItem.Name = "zaznaczWszystkoToolStripMenuItem";
            this.zaznaczWszystkoToolStripMenuItem.Text = "Zaznacz wszystko";
            this.zaznaczWszystkoToolStripMenuItem.Click += new System.EventHandler(this.zaznaczWszystkoToolStripMenuItem_Click);
            // 
            // odznaczWszystkoToolStripMenuItem
            // 
            this.odznaczWszystkoToolStripMenuItem.Name = "odznaczWszystkoToolStripMenuItem";
            this.odznaczWszystkoToolStripMenuItem.Text = "Odznacz wszystko";
            this.odznaczWszystkoToolStripMenuItem.Click += new System.EventHandler(this.odznaczWszystkoToolStripMenuItem_Click);
            // 
            // zamieńZaznaczenieToolStripMenuItem
            // 
            this.zamieńZaznaczenieToolStripMenuItem.Name = "zamieńZaznaczenieToolStripMenuItem";
            this.zamieńZaznaczenieToolStripMenuItem.Text = "Odwróć zaznaczenie";
            this.zamieńZaznaczenieToolStripMenuItem.Click += new System.EventHandler(this.zamieńZaznaczenieToolStripMenuItem_Click);
            // 
            // naPoczątekToolStripMenuItem
            // 
            this.naPoczątekToolStripMenuItem.Name = "naPoczątekToolStripMenuItem";
            this.naPoczątekToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Home";
            this.naPoczątekToolStripMenuItem.Text = "Przesuń na początek";
            this.naPoczątekToolStripMenuItem.Click += new System.EventHandler(this.naPoczątekToolStripMenuItem_Click);
            // 
            // doGóryToolStripMenuItem
            // 
            this.doGóryToolStripMenuItem.Name = "doGóryToolStripMenuItem";
            this.doGóryToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Up";
            this.doGóryToolStripMenuItem.Text = "Przesuń w górę";
            this.doGóryToolStripMenuItem.Click += new System.EventHandler(this.doGóryToolStripMenuItem_Click);
            // 
            // wDółToolStripMenuItem
            // 
            this.wDółToolStripMenuItem.Name = "wDółToolStripMenuItem";
            this.wDółToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Down";
            this.wDółToolStripMenuItem.Text = "Przesuń w dół";
            this.wDółToolStripMenuItem.Click += new System.EventHandler(this.wDółToolStripMenuItem_Click);
            // 
            // naKoniecToolStripMenuItem
            // 
            this.naKoniecToolStripMenuItem.Name = "naKoniecToolStripMenuItem";
            this.naKoniecToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+End";
            this.naKoniecToolStripMenuItem.Text = "Przesuń na koniec";
            this.naKoniecToolStripMenuItem.Click += new System.EventHandler(this.naKoniecToolStripMenuItem_Click);
            // 
            // sortujterazToolStripMenuItem
            // 
            this.sortujterazToolStripMenuItem.Name = "sortujterazToolStripMenuItem";
            this.sortujterazToolStripMenuItem.Text = "Sortuj teraz";
            this.sortujterazToolStripMenuItem.Click += new System.EventHandler(this.sortujterazToolStripMenuItem_Click);
            // 
            // sortujAutomatycznieToolStripMenuItem
            // 
            this.sortujAutomatycznieToolStripMenuItem.CheckOnClick = true;
            this.sortujAutomatycznieToolStripMenuItem.Name = "sortujAutomatycznieToolStripMenuItem";
            this.sortujAutomatycznieToolStripMenuItem.Text = "Sortuj automatycznie";
            this.sortujAutomatycznieToolStripMenuItem.Click += new System.EventHandler(this.sortujAutomatycznieToolStripMenuItem_Click);
            // 
            // typSortowaniaToolStripMenuItem
            // 
            this.typSortowaniaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.poSamejNazwiePlikuToolStripMenuItem,
            this.poNazwieIFolderzeToolStripMenuItem});
            this.typSortowaniaToolStripMenuItem.Name = "typSortowaniaToolStripMenuItem";
            this.typSortowaniaToolStripMenuItem.Text = "Typ sortowania";
            // 
            // poSamejNazwiePlikuToolStripMenuItem
            // 
            this.poSamejNazwiePlikuToolStripMenuItem.Name = "poSamejNazwiePlikuToolStripMenuItem";
            this.poSamejNazwiePlikuToolStripMenuItem.Text = "Po samej nazwie pliku";
            this.poSamejNazwiePlikuToolStripMenuItem.Click += new System.EventHandler(this.poSamejNazwiePlikuToolStripMenuItem_Click);
            // 
            // poNazwieIFolderzeToolStripMenuItem
            // 
            this.poNazwieIFolderzeToolStripMenuItem.Name = "poNazwieIFolderzeToolStripMenuItem";
            this.poNazwieIFolderzeToolStripMenuItem.Text = "Po folderze i nazwie pliku";
            this.poNazwieIFolderzeToolStripMenuItem.Click += new System.EventHandler(this.poNazwieIFolderzeToolStripMenuItem_Click);
            // 
            // InfoBieżącyElementToolStripMenuItem
            // 
            this.InfoBieżącyElementToolStripMenuItem.Name = "InfoBieżącyElementToolStripMenuItem";
            this.InfoBieżącyElementToolStripMenuItem.Text = "Informacje o elemencie";
            this.InfoBieżącyElementToolStripMenuItem.Click += new System.EventHandler(this.InfoBieżącyElementToolStripMenuItem_Click);
            // 
            // podgądToolStripMenuItem
            // 
            this.podgądToolStripMenuItem.Name = "podgądToolStripMenuItem";
            this.podgądToolStripMenuItem.Text = "Otwórz w przeglądarce";
            this.podgądToolStripMenuItem.Click += new System.EventHandler(this.podgądToolStripMenuItem_Click);
            // 
            // pokażWFolderzeToolStripMenuItem
            // 
            this.pokażWFolderzeToolStripMenuItem.Name = "pokażWFolderzeToolStripMenuItem";
            this.pokażWFolderzeToolStripMenuItem.Text = "Pokaż w folderze";
            this.pokażWFolderzeToolStripMenuItem.Click += new System.EventHandler(this.pokażWFolderzeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7 (the conversion label's menu as a submenu)
            // 
            this.toolStripMenuItem7.DropDown = this.contextMenuStrip3;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "Konwertuj ponownie do PDF";
            // 
            // sprawdzanieToolStripMenuItem
            // 
            this.sprawdzanieToolStripMenuItem.Name = "sprawdzanieToolStripMenuItem";
            this.sprawdzanieToolStripMenuItem.Text = "Sprawdź pliki przed wydrukiem ...";
            this.sprawdzanieToolStripMenuItem.Click += new System.EventHandler(this.sprawdzanieToolStripMenuItem_Click);
            // 
            // konfiguracjaToolStripMenuItem
            // 
            this.konfiguracjaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.konfiguracjaDrukarkiToolStripMenuItem,
            this.konfiguracjaProgramuToolStripMenuItem,
            this.toolStripMenuItem18,
            this.stempelToolStripMenuItem,
            this.opcjePlikówToolStripMenuItem,
            this.toolStripMenuItem16,
            this.edytorStempliToolStripMenuItem,
            this.toolStripMenuItem24,
            this.wyświetlajDymkiPodowiedziToolStripMenuItem,
            this.wiekośćCzionekToolStripMenuItem,
            this.toolStripMenuItem26,
            this.wersjaDlaDużychCzcionek125150ItpToolStripMenuItem});
            this.konfiguracjaToolStripMenuItem.Name = "konfiguracjaToolStripMenuItem";
            this.konfiguracjaToolStripMenuItem.Text = "Konfiguracja";
            // 
            // konfiguracjaDrukarkiToolStripMenuItem
            // 
            this.konfiguracjaDrukarkiToolStripMenuItem.Name = "konfiguracjaDrukarkiToolStripMenuItem";
            this.konfiguracjaDrukarkiToolStripMenuItem.Text = "Konfiguracja drukarki ...";
            this.konfiguracjaDrukarkiToolStripMenuItem.Click += new System.EventHandler(this.konfiguracjaDrukarkiToolStripMenuItem_Click);
            // 
            // konfiguracjaProgramuToolStripMenuItem
            // 
            this.konfiguracjaProgramuToolStripMenuItem.Name = "konfiguracjaProgramuToolStripMenuItem";
            this.konfiguracjaProgramuToolStripMenuItem.Text = "Konfiguracja programu ...";
            this.konfiguracjaProgramuToolStripMenuItem.Click += new System.EventHandler(this.konfiguracjaProgramuToolStripMenuItem_Click);
            // 
            // stempelToolStripMenuItem
            // 
            this.stempelToolStripMenuItem.Name = "stempelToolStripMenuItem";
            this.stempelToolStripMenuItem.Text = "Konfiguracja wydruku i stempli ...";
            this.stempelToolStripMenuItem.Click += new System.EventHandler(this.stempelToolStripMenuItem_Click);
            // 
            // opcjePlikówToolStripMenuItem
            // 
            this.opcjePlikówToolStripMenuItem.Name = "opcjePlikówToolStripMenuItem";
            this.opcjePlikówToolStripMenuItem.Text = "Opcje plików ...";
            this.opcjePlikówToolStripMenuItem.Click += new System.EventHandler(this.opcjePlikówToolStripMenuItem_Click);
            // 
            // edytorStempliToolStripMenuItem
            // 
            this.edytorStempliToolStripMenuItem.Name = "edytorStempliToolStripMenuItem";
            this.edytorStempliToolStripMenuItem.Text = "Edytor stempli ...";
            this.edytorStempliToolStripMenuItem.Click += new System.EventHandler(this.edytorStempliToolStripMenuItem_Click);
            // 
            // wyświetlajDymkiPodowiedziToolStripMenuItem
            // 
            this.wyświetlajDymkiPodowiedziToolStripMenuItem.Checked = true;
            this.wyświetlajDymkiPodowiedziToolStripMenuItem.CheckState = CheckState.Checked;
            this.wyświetlajDymkiPodowiedziToolStripMenuItem.Name = "wyświetlajDymkiPodowiedziToolStripMenuItem";
            this.wyświetlajDymkiPodowiedziToolStripMenuItem.Text = "Wyświetlaj dymki podpowiedzi";
            this.wyświetlajDymkiPodowiedziToolStripMenuItem.Click += new System.EventHandler(this.wyświetlajDymkiPodowiedziToolStripMenuItem_Click);
            // 
            // wiekośćCzionekToolStripMenuItem
            // 
            this.wiekośćCzionekToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.bardzoMałeToolStripMenuItem,
            this.małeToolStripMenuItem,
            this.średnieToolStripMenuItem,
            this.dużeToolStripMenuItem,
            this.bardzoDużeToolStripMenuItem});
            this.wiekośćCzionekToolStripMenuItem.Name = "wiekośćCzionekToolStripMenuItem";
            this.wiekośćCzionekToolStripMenuItem.Text = "Wielkość czcionek";
            // 
            // bardzoMałeToolStripMenuItem .. bardzoDużeToolStripMenuItem (Tag = font size)
            // 
            this.bardzoMałeToolStripMenuItem.Name = "bardzoMałeToolStripMenuItem";
            this.bardzoMałeToolStripMenuItem.Tag = 7;
            this.bardzoMałeToolStripMenuItem.Text = "Bardzo małe";
            this.bardzoMałeToolStripMenuItem.Click += new System.EventHandler(this.wielkośćCzcionekToolStripMenuItem_Click);
            this.małeToolStripMenuItem.Name = "małeToolStripMenuItem";
            this.małeToolStripMenuItem.Tag = 8;
            this.małeToolStripMenuItem.Text = "Małe";
            this.małeToolStripMenuItem.Click += new System.EventHandler(this.wielkośćCzcionekToolStripMenuItem_Click);
            this.średnieToolStripMenuItem.Name = "średnieToolStripMenuItem";
            this.średnieToolStripMenuItem.Tag = 9;
            this.średnieToolStripMenuItem.Text = "Średnie";
            this.średnieToolStripMenuItem.Click += new System.EventHandler(this.wielkośćCzcionekToolStripMenuItem_Click);
            this.dużeToolStripMenuItem.Name = "dużeToolStripMenuItem";
            this.dużeToolStripMenuItem.Tag = 10;
            this.dużeToolStripMenuItem.Text = "Duże";
            this.dużeToolStripMenuItem.Click += new System.EventHandler(this.wielkośćCzcionekToolStripMenuItem_Click);
            this.bardzoDużeToolStripMenuItem.Name = "bardzoDużeToolStripMenuItem";
            this.bardzoDużeToolStripMenuItem.Tag = 12;
            this.bardzoDużeToolStripMenuItem.Text = "Bardzo duże";
            this.bardzoDużeToolStripMenuItem.Click += new System.EventHandler(this.wielkośćCzcionekToolStripMenuItem_Click);
            // 
            // wersjaDlaDużychCzcionek125150ItpToolStripMenuItem
            // 
            this.wersjaDlaDużychCzcionek125150ItpToolStripMenuItem.Name = "wersjaDlaDużychCzcionek125150ItpToolStripMenuItem";
            this.wersjaDlaDużychCzcionek125150ItpToolStripMenuItem.Text = "Wersja dla dużych czcionek systemu (125%, 150% itp.)";
            this.wersjaDlaDużychCzcionek125150ItpToolStripMenuItem.Click += new System.EventHandler(this.wersjaDlaDużychCzcionek125150ItpToolStripMenuItem_Click);
            // 
            // dRUKUJToolStripMenuItem
            // 
            this.dRUKUJToolStripMenuItem.Font = new Font(this.menuStrip1.Font, FontStyle.Bold);
            this.dRUKUJToolStripMenuItem.Name = "dRUKUJToolStripMenuItem";
            this.dRUKUJToolStripMenuItem.Text = "DRUKUJ";
            this.dRUKUJToolStripMenuItem.ToolTipText = "Drukuj zaznaczone dokumenty";
            this.dRUKUJToolStripMenuItem.Click += new System.EventHandler(this.dRUKUJToolStripMenuItem_Click);
            // 
            // drukujStempleToolStripMenuItem
            // 
            this.drukujStempleToolStripMenuItem.Name = "drukujStempleToolStripMenuItem";
            this.drukujStempleToolStripMenuItem.Text = "Drukuj stemple";
            this.drukujStempleToolStripMenuItem.Click += new System.EventHandler(this.drukujStempleToolStripMenuItem_Click);
            // 
            // okienkoPodgląduToolStripMenuItem
            // 
            this.okienkoPodgląduToolStripMenuItem.Checked = true;
            this.okienkoPodgląduToolStripMenuItem.CheckState = CheckState.Checked;
            this.okienkoPodgląduToolStripMenuItem.Name = "okienkoPodgląduToolStripMenuItem";
            this.okienkoPodgląduToolStripMenuItem.Text = "Okienko podglądu";
            this.okienkoPodgląduToolStripMenuItem.Click += new System.EventHandler(this.okienkoPodgląduToolStripMenuItem_Click);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.oProgramieToolStripMenuItem,
            this.licencjaToolStripMenuItem,
            this.umowaLicencyjnaToolStripMenuItem,
            this.toolStripMenuItem5,
            this.pomocOnlineOpisProgramuToolStripMenuItem,
            this.stronaProgramuToolStripMenuItem,
            this.toolStripMenuItem17,
            this.wyświetlFolderProgramuToolStripMenuItem,
            this.toolStripMenuItem25,
            this.edytujWPDFCutterToolStripMenuItem});
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // oProgramieToolStripMenuItem
            // 
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.Text = "O programie ...";
            this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.oProgramieToolStripMenuItem_Click);
            // 
            // licencjaToolStripMenuItem
            // 
            this.licencjaToolStripMenuItem.Name = "licencjaToolStripMenuItem";
            this.licencjaToolStripMenuItem.Text = "Licencja ...";
            this.licencjaToolStripMenuItem.Click += new System.EventHandler(this.licencjaToolStripMenuItem_Click);
            // 
            // umowaLicencyjnaToolStripMenuItem
            // 
            this.umowaLicencyjnaToolStripMenuItem.Name = "umowaLicencyjnaToolStripMenuItem";
            this.umowaLicencyjnaToolStripMenuItem.Text = "Umowa licencyjna ...";
            this.umowaLicencyjnaToolStripMenuItem.Click += new System.EventHandler(this.umowaLicencyjnaToolStripMenuItem_Click);
            // 
            // pomocOnlineOpisProgramuToolStripMenuItem
            // 
            this.pomocOnlineOpisProgramuToolStripMenuItem.Name = "pomocOnlineOpisProgramuToolStripMenuItem";
            this.pomocOnlineOpisProgramuToolStripMenuItem.Text = "Pomoc online - opis programu";
            this.pomocOnlineOpisProgramuToolStripMenuItem.Click += new System.EventHandler(this.stronaProgramuToolStripMenuItem_Click);
            // 
            // stronaProgramuToolStripMenuItem
            // 
            this.stronaProgramuToolStripMenuItem.Name = "stronaProgramuToolStripMenuItem";
            this.stronaProgramuToolStripMenuItem.Text = "Strona programu";
            this.stronaProgramuToolStripMenuItem.Click += new System.EventHandler(this.stronaProgramuToolStripMenuItem_Click);
            // 
            // wyświetlFolderProgramuToolStripMenuItem
            // 
            this.wyświetlFolderProgramuToolStripMenuItem.Name = "wyświetlFolderProgramuToolStripMenuItem";
            this.wyświetlFolderProgramuToolStripMenuItem.Text = "Wyświetl folder programu";
            this.wyświetlFolderProgramuToolStripMenuItem.Click += new System.EventHandler(this.wyświetlFolderProgramuToolStripMenuItem_Click);
            // 
            // edytujWPDFCutterToolStripMenuItem
            // 
            this.edytujWPDFCutterToolStripMenuItem.Name = "edytujWPDFCutterToolStripMenuItem";
            this.edytujWPDFCutterToolStripMenuItem.Text = "Edytuj bieżący plik w PDFCutter";
            this.edytujWPDFCutterToolStripMenuItem.Click += new System.EventHandler(this.edytujWPDFCutterToolStripMenuItem_Click);
            // 
            // gHToolStripMenuItem
            // 
            this.gHToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            this.gHToolStripMenuItem.Name = "gHToolStripMenuItem";
            this.gHToolStripMenuItem.Text = "Gh. ver.:";
            this.gHToolStripMenuItem.ToolTipText = "Wersja interpretera GhostScript";
            this.gHToolStripMenuItem.Click += new System.EventHandler(this.GHToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.usuńToolStripMenuItem,
            this.toolStripMenuItem6,
            this.podglądToolStripMenuItem,
            this.toolStripMenuItem3,
            this.pokażWFolderzeToolStripMenuItem1,
            this.konwertujPonownieDoPDFToolStripMenuItem,
            this.toolStripMenuItem15,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem14,
            this.toolStripMenuItem19,
            this.sortujAutomatycznieToolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // usuńToolStripMenuItem
            // 
            this.usuńToolStripMenuItem.Name = "usuńToolStripMenuItem";
            this.usuńToolStripMenuItem.Text = "Usuń z listy";
            this.usuńToolStripMenuItem.Click += new System.EventHandler(this.usuńBiezToolStripMenuItem_Click);
            // 
            // podglądToolStripMenuItem
            // 
            this.podglądToolStripMenuItem.Name = "podglądToolStripMenuItem";
            this.podglądToolStripMenuItem.Text = "Otwórz w przeglądarce";
            this.podglądToolStripMenuItem.Click += new System.EventHandler(this.podgądToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Informacje o elemencie";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.InfoBieżącyElementToolStripMenuItem_Click);
            // 
            // pokażWFolderzeToolStripMenuItem1
            // 
            this.pokażWFolderzeToolStripMenuItem1.Name = "pokażWFolderzeToolStripMenuItem1";
            this.pokażWFolderzeToolStripMenuItem1.Text = "Pokaż w folderze";
            this.pokażWFolderzeToolStripMenuItem1.Click += new System.EventHandler(this.pokażWFolderzeToolStripMenuItem_Click);
            // 
            // konwertujPonownieDoPDFToolStripMenuItem
            // 
            this.konwertujPonownieDoPDFToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.konwertujPonownieBieżącyDoPDFToolStripMenuItem,
            this.toolStripMenuItem21,
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem});
            this.konwertujPonownieDoPDFToolStripMenuItem.Name = "konwertujPonownieDoPDFToolStripMenuItem";
            this.konwertujPonownieDoPDFToolStripMenuItem.Text = "Konwertuj ponownie do PDF";
            // 
            // konwertujPonownieBieżącyDoPDFToolStripMenuItem
            // 
            this.konwertujPonownieBieżącyDoPDFToolStripMenuItem.Name = "konwertujPonownieBieżącyDoPDFToolStripMenuItem";
            this.konwertujPonownieBieżącyDoPDFToolStripMenuItem.Text = "Bieżący dokument";
            this.konwertujPonownieBieżącyDoPDFToolStripMenuItem.Click += new System.EventHandler(this.konwertujPonownieDoPDFToolStripMenuItem_Click);
            // 
            // konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem
            // 
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem.Name = "konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem";
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem.Text = "Wszystkie dokumenty";
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem.Click += new System.EventHandler(this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10 .. toolStripMenuItem14 (moving, twins of the Lista menu items)
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.ShortcutKeyDisplayString = "Ctrl+Home";
            this.toolStripMenuItem10.Text = "Przesuń na początek";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.naPoczątekToolStripMenuItem_Click);
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.ShortcutKeyDisplayString = "Ctrl+Up";
            this.toolStripMenuItem11.Text = "Przesuń w górę";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.doGóryToolStripMenuItem_Click);
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.ShortcutKeyDisplayString = "Ctrl+Down";
            this.toolStripMenuItem12.Text = "Przesuń w dół";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.wDółToolStripMenuItem_Click);
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.ShortcutKeyDisplayString = "Ctrl+End";
            this.toolStripMenuItem14.Text = "Przesuń na koniec";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.naKoniecToolStripMenuItem_Click);
            // 
            // sortujAutomatycznieToolStripMenuItem2
            // 
            this.sortujAutomatycznieToolStripMenuItem2.CheckOnClick = true;
            this.sortujAutomatycznieToolStripMenuItem2.Name = "sortujAutomatycznieToolStripMenuItem2";
            this.sortujAutomatycznieToolStripMenuItem2.Text = "Sortuj automatycznie";
            this.sortujAutomatycznieToolStripMenuItem2.Click += new System.EventHandler(this.sortujAutomatycznieToolStripMenuItem2_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.bieżącaStronaDoPNG,
            this.wszystkieStronyDoPNG,
            this.bieżącaStronaDoJPGToolStripMenuItem,
            this.wszystkieStronyDoJPG,
            this.toolStripMenuItem13,
            this.bieżącastronaDoPDF,
            this.wszstkieStronyDoPDF,
            this.bieżącaStronaDoPDFJPG,
            this.wszstkieStronyDoPDFJPG});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // bieżącaStronaDoPNG
            // 
            this.bieżącaStronaDoPNG.Name = "bieżącaStronaDoPNG";
            this.bieżącaStronaDoPNG.Text = "Bieżąca strona do PNG ...";
            this.bieżącaStronaDoPNG.Click += new System.EventHandler(this.bieżącaStronaDoPNG_Click);
            // 
            // wszystkieStronyDoPNG
            // 
            this.wszystkieStronyDoPNG.Name = "wszystkieStronyDoPNG";
            this.wszystkieStronyDoPNG.Text = "Wszystkie strony do PNG ...";
            this.wszystkieStronyDoPNG.Click += new System.EventHandler(this.wszystkieStronyDoPNG_Click);
            // 
            // bieżącaStronaDoJPGToolStripMenuItem
            // 
            this.bieżącaStronaDoJPGToolStripMenuItem.Name = "bieżącaStronaDoJPGToolStripMenuItem";
            this.bieżącaStronaDoJPGToolStripMenuItem.Text = "Bieżąca strona do JPG ...";
            this.bieżącaStronaDoJPGToolStripMenuItem.Click += new System.EventHandler(this.bieżącaStronaDoJPGToolStripMenuItem_Click);
            // 
            // wszystkieStronyDoJPG
            // 
            this.wszystkieStronyDoJPG.Name = "wszystkieStronyDoJPG";
            this.wszystkieStronyDoJPG.Text = "Wszystkie strony do JPG ...";
            this.wszystkieStronyDoJPG.Click += new System.EventHandler(this.wszystkieStronyDoJPGToolStripMenuItem_Click);
            // 
            // bieżącastronaDoPDF
            // 
            this.bieżącastronaDoPDF.Name = "bieżącastronaDoPDF";
            this.bieżącastronaDoPDF.Text = "Bieżąca strona do PDF ...";
            this.bieżącastronaDoPDF.Click += new System.EventHandler(this.bieżącastronaDoPDF_Click);
            // 
            // wszstkieStronyDoPDF
            // 
            this.wszstkieStronyDoPDF.Name = "wszstkieStronyDoPDF";
            this.wszstkieStronyDoPDF.Text = "Wszystkie strony do PDF ...";
            this.wszstkieStronyDoPDF.Click += new System.EventHandler(this.wszstkieStronyDoPDF_Click);
            // 
            // bieżącaStronaDoPDFJPG
            // 
            this.bieżącaStronaDoPDFJPG.Name = "bieżącaStronaDoPDFJPG";
            this.bieżącaStronaDoPDFJPG.Text = "Bieżąca strona do PDF (JPG) ...";
            this.bieżącaStronaDoPDFJPG.Click += new System.EventHandler(this.bieżącaStronaDoPDFJPG_Click);
            // 
            // wszstkieStronyDoPDFJPG
            // 
            this.wszstkieStronyDoPDFJPG.Name = "wszstkieStronyDoPDFJPG";
            this.wszstkieStronyDoPDFJPG.Text = "Wszystkie strony do PDF (JPG) ...";
            this.wszstkieStronyDoPDFJPG.Click += new System.EventHandler(this.wszstkieStronyDoPDFJPGToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] {
            this.konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem,
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            // 
            // konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem
            // 
            this.konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem.Name = "konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem";
            this.konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem.Text = "Konwertuj ponownie bieżący dokument do PDF";
            this.konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem.Click += new System.EventHandler(this.konwertujPonownieDoPDFToolStripMenuItem_Click);
            // 
            // konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1
            // 
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1.Name = "konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1";
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1.Text = "Konwertuj ponownie wszystkie dokumenty do PDF";
            this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1.Click += new System.EventHandler(this.konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem_Click);
            // 
            // contextMenuStripStempelAll
            // 
            this.contextMenuStripStempelAll.Items.AddRange(new ToolStripItem[] {
            this.kopiujDoWszystkichDokumentówToolStripMenuItem,
            this.ustawDomyślneToolStripMenuItem,
            this.ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem});
            this.contextMenuStripStempelAll.Name = "contextMenuStripStempelAll";
            // 
            // kopiujDoWszystkichDokumentówToolStripMenuItem
            // 
            this.kopiujDoWszystkichDokumentówToolStripMenuItem.Name = "kopiujDoWszystkichDokumentówToolStripMenuItem";
            this.kopiujDoWszystkichDokumentówToolStripMenuItem.Text = "Kopiuj te opcje stempli do wszystkich dokumentów";
            this.kopiujDoWszystkichDokumentówToolStripMenuItem.Click += new System.EventHandler(this.kopiujDoWszystkichDokumentówToolStripMenuItem_Click);
            // 
            // ustawDomyślneToolStripMenuItem
            // 
            this.ustawDomyślneToolStripMenuItem.Name = "ustawDomyślneToolStripMenuItem";
            this.ustawDomyślneToolStripMenuItem.Text = "Ustaw wartości domyślne dla tego dokumentu";
            this.ustawDomyślneToolStripMenuItem.Click += new System.EventHandler(this.ustawDomyślneToolStripMenuItem_Click);
            // 
            // ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem
            // 
            this.ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem.Name = "ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem";
            this.ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem.Text = "Ustaw wartości domyślne dla wszystkich dokumentów";
            this.ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem.Click += new System.EventHandler(this.ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            this.splitContainer1.Panel1.Controls.Add(this.labelKonwersja);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.labelDemo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelPreviewLoading);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel2.Controls.Add(this.panelStemple);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxFlip);
            this.splitContainer1.Panel2.Controls.Add(this.buttonSave);
            this.splitContainer1.Panel2.Controls.Add(this.bindingNavigator1);
            this.splitContainer1.Size = new Size(1050, 626);
            this.splitContainer1.SplitterDistance = 430;
            this.splitContainer1.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Enabled = false;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new Size(430, 604);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.ItemChecked += new ItemCheckedEventHandler(this.listView1_ItemCheckedStore);
            this.listView1.ItemChecked += new ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_Click);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            this.listView1.DragDrop += new DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new DragEventHandler(this.listView1_DragEnter);
            this.listView1.KeyDown += new KeyEventHandler(this.listView1_KeyDown);
            this.listView1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.listView1_PreviewKeyDown);
            this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
            this.toolTip1.SetToolTip(this.listView1, "Lista plików do wydruku. Pliki i foldery można przeciągnąć na listę.\r\nDrukowane są zaznaczone (zaptaszkowane) pliki.");
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Plik";
            this.columnHeader1.Width = 400;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label5.BackColor = Color.LightYellow;
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Location = new Point(20, 60);
            this.label5.Name = "label5";
            this.label5.Size = new Size(390, 40);
            this.label5.TabIndex = 4;
            this.label5.Text = "Ładowanie plików, proszę czekać ...";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelKonwersja
            // 
            this.labelKonwersja.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelKonwersja.BackColor = Color.LightYellow;
            this.labelKonwersja.BorderStyle = BorderStyle.FixedSingle;
            this.labelKonwersja.Cursor = Cursors.Hand;
            this.labelKonwersja.Location = new Point(0, 568);
            this.labelKonwersja.Name = "labelKonwersja";
            this.labelKonwersja.Size = new Size(430, 36);
            this.labelKonwersja.TabIndex = 1;
            this.labelKonwersja.Text = "Lista zawiera dokumenty skonwertowane do PDF.\r\nKliknij tutaj, aby konwertować je ponownie.";
            this.labelKonwersja.TextAlign = ContentAlignment.MiddleCenter;
            this.labelKonwersja.Visible = false;
            this.labelKonwersja.Click += new System.EventHandler(this.labelKonwersja_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 607);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Zaznaczono 0 z 0";
            // 
            // labelDemo
            // 
            this.labelDemo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelDemo.AutoSize = true;
            this.labelDemo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.labelDemo.ForeColor = Color.Red;
            this.labelDemo.Location = new Point(380, 607);
            this.labelDemo.Name = "labelDemo";
            this.labelDemo.Size = new Size(45, 15);
            this.labelDemo.TabIndex = 3;
            this.labelDemo.Text = "DEMO";
            this.toolTip1.SetToolTip(this.labelDemo, "Wersja demonstracyjna programu");
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.BindingSource = this.bindingSource1;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.CountItemFormat = "z {0}";
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Items.AddRange(new ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
            this.bindingNavigator1.Location = new Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new Size(616, 25);
            this.bindingNavigator1.TabIndex = 0;
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Text = "|<";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwsza strona";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Text = "<";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzednia strona";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Bieżąca strona";
            this.bindingNavigatorPositionItem.KeyDown += new KeyEventHandler(this.bindingNavigatorPositionItem_KeyDown);
            this.bindingNavigatorPositionItem.Leave += new System.EventHandler(this.bindingNavigatorPositionItem_Leave);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Text = "z {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Liczba stron";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Text = ">";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Następna strona";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Text = ">|";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatnia strona";
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new Point(3, 28);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(110, 25);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Zapisz jako ...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.toolTip1.SetToolTip(this.buttonSave, "Zapisz bieżącą stronę lub wszystkie strony ze stemplami do PNG, JPG lub PDF");
            // 
            // checkBoxFlip
            // 
            this.checkBoxFlip.AutoSize = true;
            this.checkBoxFlip.Enabled = false;
            this.checkBoxFlip.Location = new Point(125, 32);
            this.checkBoxFlip.Name = "checkBoxFlip";
            this.checkBoxFlip.Size = new Size(100, 19);
            this.checkBoxFlip.TabIndex = 2;
            this.checkBoxFlip.Text = "Obróć o 180°";
            this.checkBoxFlip.UseVisualStyleBackColor = true;
            this.checkBoxFlip.CheckedChanged += new System.EventHandler(this.checkBoxFlip_CheckedChanged);
            this.toolTip1.SetToolTip(this.checkBoxFlip, "Obróć strony tego dokumentu o 180° przy wydruku");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(250, 33);
            this.label4.Name = "label4";
            this.label4.Size = new Size(230, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Błąd stempli - sprawdź konfigurację";
            this.label4.Visible = false;
            // 
            // panelStemple
            // 
            this.panelStemple.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelStemple.BorderStyle = BorderStyle.FixedSingle;
            this.panelStemple.ContextMenuStrip = this.contextMenuStripStempelAll;
            this.panelStemple.Controls.Add(this.label3);
            this.panelStemple.Controls.Add(this.checkBoxStempelAddInactive);
            this.panelStemple.Controls.Add(this.checkBoxStempelFirst);
            this.panelStemple.Controls.Add(this.checkBoxStempelLast);
            this.panelStemple.Controls.Add(this.checkBoxHideActive);
            this.panelStemple.Enabled = false;
            this.panelStemple.Location = new Point(3, 57);
            this.panelStemple.Name = "panelStemple";
            this.panelStemple.Size = new Size(610, 46);
            this.panelStemple.TabIndex = 4;
            this.toolTip1.SetToolTip(this.panelStemple, "Opcje stempli bieżącego dokumentu (prawy przycisk myszy - więcej opcji)");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ContextMenuStrip = this.contextMenuStripStempelAll;
            this.label3.Location = new Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(160, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Dodaj stemple nieaktywne:";
            // 
            // checkBoxStempelAddInactive
            // 
            this.checkBoxStempelAddInactive.AutoSize = true;
            this.checkBoxStempelAddInactive.Location = new Point(8, 23);
            this.checkBoxStempelAddInactive.Name = "checkBoxStempelAddInactive";
            this.checkBoxStempelAddInactive.Size = new Size(140, 19);
            this.checkBoxStempelAddInactive.TabIndex = 1;
            this.checkBoxStempelAddInactive.Text = "na wszystkich stronach";
            this.checkBoxStempelAddInactive.UseVisualStyleBackColor = true;
            this.checkBoxStempelAddInactive.CheckedChanged += new System.EventHandler(this.checkBoxStempel_CheckedChanged);
            // 
            // checkBoxStempelFirst
            // 
            this.checkBoxStempelFirst.AutoSize = true;
            this.checkBoxStempelFirst.Location = new Point(195, 23);
            this.checkBoxStempelFirst.Name = "checkBoxStempelFirst";
            this.checkBoxStempelFirst.Size = new Size(125, 19);
            this.checkBoxStempelFirst.TabIndex = 2;
            this.checkBoxStempelFirst.Text = "na pierwszej stronie";
            this.checkBoxStempelFirst.UseVisualStyleBackColor = true;
            this.checkBoxStempelFirst.CheckedChanged += new System.EventHandler(this.checkBoxStempel_CheckedChanged);
            // 
            // checkBoxStempelLast
            // 
            this.checkBoxStempelLast.AutoSize = true;
            this.checkBoxStempelLast.Location = new Point(375, 23);
            this.checkBoxStempelLast.Name = "checkBoxStempelLast";
            this.checkBoxStempelLast.Size = new Size(125, 19);
            this.checkBoxStempelLast.TabIndex = 3;
            this.checkBoxStempelLast.Text = "na ostatniej stronie";
            this.checkBoxStempelLast.UseVisualStyleBackColor = true;
            this.checkBoxStempelLast.CheckedChanged += new System.EventHandler(this.checkBoxStempel_CheckedChanged);
            // 
            // checkBoxHideActive
            // 
            this.checkBoxHideActive.AutoSize = true;
            this.checkBoxHideActive.Location = new Point(375, 2);
            this.checkBoxHideActive.Name = "checkBoxHideActive";
            this.checkBoxHideActive.Size = new Size(140, 19);
            this.checkBoxHideActive.TabIndex = 4;
            this.checkBoxHideActive.Text = "Ukryj stemple aktywne";
            this.checkBoxHideActive.UseVisualStyleBackColor = true;
            this.checkBoxHideActive.CheckedChanged += new System.EventHandler(this.checkBoxStempel_CheckedChanged);
            // 
            // labelPreviewLoading
            // 
            this.labelPreviewLoading.AutoSize = true;
            this.labelPreviewLoading.BackColor = Color.LightYellow;
            this.labelPreviewLoading.Location = new Point(10, 112);
            this.labelPreviewLoading.Name = "labelPreviewLoading";
            this.labelPreviewLoading.Size = new Size(150, 15);
            this.labelPreviewLoading.TabIndex = 6;
            this.labelPreviewLoading.Text = "Ładowanie podglądu ...";
            this.labelPreviewLoading.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackColor = Color.Gray;
            this.pictureBox1.Location = new Point(3, 106);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(610, 517);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.LightYellow;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(365, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 110);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(318, 108);
            this.label2.TabIndex = 0;
            this.label2.Text = "Proszę czekać ...";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormMain
            // 
            this.AllowDrop = false;
            this.ClientSize = new Size(1050, 650);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PDF Printer - Wydruk dokumentacji powykonawczych";
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStripStempelAll.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.panelStemple.ResumeLayout(false);
            this.panelStemple.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
