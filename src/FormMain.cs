/*
 * Builds the main window of a tool that prints PDF, image and document files, and prepares its
 * settings, temp folders, stamps and page size before the file list is used. The constructor sets
 * up the ADMIN framework and shows the splash and license dialogs before any control exists.
 * FormMain_Load then runs checks and loaders in a fixed order. Shared static state links them:
 * TMPfolderGlobal and TMPfolder are set before clearTEMPS and checkTemps use them, and
 * STEMPLE.stempel.marginesy is read in konfigStempla before getPageSize raises it and derives the
 * printable size in millimetres from it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using ADMIN;

#endregion

namespace PDF_Printer3
{
	public partial class FormMain : Form
	{
		#region Properties

		/// <summary>
		/// Root temp folder, taken from ADMIN.PROCKI.tempPath during load; clearTEMPS deletes its
		/// top-level files.
		/// </summary>
		public static string TMPfolderGlobal;
		/// <summary>
		/// The "TEMPS" subfolder of TMPfolderGlobal. It is static so the static clearTEMPS can
		/// reach it, and it stays null until FormMain_Load assigns it.
		/// </summary>
		public static string TMPfolder;
		/// <summary>
		/// File-type switches read from the "fileOptions" config section by LoadFileTypesOptions.
		/// </summary>
		private bool usePDF;
		private bool useGRAPHICS;
		/// <summary>
		/// Read from config, but forced to false when librePath does not resolve to an existing
		/// file.
		/// </summary>
		private bool useDOCS;
		private bool docsOverwrite;
		/// <summary>
		/// Path to the document converter executable after LoadFileTypesOptions has tried to
		/// resolve a folder or extensionless name into a real file.
		/// </summary>
		private string librePath;
		private string libreParams;
		/// <summary>
		/// Both are assigned fixed values (true and false) in FormMain_Load and are not read from
		/// config.
		/// </summary>
		private bool PDF_A4;
		private bool UTF_8;
		/// <summary>
		/// Read from the "bigFonts" key; when false, the box font size is made equal to the text
		/// font size.
		/// </summary>
		private bool bigFonts;

		// ********************************************************************************************************************
		// PRIVATE PROPERTIES
		// ********************************************************************************************************************
		private OpenFileDialog openFileDialog1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem plikToolStripMenuItem;
		private ToolStripMenuItem załadujPlikiToolStripMenuItem;
		private ToolStripMenuItem załadujFolderToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem zamknijToolStripMenuItem;
		private ToolStripMenuItem stempelToolStripMenuItem;
		private ToolStripMenuItem konfiguracjaToolStripMenuItem;
		private ToolStripMenuItem konfiguracjaDrukarkiToolStripMenuItem;
		private ToolStripMenuItem konfiguracjaProgramuToolStripMenuItem;
		private ToolStripMenuItem załadujFolderIPodfolderyToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem wyczyśćListęToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem dRUKUJToolStripMenuItem;
		private FolderBrowserDialog folderBrowserDialog1;
		private ToolStripMenuItem listaToolStripMenuItem;
		private ToolStripMenuItem wyczyśćToolStripMenuItem;
		private ToolStripMenuItem usuńBiezToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem InfoBieżącyElementToolStripMenuItem;
		private ToolStripMenuItem podgądToolStripMenuItem;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem usuńToolStripMenuItem;
		private ToolStripMenuItem podglądToolStripMenuItem;
		private ToolStripMenuItem okienkoPodgląduToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem6;
		private PictureBox pictureBox1;
		private SplitContainer splitContainer1;
		private BindingNavigator bindingNavigator1;
		private ToolStripLabel bindingNavigatorCountItem;
		private ToolStripButton bindingNavigatorMoveFirstItem;
		private ToolStripButton bindingNavigatorMovePreviousItem;
		private ToolStripSeparator bindingNavigatorSeparator;
		private ToolStripTextBox bindingNavigatorPositionItem;
		private ToolStripSeparator bindingNavigatorSeparator1;
		private ToolStripButton bindingNavigatorMoveNextItem;
		private ToolStripButton bindingNavigatorMoveLastItem;
		private BindingSource bindingSource1;
		private ImageList imageList1;
		private ToolStripMenuItem usuńDuplikatyToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem zaznaczWszystkoToolStripMenuItem;
		private ToolStripMenuItem odznaczWszystkoToolStripMenuItem;
		private ToolStripMenuItem zamieńZaznaczenieToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripMenuItem toolStripMenuItem12;
		private ToolStripSeparator toolStripMenuItem9;
		private ColumnHeader columnHeader1;
		private Label label1;
		private Timer timer1;
		private Button buttonSave;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem bieżącastronaDoPDF;
		private ToolStripMenuItem wszstkieStronyDoPDF;
		private ToolStripSeparator toolStripMenuItem13;
		private ToolStripMenuItem bieżącaStronaDoPNG;
		private ToolStripMenuItem wszystkieStronyDoPNG;
		private ToolStripMenuItem drukujStempleToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem14;
		private SaveFileDialog saveFileDialog1;
		private Panel panel1;
		private Label label2;
		private ToolStripMenuItem naPoczątekToolStripMenuItem;
		private ToolStripMenuItem doGóryToolStripMenuItem;
		private ToolStripMenuItem wDółToolStripMenuItem;
		private ToolStripMenuItem naKoniecToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem15;
		private Label label3;
		private ToolStripMenuItem gHToolStripMenuItem;
		private ToolStripMenuItem pomocToolStripMenuItem;
		private ToolStripMenuItem oProgramieToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripMenuItem licencjaToolStripMenuItem;
		private Label label4;
		private Label labelDemo;
		private ToolStripSeparator toolStripMenuItem17;
		private ToolStripMenuItem stronaProgramuToolStripMenuItem;
		private CheckBox checkBoxFlip;
		private PrintDocument printDocument1;
		private ToolStripMenuItem pokażWFolderzeToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem18;
		private ToolTip toolTip1;
		private ToolStripMenuItem edytujWPDFCutterToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem19;
		private ToolStripMenuItem bieżącaStronaDoJPGToolStripMenuItem;
		private ToolStripMenuItem wszystkieStronyDoJPG;
		private ToolStripMenuItem wszstkieStronyDoPDFJPG;
		private ToolStripMenuItem bieżącaStronaDoPDFJPG;
		private ToolStripMenuItem opcjePlikówToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem20;
		private ToolStripMenuItem konwertujPonownieDoPDFToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem21;
		private ToolStripMenuItem konwertujPonownieBieżącyDoPDFToolStripMenuItem;
		private ToolStripMenuItem konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem;
		private ToolStripMenuItem sortujAutomatycznieToolStripMenuItem;
		private ToolStripMenuItem sortujAutomatycznieToolStripMenuItem2;
		private ToolStripMenuItem sortujterazToolStripMenuItem;
		private ToolStripMenuItem typSortowaniaToolStripMenuItem;
		private ToolStripMenuItem poSamejNazwiePlikuToolStripMenuItem;
		private ToolStripMenuItem poNazwieIFolderzeToolStripMenuItem;
		private Label labelKonwersja;
		private ContextMenuStrip contextMenuStrip3;
		private ToolStripMenuItem konwertujPonownieBieżącyDokumentDoPDFToolStripMenuItem;
		private ToolStripMenuItem konwertujPonownieWszystkieDokumentyDoPDFToolStripMenuItem1;
		private ToolStripSeparator toolStripMenuItem22;
		private ToolStripMenuItem zapiszListęToolStripMenuItem;
		private ToolStripMenuItem załadujListęToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem23;
		private ToolStripMenuItem załadujOstatnioZapisanąListęToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemList1;
		private ToolStripMenuItem toolStripMenuItemList2;
		private ToolStripMenuItem toolStripMenuItemList4;
		private ToolStripMenuItem toolStripMenuItemList3;
		private ToolStripMenuItem toolStripMenuItemList5;
		private ToolStripMenuItem toolStripMenuItemList6;
		private ToolStripMenuItem zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem;
		private ToolStripMenuItem usuńZaznaczenieToolStripMenuItem;
		private Label label5;
		private ToolStripMenuItem przywróćListęToolStripMenuItem;
		private ToolStripMenuItem pokażWFolderzeToolStripMenuItem1;
		private ToolStripMenuItem sprawdzanieToolStripMenuItem;
		private Label labelPreviewLoading;
		public ListView listView1;
		private ToolStripSeparator toolStripMenuItem16;
		private ToolStripMenuItem edytorStempliToolStripMenuItem;
		private Panel panelStemple;
		private CheckBox checkBoxStempelAddInactive;
		private CheckBox checkBoxStempelLast;
		private CheckBox checkBoxStempelFirst;
		private ToolStripMenuItem cofnijUsunięcieToolStripMenuItem;
		private ContextMenuStrip contextMenuStripStempelAll;
		private ToolStripMenuItem kopiujDoWszystkichDokumentówToolStripMenuItem;
		private ToolStripMenuItem ustawDomyślneToolStripMenuItem;
		private ToolStripMenuItem ustawWartościDomyślneDlaWszystkichDokumentówToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem24;
		private ToolStripMenuItem wyświetlajDymkiPodowiedziToolStripMenuItem;
		private CheckBox checkBoxHideActive;
		private Timer timerLoadPreview;
		private ToolStripMenuItem umowaLicencyjnaToolStripMenuItem;
		private ToolStripMenuItem pomocOnlineOpisProgramuToolStripMenuItem;
		private ToolStripMenuItem wyświetlFolderProgramuToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem25;
		private ToolStripMenuItem wiekośćCzionekToolStripMenuItem;
		private ToolStripMenuItem małeToolStripMenuItem;
		private ToolStripMenuItem średnieToolStripMenuItem;
		private ToolStripMenuItem dużeToolStripMenuItem;
		private ToolStripMenuItem bardzoDużeToolStripMenuItem;
		private ToolStripMenuItem bardzoMałeToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem26;
		private ToolStripMenuItem wersjaDlaDużychCzcionek125150ItpToolStripMenuItem;

		/// <summary>
		/// True only when both the "previewDoubleSided" and "stempelMirror" config flags are set,
		/// as computed in konfigStempla.
		/// </summary>
		bool previewIsDoubleSide = false;
		private bool ignoreAll = false;
		private bool addAll = false;
		private bool doConvertReplaceAll = false;
		/// <summary>
		/// One Ghostscript rasterizer is created with the form and kept for its lifetime;
		/// isRasterizerOpen records whether it currently has a file open.
		/// </summary>
		private Ghostscript.NET.Rasterizer.GhostscriptRasterizer rasterizer = new Ghostscript.NET.Rasterizer.GhostscriptRasterizer();
		private bool isRasterizerOpen = false;
		private string ext = "";
		private string file = "";
		private bool inList = false;
		private int scroll = SystemInformation.VerticalScrollBarWidth + 8;
		private int resizeTicks = 0;
		private string lastFileName = "";
		private List<string> lastListFiles = new List<string>();
		private bool mainCheckBoxesSet = false;
		private List<lista> bList = new List<lista>();
		private IContainer components = null;
		#endregion Properties

		#region Constructors

		/// <summary>
		/// All ADMIN.INIT, license, log and config-path settings are assigned first, because the
		/// splash and license checker shown afterwards depend on them. If the license dialog does
		/// not return Yes, the process ends before InitializeComponent runs, so no form controls
		/// are created. exitifNotRegister runs as a second check after the controls exist.
		/// </summary>
		public FormMain()
		{
			ADMIN.INIT.MinPassLength = 4;
			ADMIN.INIT.AllowSaveFormSize = true;
			ADMIN.INIT.USELogs = true;
			ADMIN.INIT.USEConfig = true;
			ADMIN.INIT.RunWithWindows = false;
			ADMIN.INIT.disablePremamentToTray = true;
			ADMIN.INIT.RunMinimizedToTray = false;
			ADMIN.INIT.MinimizeToTray = true;
			ADMIN.INIT.WaitAfterRun = 0;
			ADMIN.INIT.IsConfigEncrypted = false;
			ADMIN.INIT.AllowConfigNotEncrypted = true;
			ADMIN.INIT.CatchCriticalException = true;
			ADMIN.INIT.autoClose = false;
			ADMIN.INIT.autoCloseTime = 4;
			ADMIN.INIT.customMessageBoxes = true;
			ADMIN.INIT.messageBoxesToLog = true;
			ADMIN.INIT.disablePremamentUseDB = true;
			ADMIN.INIT.UseDB = false;
			ADMIN.INIT.DBCheckAuthority = false;
			ADMIN.INIT.AllowRememberMe = true;
			ADMIN.INIT.defaultDBName = "BAZA_DANYCH";
			ADMIN.INIT.splashHeader = "Example Soft inż. Jan Nowak";
			ADMIN.INIT.splashProgramName = "PDF Printer - Wydruk dokumentacji powykonawczych v 2.2.1";
			ADMIN.INIT.splashAdditionalInfo = "Program drukuje pliki pdf, jpg, png, bmp z dokumentacji powykonawczych nakładając stemple i numerację na drukowane strony";
			ADMIN.INIT.splashCopyright = "©'2020 Jan Nowak";
			ADMIN.INIT.stepsSpeed = 10;
			ADMIN.INIT.preventMultiRuns = true;
			REGISTER.LICENCJE.LIC_PROGRAM_NAME = "PDF PRINTER";
			REGISTER.LICENCJE.LIC_PROGRAM_UID = "E5";
			REGISTER.LICENCJE.ALLOW_DEMO = true;
			ADMIN.Log.logSubFolder = "LOGS\\PdfPrinter3";
			ADMIN.Config.FileName = "CONFIGS\\Config_PdfPrinter3.ini";
			ADMIN.Config.ifBadFileName1 = "CONFIGS\\Config.ini";
			ADMIN.Config.ifBadFileName2 = "Config.ini";
			new ADMIN.Splash(false).ShowDialog();
			// Any result other than Yes, including closing the dialog, unloads ADMIN and ends the
			// process with exit code 0.
			if (new REGISTER.licenseChecker(true, false).ShowDialog() != DialogResult.Yes)
			{
				ADMIN.INIT.UNLOAD();
				System.Environment.Exit(0);
			}
			InitializeComponent();
			REGISTER.LICENCJE.exitifNotRegister();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Sets up the form in stages. It checks the license and Ghostscript, then loads fonts,
		/// sizes the form, prepares the temp folders, loads stamps and page size, reads file
		/// options and the menu list, checks the folders, optionally restores the saved list, and
		/// finally reads the menu options. The order matters: the config section is resolved before
		/// any read that uses it, the temp folders exist before they are cleared or checked, and
		/// stamp margins are loaded before getPageSize uses them.
		/// </summary>
		private void FormMain_Load(object sender, EventArgs e)
		{
			if (System.Environment.Is64BitProcess)
			{
				this.Text = "PDF Printer x64 - Wydruk dokumentacji powykonawczych";	
			}
			else
				this.Text = "PDF Printer - Wydruk dokumentacji powykonawczych";

			ADMIN.Log.Add(this, ADMIN.Log.Event.SESSION_START);
			REGISTER.LICENCJE.STATUS s = REGISTER.LICENCJE.checkCurrentStat();
			labelDemo.Visible = (s == REGISTER.LICENCJE.STATUS.DEMO);
			// An expired demo or an expired registration closes the program through
			// ADMIN.INIT.Exit.
			if (s == REGISTER.LICENCJE.STATUS.DEMO_ENDED || s == REGISTER.LICENCJE.STATUS.REGISTER_ENDED) ADMIN.INIT.Exit(true);

			// If the license agreement for "PDF Printer" version "1" is not accepted, the
			// application is asked to exit and the rest of the setup is skipped.
			if (!ADMIN.REGISTER.Licencja.sprawdzUmoweLicencyjna("PDF Printer", "1"))
			{
				Application.Exit();
				return;
			}
			ADMIN.INIT.CheckTray(this);

			if (Ghostscript.NET.GhostscriptVersionInfo.IsGhostscriptInstalled)
			{
				gHToolStripMenuItem.Text = "Gh. ver.:"+Ghostscript.NET.GhostscriptVersionInfo.GetLastInstalledVersion().Version.ToString();
				// The label is compared as a whole string, so any version other than exactly 9.26
				// turns red; for example, "Gh. ver.:9.27" is shown in red.
				if(gHToolStripMenuItem.Text != "Gh. ver.:9.26")gHToolStripMenuItem.ForeColor  = System.Drawing.Color.Red;
			}
			else
			{
				gHToolStripMenuItem.Text = "Zainstaluj Ghostscript !!!";
				gHToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
			}
			// Reassigns the shared section to the machine-specific result of the ADMIN.Config
			// calls, so every later config read in this form uses that section.
			section = ADMIN.Config.machine(ADMIN.Config.CloneSectionToMachineNameFromOtherMachineOrSection(section));
			bigFonts = ADMIN.Config.ReadBoolValue(section, "bigFonts", false);
			wersjaDlaDużychCzcionek125150ItpToolStripMenuItem.Checked = bigFonts;
			// Defaults are assigned before LOAD_DEFAULTS and LOAD, so those two calls decide the
			// final sizes.
			ADMIN.FontSizes.textFontSize = 10;
			ADMIN.FontSizes.gridFontSize = 10;
			ADMIN.FontSizes.buttonFontSize = 10;
			ADMIN.FontSizes.boxFontSize = 11;
			ADMIN.FontSizes.LOAD_DEFAULTS();
			ADMIN.FontSizes.LOAD();
			// Without bigFonts, the box size is tied to the text size; for example, a text size of
			// 9 after LOAD makes the box size 9 instead of 11.
			if (!bigFonts)
			{
				ADMIN.FontSizes.boxFontSize = ADMIN.FontSizes.textFontSize;
			}

			ADMIN.FontSizes.setFormFontSize(this, components);
			// Only 7, 8, 9 and 12 have their own menu entry; every other size, including 10 and
			// 11, checks the "duże" item.
			switch (ADMIN.FontSizes.textFontSize)
			{
				case 7:
					bardzoMałeToolStripMenuItem.Checked = true;
					break;
				case 8:
					małeToolStripMenuItem.Checked = true;
					break;
				case 9:
					średnieToolStripMenuItem.Checked = true;
					break;
				case 12:
					bardzoDużeToolStripMenuItem.Checked = true;
					break;
				default:
					dużeToolStripMenuItem.Checked = true;
					break;
			}
			testConvertExe();

			// The designer size becomes the minimum before the saved size is restored, so a
			// restored window can never be smaller than the layout it was designed for.
			MinimumSize = Size;
			ADMIN.PROCKI.loadFormSize(this);
			// The resize handler is called directly with null sender and arguments to lay out the
			// list once the size is known.
			listView1_Resize(null, null);
			TMPfolderGlobal = ADMIN.PROCKI.tempPath;
			// Both folders are created if missing before clearTEMPS runs, because it enumerates
			// them. TEMPS is nested inside the global temp folder.
			if (Directory.Exists(TMPfolderGlobal) == false) Directory.CreateDirectory(TMPfolderGlobal);
			TMPfolder = ADMIN.PROCKI.addFolderSeparator(TMPfolderGlobal) + "TEMPS";
			if (Directory.Exists(TMPfolder) == false) Directory.CreateDirectory(TMPfolder);
			clearTEMPS();
			// Must run before getPageSize, which reads and may increase the margin value loaded
			// here.
			konfigStempla();
			PDF_A4 = true;
			UTF_8 = false;
			zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem.Checked = ADMIN.Config.ReadBoolValue(section, "zapisujIOtwierajStanListy", false);
			getPageSize();
			LoadFileTypesOptions();
			loadMenuList();
			fillMenuList();
			checkDirs();
			checkTemps();
			checkFolders.checkWriteAccess();
			// The saved list is restored only when the option is enabled. DoEvents lets the window
			// finish painting before a possibly long load starts.
			if (zapisujIOtwierajStanListyPrzuZamykaniuotwieraniuProgramuToolStripMenuItem.Checked)
			{
				Application.DoEvents();
				loadDefList();
				listStatus();
			}
			// The value is written back right after it is read, so the "dymkiPodpowiedzi" key
			// exists in config after the first run.
			toolTip1.Active = ADMIN.Config.ReadBoolValue(section, "dymkiPodpowiedzi", true);
			wyświetlajDymkiPodowiedziToolStripMenuItem.Checked = toolTip1.Active;
			ADMIN.Config.WriteValue(section, "dymkiPodpowiedzi", toolTip1.Active);
			sortujAutomatycznieToolStripMenuItem.Checked = ADMIN.Config.ReadBoolValue(section, "autoSort", true);
			sortujAutomatycznieToolStripMenuItem2.Checked = sortujAutomatycznieToolStripMenuItem.Checked;
			lista.sortOnlyFileName = ADMIN.Config.ReadBoolValue(section, "sortOnlyFileName", false);
			poSamejNazwiePlikuToolStripMenuItem.Checked = lista.sortOnlyFileName;
			poNazwieIFolderzeToolStripMenuItem.Checked = !lista.sortOnlyFileName;

			listView1.Enabled = true;
			label5.Visible = false;
		}

		/// <summary>
		/// Rebuilds the list from listState.lst in the program folder. The file holds an
		/// XML-serialized List&lt;lista&gt;, and each item is recreated with lista.getFromFile
		/// using its stored check, document, flip and stamp flags. For example, three stored
		/// entries with one missing file and one document give two items and show the conversion
		/// label. The restore menu item is enabled whenever the file exists, even if it is empty,
		/// and any exception is logged and disables that item.
		/// </summary>
		private void loadDefList()
		{
			try
			{
				string filePath = ADMIN.PROCKI.exePathB + @"listState.lst";
				if (File.Exists(filePath))
				{
					string xmlstr = File.ReadAllText(filePath);
					if (!string.IsNullOrEmpty(xmlstr))
					{
						Boolean hasDoc = false;
						List<lista> tmpList = (List<lista>)ADMIN.PROCKI.XmlToObject(typeof(List<lista>), xmlstr);
						if (tmpList != null && tmpList.Count > 0)
						{
							foreach (lista l in tmpList)
							{
								// Entries whose files no longer exist are skipped.
								if (File.Exists(l.file))
								{
									listView1.Items.Add(lista.getFromFile(l.file, l.check, l.isDOC, l.flip, l.addInactiveStempels, l.addFirstStempel, l.addLastStempel, l.hideActiveStempel));
									// Remembers whether any restored entry is a document; the
									// conversion label is shown only when items exist and at least
									// one of them is a document.
									hasDoc |= l.isDOC;
								}
							}
							if(listView1.Items.Count>0 & hasDoc) showLabelkonwersja();
							else hideLabelkonwersja();
						}
					}
					przywróćListęToolStripMenuItem.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				ADMIN.Log.AddException(ex);
				przywróćListęToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Warns when the program folder path is flagged as problematic. The question is skipped
		/// only when "allowToBadFolder" is set and the stored path equals the current exePath, so
		/// moving the program to another folder brings the question back.
		/// </summary>
		private void checkDirs()
		{

			if (checkFolders.isMainPathError())
			{
				string v = ADMIN.Config.ReadValue(section, "allowToBadFolderString");
				if (ADMIN.Config.ReadBoolValue(section, "allowToBadFolder", false) && v == ADMIN.PROCKI.exePath) { }
				else 
				{
					FastQuestionResult r = FastQuestion.Show("Folder programu\r\n+" +
														ADMIN.PROCKI.exePath + 
														"\r\nmoże zawierać nieprawidłowe znaki\r\ntakie jak spacje i znaki specjalne oraz litery regionalne jak ĄĘÆæÖ itp.\r\n\r\nInterpreter GhostScript może działać nieprawidłowo.\r\nZaleca się przeniesienie programu do innego folderu.\r\n\r\nCzy chcesz kontynuować?",
														"UWAGA!!!",
														ImageType.ADMIN_Sign,
														 IloscPrzyciskow.Dwa_przyciski, ImageType.ADMIN_Cancel,
														 ImageType.ADMIN_Sign, ImageType.NoImage,
														"Nie - program zostanie zamknięty",
														"Tak",
														"Tak i nie pytaj ponownie.");
					// "Tak" continues; "Tak i nie pytaj ponownie." stores the answer and continues. Any
					// other answer exits the program.
					if (r == FastQuestionResult.RESULT2) return;
					if (r == FastQuestionResult.RESULT3)
					{
						// Stores the exact path the user accepted, so the question comes back only
						// if the path changes.
						ADMIN.Config.WriteValue(section, "allowToBadFolderString", ADMIN.PROCKI.exePath);
						ADMIN.Config.WriteValue(section, "allowToBadFolder", true);
					}
					else
					{
						Application.Exit();
					}
				}
				
			}
		}

		/// <summary>
		/// Same check as checkDirs, applied to TMPfolder. Unlike checkDirs, no answer closes the
		/// program. "Yes" opens the configuration, and the third answer stores TMPfolder so the
		/// warning stays silent until that folder changes.
		/// </summary>
		private void checkTemps()
		{

			if (checkFolders.isTMPPathError())
			{
				string v = ADMIN.Config.ReadValue(section, "allowTempToBadFolderString");
				if (ADMIN.Config.ReadBoolValue(section, "allowTempToBadFolder", false) && v == TMPfolder) { }
				else
				{
					FastQuestionResult r = FastQuestion.Show("Folder tymczasowy programu:\r\n" +
												TMPfolder + 
												"\r\nmoże zawierać nieprawidłowe znaki\r\ntakie jak spacje i znaki specjalne oraz litery regionalne jak ĄĘÆæÖ itp.\r\nFolder nie może być też folderem sieciowym.\r\nInterpreter GhostScript może działać nieprawidłowo.\r\nZaleca się konfigurację manualną folderu tymczasowego.\r\n\r\nCzy chcesz uruchomić konfigurację?",
												"UWAGA!!!",
												ImageType.ADMIN_Sign,
												 IloscPrzyciskow.Dwa_przyciski, ImageType.ADMIN_Cancel,
												 ImageType.ADMIN_Sign, ImageType.NoImage,
												"Tak",
												"Nie",
												"Nie i nie pytaj ponownie.");
					// Here the first button is "Yes" and opens the program configuration on its
					// second page. The answer "No" does nothing.
					if (r == FastQuestionResult.RESULT1) 
					{
						ADMIN.ProgramConfig a = new ADMIN.ProgramConfig(2, false);
						a.ShowDialog();
					}
					if (r == FastQuestionResult.RESULT3)
					{
						ADMIN.Config.WriteValue(section, "allowTempToBadFolderString", TMPfolder);
						ADMIN.Config.WriteValue(section, "allowTempToBadFolder", true);
					}
				}

			}
		}

		/// <summary>
		/// The local section "fileOptions" hides the shared section field, so these options are not
		/// machine-specific. The current docsExtensions value is used as the default when the key
		/// is missing.
		/// </summary>
		private void LoadFileTypesOptions()
		{
			string section = "fileOptions";
			usePDF = ADMIN.Config.ReadBoolValue(section, "usePDF", true);
			useGRAPHICS = ADMIN.Config.ReadBoolValue(section, "useGraphics", true);
			useDOCS = ADMIN.Config.ReadBoolValue(section, "useDOCS", false);
			docsOverwrite = ADMIN.Config.ReadBoolValue(section, "docsOVERWRITE", true);
			librePath = ADMIN.Config.ReadValue(section, "librePATH", "").Trim();
			libreParams = ADMIN.Config.ReadValue(section, "libreParams", "").Trim();
			docsExtensions = ADMIN.Config.ReadValue(section, "docExtensions", docsExtensions).Trim();
			string p = librePath;
			// When the configured path is not a file, it is tried as a folder containing
			// soffice.exe and then as a name without ".exe". For example, a folder path ending in
			// "program" becomes "...\program\soffice.exe" if that file exists.
			if (!File.Exists(p))
			{
				if (File.Exists(ADMIN.PROCKI.addFolderSeparator(p) + "soffice.exe")) p = ADMIN.PROCKI.addFolderSeparator(p) + "soffice.exe";
				if (File.Exists(p + ".exe")) p = p + ".exe";
				librePath = p;
			}
			// Turns the document option off whenever no executable was found, whatever the config
			// says.
			if (!File.Exists(librePath)) useDOCS = false;
		}

		/// <summary>
		/// Deletes the top-level files of TEMPS first and then those of the global temp folder.
		/// GetFiles does not recurse, so the TEMPS folder itself is kept. Each delete has its own
		/// empty catch, so one locked file does not stop the rest, and the outer catch silences
		/// errors such as a missing folder or a null TMPfolder.
		/// </summary>
		public static void clearTEMPS()
		{
			try
			{
				System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(TMPfolder);
				foreach (System.IO.FileInfo file in directory.GetFiles())
				{
					try
					{
						if ((file.Attributes & System.IO.FileAttributes.Directory) == 0)
							file.Delete();
					}
					catch { }
				}
				directory = new System.IO.DirectoryInfo(TMPfolderGlobal);
				foreach (System.IO.FileInfo file in directory.GetFiles())
				{
					try
					{
						if ((file.Attributes & System.IO.FileAttributes.Directory) == 0)
							file.Delete();
					}
					catch { }
				}
			}
			catch (Exception )
			{
			}
		}

		/// <summary>
		/// Margins are read from the printer's machine-specific section, using the current value as
		/// the default. If rendering the stamps fails, label4 is shown. The double-sided preview
		/// flag needs both config options to be set.
		/// </summary>
		private void konfigStempla()
		{
			string section = ADMIN.Config.machine(ADMIN.PRINT.printer.Section);
			STEMPLE.stempel.marginesy = ADMIN.Config.ReadIntValue(section,"marginesy", STEMPLE.stempel.marginesy);
			STEMPLE.stempel.loadStemple();
			if (STEMPLE.stempel.renderStemple()) label4.Visible = false ;
			else label4.Visible = true;
			bool isDouble = ADMIN.Config.ReadBoolValue(FormMain.section, "previewDoubleSided", false);
			bool isMirror = ADMIN.Config.ReadBoolValue(FormMain.section, "stempelMirror", false);

			previewIsDoubleSide = isDouble & isMirror;
		}

		/// <summary>
		/// Configures printDocument1 from the printer settings and then derives the stamp area. A
		/// margin smaller than the printable area's X offset is raised above it; for example, a
		/// margin of 10 with X = 18.5 becomes 19. All four margins use that one value.
		/// </summary>
		private void getPageSize()
		{
			try
			{
				ADMIN.PRINT.printer.configurePrinter(printDocument1);
				System.Drawing.RectangleF r = printDocument1.DefaultPageSettings.PrintableArea;
				if (STEMPLE.stempel.marginesy < r.X) STEMPLE.stempel.marginesy = (int)r.X + 1;
				printDocument1.DefaultPageSettings.Margins = new Margins(STEMPLE.stempel.marginesy, STEMPLE.stempel.marginesy, STEMPLE.stempel.marginesy, STEMPLE.stempel.marginesy);
				int w = printDocument1.DefaultPageSettings.PaperSize.Width;
				int h = printDocument1.DefaultPageSettings.PaperSize.Height;

				// Paper sizes are in hundredths of an inch, so subtracting both margins and
				// multiplying by 25.4/100 gives millimetres, truncated by the cast; for example, w
				// = 827 and a margin of 20 give 787 × 0.254 = 199.898, which becomes 199.
				STEMPLE.stempel.mmW = (int)((w - (STEMPLE.stempel.marginesy * 2)) * 25.4 / 100);
				STEMPLE.stempel.mmH = (int)((h - (STEMPLE.stempel.marginesy * 2)) * 25.4 / 100);
			}
			catch
			{
				// If configuring the printer throws, fixed paper dimensions in hundredths of an
				// inch are used with the current margin, so mmW and mmH are always set.
				STEMPLE.stempel.mmW = (int)((826.7716535433073 - (STEMPLE.stempel.marginesy * 2)) * 25.4 / 100);
				STEMPLE.stempel.mmH = (int)((1169.2913385826773 - (STEMPLE.stempel.marginesy * 2)) * 25.4 / 100);
			}
		}

		private void zamknijToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion Methods
	}
}
