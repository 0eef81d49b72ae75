/*
 * Checks every file queued in the main window's list view before printing. Load takes the list
 * view's item count as the total. Start first checks the program and temp folders and the stamp
 * setup, and asks whether to go on if either reports a problem. It then copies the queued paths
 * and runs checkFiles on the UI thread, which calls Application.DoEvents so the Stop button and
 * window closing can set the cancelled flag mid-run. PDFs are rendered page by page through one
 * Ghostscript rasterizer, and other files are loaded as images. Results go into OK, warning and
 * error lists, which the icon buttons open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ADMIN;

namespace PDF_Printer3.FILES;

public class checkListFiles : Form
{
	/// <summary>
	/// Paths taken from the list view item tags when Start is pressed; checkFiles reads them by
	/// index from 0 to ile-1.
	/// </summary>
	private volatile List<string> filesList = new List<string>();

	/// <summary>
	/// Log entries for files that passed; each entry is the "Sprawdzam" header line plus the check
	/// result.
	/// </summary>
	private volatile List<string> okList = new List<string>();

	/// <summary>
	/// Holds low-resolution images and stamp warnings, so its count is not purely a file count.
	/// </summary>
	private volatile List<string> warningList = new List<string>();

	/// <summary>
	/// Holds failed files and also the folder and stamp problems from Start, so the error counter
	/// can exceed the file total.
	/// </summary>
	private volatile List<string> errorList = new List<string>();

	private FormMain mainForm;

	/// <summary>
	/// Total captured in Load; it is the progress maximum, the loop bound in checkFiles and,
	/// through its digit count, the width of the ID padding.
	/// </summary>
	private int ile;

	private int current;

	/// <summary>
	/// Set by Stop or by closing while busy; checkFiles polls it before each file and before each
	/// PDF page.
	/// </summary>
	private bool cancelled;

	/// <summary>
	/// A single rasterizer instance is reused for every PDF and disposed only together with the
	/// form.
	/// </summary>
	private Ghostscript.NET.Rasterizer.GhostscriptRasterizer rasterizer = new Ghostscript.NET.Rasterizer.GhostscriptRasterizer();

	/// <summary>
	/// True only while checkFiles runs; it decides whether Stop and closing cancel the run or close
	/// the window.
	/// </summary>
	private bool isBusy = false;

	private IContainer components = null;

	private Panel panel1;

	private Label label3;

	private ProgressBar progressBar1;

	private Label labelTotalFiles;

	private Label label1;

	private Label labelFilesProgres;

	private Label label5;

	private TextBox textBox1;

	private Label label9;

	private Label labelFilesError;

	private Label labelFilesWarning;

	private Label labelFilesOK;

	private Button buttonError;

	private Button buttonWarning;

	private Button buttonOK;

	private Button buttonStart;

	private Button buttonPrint;

	private Button buttonCancel;

	private Label label4;

	private Label label2;

	/// <summary>
	/// Polls every 300 ms after a close was deferred and closes the form once the check is no
	/// longer busy.
	/// </summary>
	private Timer timerClose;

	public checkListFiles(FormMain fm)
	{
		InitializeComponent();
		mainForm = fm;
	}

	/// <summary>
	/// Rebuilds the whole Text with a CRLF-terminated line, then puts the caret at the end so the
	/// log scrolls to the newest line.
	/// </summary>
	private void Add(string txt)
	{
		textBox1.Text = textBox1.Text + txt + "\r\n";
		textBox1.SelectionStart = textBox1.TextLength;
		textBox1.SelectionLength = 0;
		textBox1.ScrollToCaret();
	}

	private void checkListFiles_Load(object sender, EventArgs e)
	{
		ADMIN.FontSizes.setFormFontSize(this, components);
		buttonCancel.Image = ADMIN.Properties.Resources.Very_Small_Symbol_Delete;
		PROCKI.loadFormSizeAndLog(this, Log.Event.WindowOpen);
		buttonWarning.BackgroundImage = ADMIN.Properties.Resources.Very_Small_Symbol_Exclamati;
		buttonError.BackgroundImage = ADMIN.Properties.Resources.Very_Small_Symbol_Delete;
		// checkFiles reads filesList up to this count, so the list view must not shrink between
		// loading the form and pressing Start.
		ile = mainForm.listView1.Items.Count;
		current = 0;
		progressBar1.Maximum = ile;
		setProgress(current);
		labelTotalFiles.Text = ile.ToString();
		ActiveControl = buttonOK;
		Add("");
	}

	/// <summary>
	/// v must lie between 0 and ile or ProgressBar throws; the label reads, for example, "3 z 12".
	/// </summary>
	private void setProgress(int v)
	{
		progressBar1.Value = v;
		labelFilesProgres.Text = v.ToString() + " z " + ile;
	}

	/// <summary>
	/// While busy, the close is refused and turned into a cancel request, and timerClose retries it
	/// after checkFiles returns. The window size is saved only on the close that actually goes
	/// through.
	/// </summary>
	private void checkListFiles_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (isBusy)
		{
			cancelled = true;
			e.Cancel = true;
			timerClose.Start();
		}
		else
		{
			PROCKI.saveFormSizeAndLog(this, Log.Event.WindowClose);
		}
	}

	/// <summary>
	/// Runs three phases in order: folder checks, stamp checks, then the file checks.
	/// </summary>
	private void buttonStart_Click(object sender, EventArgs e)
	{
		// Guards against re-entry, because DoEvents inside checkFiles can deliver a second Start
		// click.
		if (isBusy)
		{
			return;
		}
		try
		{
			buttonCancel.Text = "Stop";
			textBox1.Text = "";
			okList.Clear();
			warningList.Clear();
			errorList.Clear();
			Add("Rozpoczynam ...");
			Add("Sprawdzam foldery");
			bool ok = true;
			string msg = "";
			if (checkFolders.isMainPathError())
			{
				msg = "Folder programu\r\n+" + PROCKI.exePath + "\r\nmože zawierać nieprawidłowe znaki\r\ntakie jak spacje i znaki specjalne oraz litery regionalne jak ĄĘÆæÖ itp.\r\n\r\nInterpreter ghostscript može działać nieprawidłowo.\r\nZaleca się przeniesienie programu do innego folderu.";
				Add(msg);
				errorList.Add(msg);
				ok = false;
			}
			if (checkFolders.isTMPPathError())
			{
				ok = false;
				msg = "Folder tymczasowy programu:\r\n" + FormMain.TMPfolder + "\r\nmože zawierać nieprawidłowe znaki\r\ntakie jak spacje i znaki specjalne oraz litery regionalne jak ĄĘÆæÖ itp.\r\nFolder nie može być też folderem sieciowym.\r\nInterpreter GhostScript može działać nieprawidłowo.\r\nZaleca się konfigurację manualną folderu tymczasowego.";
				Add(msg);
				errorList.Add(msg);
			}
			if (!checkFolders.checkWriteAccess(PROCKI.exePath))
			{
				ok = false;
				msg = "Program nie ma dostepu do zapisu do folderu roboczego:\r\n" + PROCKI.exePath + "\r\n\r\nProgram može nie działać prawidłowo !!!\r\n\r\nZaleca się przeniesienie programu do innego folderu\r\nlub nadanie uprawnień do zapisu do folderu bieżacego";
				Add(msg);
				errorList.Add(msg);
			}
			if (!checkFolders.checkWriteAccess(FormMain.TMPfolder))
			{
				ok = false;
				msg = "Program nie ma dostepu do zapisu do folderu tymczasowego programu:\r\n" + FormMain.TMPfolder + "\r\n\r\nProgram može nie działać prawidłowo!!!\r\nZaleca się zmianę folderu tymczasowego programu\r\nlub nadanie uprawnień do zapisu do folderu tymczasowego";
				Add(msg);
				errorList.Add(msg);
			}
			if (ok)
			{
				Add("OK");
			}
			else if (FastQuestion.ShowQuestion("Wystąpiły błędy w folderach programu.\r\n\r\nZaleca się sprawdzenie konfiguracji.\r\n\r\nCzy mimo wszystko chcesz kontynuować ??", "Uwaga !!!", ImageType.Question_marks, IloscPrzyciskow.Dwa_przyciski, "Tak", "Nie", "Anuluj") != FastQuestionResult.RESULT1)
			{
				buttonCancel.Text = "Koniec";
				buttonCancel.Visible = true;
				buttonStart.Visible = false;
				return;
			}
			// Reset so the stamp phase is judged on its own result, not on errors from the folder
			// phase.
			ok = true;
			Add("");
			Add("Sprawdzam stemple");
			bool useStempel = ADMIN.Config.ReadBoolValue(FormMain.section, "useStempel");
			if (useStempel)
			{
				if (STEMPLE.stempel.stempelList != null && STEMPLE.stempel.stempelList.Count >= 1)
				{
					if (!STEMPLE.stempel.checkStempelImages())
					{
						msg = "Wystąpiły błędy podczas sprawdzania stempla";
						Add(msg);
						errorList.Add(msg);
						ok = false;
					}
				}
				else
				{
					msg = "Brak stempli na liście żadne nie zostaną dodane";
					Add(msg);
					warningList.Add(msg);
					// An empty stamp list counts only as a warning, but it still raises the
					// continue question.
					ok = false;
				}
				if (ok)
				{
					Add("OK");
				}
				else if (FastQuestion.ShowQuestion("Wystąpiły błędy podczas sprawdzania stempli.\r\n\r\nZaleca się sprawdzenie konfiguracji.\r\n\r\nCzy mimo wszystko chcesz kontynuować ??", "Uwaga !!!", ImageType.Question_marks, IloscPrzyciskow.Dwa_przyciski, "Tak", "Nie", "Anuluj") != FastQuestionResult.RESULT1)
				{
					buttonCancel.Text = "Koniec";
					buttonCancel.Visible = true;
					buttonStart.Visible = false;
					return;
				}
			}
			else
			{
				Add("Stempe są wyłączone");
				Add("Uwaga");
				warningList.Add("Stempe są wyłączone");
			}
			Application.DoEvents();
			// filesList is rebuilt here; the OK, warning and error lists were cleared at the start
			// of this run.
			filesList.Clear();
			// Every item Tag must be a lista; any other tag throws InvalidCastException, which the
			// catch below logs, ending the run before checking starts.
			foreach (ListViewItem item in mainForm.listView1.Items)
			{
				filesList.Add(((lista)item.Tag).file);
			}
			buttonStart.Visible = false;
			buttonCancel.Visible = true;
			// Cleared again right after checkFiles returns, and also in the catch.
			isBusy = true;
			cancelled = false;
			checkFiles();
			isBusy = false;
		}
		catch (Exception ex)
		{
			isBusy = false;
			Add("Wystapił błąd:");
			Add(ex.Message);
			Log.AddException(ex);
		}
	}

	private void checkFiles()
	{
		// The pattern has one more zero than ile has digits: with ile = 12 it becomes "000", so
		// file 5 is shown as ID 005.
		string format = "0";
		for (int i = 0; i < ile.ToString().Length; i++)
		{
			format += "0";
		}
		// Not TMP.PDF: the main window's preview keeps that file open.
		string path = PROCKI.addFolderSeparator(FormMain.TMPfolder) + "CHECK.PDF";
		bool opened = false;
		for (int j = 0; j < ile; j++)
		{
			int id = j + 1;
			string fileName = filesList[j];
			string entry = "Sprawdzam (ID:" + id.ToString(format) + ") : " + System.IO.Path.GetFileName(fileName);
			string result = "";
			try
			{
				Application.DoEvents();
				if (cancelled)
				{
					checkFinished();
					return;
				}
				// Moves the bar to this file's ID before the file is checked.
				reportProgress(id, "\r\n" + entry);
				if (File.Exists(fileName))
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
					// Empty files are rejected without being opened.
					if (fileInfo.Length == 0L)
					{
						result = "Plik jest uszkodzony - ma rozmiar 0 bajtów";
						entry = entry + "\r\n" + result;
						reportProgress(id, result);
						errorList.Add(entry);
					}
					else
					{
						try
						{
							// ".pdf" becomes "PDF", so the match ignores case; every other
							// extension goes to the image branch.
							string extension = System.IO.Path.GetExtension(fileName).Replace(".", "").ToUpper();
							if (extension == "PDF")
							{
								try
								{
									if (rasterizer != null)
									{
										// opened records whether the rasterizer may still hold
										// CHECK.PDF. Errors from that close are ignored so the copy
										// can still be tried.
										if (opened)
										{
											try
											{
												rasterizer.Close();
											}
											catch
											{
											}
										}
										// Each PDF is copied to one fixed name in the temp folder,
										// so the rasterizer always gets the temp folder path plus
										// CHECK.PDF and never the queued file's own name. The copy
										// overwrites the previous file, so the rasterizer has to
										// be closed first.
										File.Copy(fileName, path, overwrite: true);
										rasterizer.Open(path);
										opened = true;
										// Pages are 1-based and each is rendered at 96 dpi. A null
										// page or an exception marks only that page as err, so one
										// bad page fails the file but not the loop. Example
										// result: "Ilość stron: 3 sprawdzam\r\n1:ok,2:err,3:ok"
										// once the trailing comma is trimmed.
										if (rasterizer.PageCount > 0)
										{
											result = "Ilość stron: " + rasterizer.PageCount + " sprawdzam\r\n";
											bool allPagesOk = true;
											for (int k = 1; k <= rasterizer.PageCount; k++)
											{
												Application.DoEvents();
												if (cancelled)
												{
													// Closes the rasterizer before handing off to
													// checkFinished.
													rasterizer.Close();
													checkFinished();
													return;
												}
												try
												{
													Image page = rasterizer.GetPage(96, k);
													if (page != null)
													{
														page.Dispose();
														result = result + k + ":ok,";
													}
													else
													{
														result = result + k + ":err,";
														allPagesOk = false;
													}
												}
												catch
												{
													result = result + k + ":err,";
													allPagesOk = false;
												}
											}
											if (result.EndsWith(","))
											{
												result = result.Remove(result.Length - 1);
											}
											if (allPagesOk)
											{
												result += "\r\nOK";
												reportProgress(id, result);
												entry = entry + "\r\n" + result;
												okList.Add(entry);
											}
											else
											{
												result += "\r\nBłąd odczytu pliku";
												reportProgress(id, result);
												entry = entry + "\r\n" + result;
												errorList.Add(entry);
											}
										}
										else
										{
											result = "Błąd otworzenia pliku: " + System.IO.Path.GetFileName(fileName) + "\r\nIlość otwartych stron 0";
											reportProgress(id, result);
											entry = entry + "\r\n" + result;
											errorList.Add(entry);
										}
										// opened stays true after this close, so the next PDF
										// closes the rasterizer once more before copying.
										rasterizer.Close();
									}
								}
								catch (Exception ex)
								{
									result = "Błąd otworzenia pliku: " + System.IO.Path.GetFileName(fileName) + "\r\n" + ex.Message;
									reportProgress(id, result);
									entry = entry + "\r\n" + result;
									errorList.Add(entry);
									// Cleared after an exception, so the next PDF skips the close
									// before its copy.
									opened = false;
									Log.AddException(ex);
								}
							}
							else
							{
								Image image = PROCKI.ImageFromFile(fileName);
								if (image == null)
								{
									result = "Błąd otworzenia pliku: " + System.IO.Path.GetFileName(fileName);
									reportProgress(id, result);
									entry = entry + "\r\n" + result;
									errorList.Add(entry);
								}
								else
								{
									string size = "Rozmiar: " + image.Width + " x " + image.Height;
									// A side under 500 px makes the file a warning, not an error:
									// 800 x 400 is flagged, 800 x 600 passes.
									if (image.Width < 500 || image.Height < 500)
									{
										result = size + " - Obraz jest niskiej rozdzielczosci";
										reportProgress(id, result);
										entry = entry + "\r\n" + result;
										warningList.Add(entry);
									}
									else
									{
										result = size + "\r\nOK";
										reportProgress(id, result);
										entry = entry + "\r\n" + result;
										okList.Add(entry);
									}
									image.Dispose();
								}
							}
						}
						catch (Exception ex2)
						{
							result = "Błąd otworzenia pliku: " + System.IO.Path.GetFileName(fileName) + "\r\n" + ex2.Message;
							reportProgress(id, result);
							entry = entry + "\r\n" + result;
							errorList.Add(entry);
							Log.AddException(ex2);
						}
					}
				}
				else
				{
					result = "Błąd - brak pliku: " + System.IO.Path.GetFileName(fileName);
					reportProgress(id, result);
					entry = entry + "\r\n" + result;
					errorList.Add(entry);
				}
			}
			catch (Exception ex3)
			{
				result = "Błąd nieokreślony: " + System.IO.Path.GetFileName(fileName) + "\r\n" + ex3.Message;
				reportProgress(j + 1, result);
				entry = entry + "\r\n" + result;
				errorList.Add(entry);
				Log.AddException(ex3);
			}
			// Refreshes the three counters after each file, whatever its outcome.
			reportProgress(-1);
		}
		checkFinished();
	}

	/// <summary>
	/// A negative i refreshes the OK, warning and error counts; otherwise it moves the bar to i and
	/// logs msg. Both paths pump messages, which is where Stop clicks are handled.
	/// </summary>
	private void reportProgress(int i, string msg = "")
	{
		if (i < 0)
		{
			labelFilesOK.Text = okList.Count.ToString();
			labelFilesWarning.Text = warningList.Count.ToString();
			labelFilesError.Text = errorList.Count.ToString();
		}
		else
		{
			setProgress(i);
			Add(msg);
		}
		Application.DoEvents();
	}

	/// <summary>
	/// After a cancel, Start is shown again so the check can be rerun. Otherwise Print appears only
	/// when both the error and warning lists are empty, so a stamps-disabled warning alone hides
	/// it. Temporary files are cleared in both cases.
	/// </summary>
	private void checkFinished()
	{
		buttonCancel.Text = "Koniec";
		if (cancelled)
		{
			Add("======");
			buttonStart.Visible = true;
			buttonCancel.Text = "Koniec";
			Add("Anulowano !!!!!!!!");
		}
		else
		{
			Add("======");
			if (errorList.Count > 0 || warningList.Count > 0)
			{
				Add("Zakończono z błędami !!!!!!!!");
			}
			else
			{
				buttonPrint.Visible = true;
				Add("Zakończono brak błędów !!!");
				Add("======");
				Add("Można drukować ;)");
			}
		}
		FormMain.clearTEMPS();
	}

	/// <summary>
	/// The same button acts as Stop while busy and as close otherwise.
	/// </summary>
	private void buttonCancel_Click(object sender, EventArgs e)
	{
		if (isBusy)
		{
			cancelled = true;
		}
		else
		{
			Close();
		}
	}

	private void buttonOK_Click(object sender, EventArgs e)
	{
		new LogForm("Lista OK", okList).ShowDialog();
	}

	private void buttonWarning_Click(object sender, EventArgs e)
	{
		new LogForm("Lista Uwag", warningList).ShowDialog();
	}

	private void buttonError_Click(object sender, EventArgs e)
	{
		new LogForm("Lista Błędów", errorList).ShowDialog();
	}

	/// <summary>
	/// Printing is handed to the main window's print menu handler with null arguments.
	/// </summary>
	private void buttonPrint_Click(object sender, EventArgs e)
	{
		mainForm.dRUKUJToolStripMenuItem_Click(null, null);
	}

	/// <summary>
	/// Also wired to label4's Click, so clicking the hint label opens the enlarged log as well.
	/// </summary>
	private void textBox1_DoubleClick(object sender, EventArgs e)
	{
		new LogForm("Log sprawdzania", textBox1.Text).ShowDialog();
	}

	private void timerClose_Tick(object sender, EventArgs e)
	{
		if (!isBusy)
		{
			timerClose.Stop();
			Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		if (disposing)
		{
			// The shared rasterizer is released together with the form's components.
			rasterizer.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The warning and error icons set here are replaced in Load.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDF_Printer3.FILES.checkListFiles));
		this.panel1 = new System.Windows.Forms.Panel();
		this.label4 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.buttonPrint = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.buttonStart = new System.Windows.Forms.Button();
		this.label9 = new System.Windows.Forms.Label();
		this.labelFilesError = new System.Windows.Forms.Label();
		this.labelFilesWarning = new System.Windows.Forms.Label();
		this.labelFilesOK = new System.Windows.Forms.Label();
		this.buttonError = new System.Windows.Forms.Button();
		this.buttonWarning = new System.Windows.Forms.Button();
		this.buttonOK = new System.Windows.Forms.Button();
		this.label5 = new System.Windows.Forms.Label();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.labelFilesProgres = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.progressBar1 = new System.Windows.Forms.ProgressBar();
		this.labelTotalFiles = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.timerClose = new System.Windows.Forms.Timer(this.components);
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		this.panel1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
		this.panel1.Controls.Add(this.label4);
		this.panel1.Controls.Add(this.label2);
		this.panel1.Controls.Add(this.buttonPrint);
		this.panel1.Controls.Add(this.buttonCancel);
		this.panel1.Controls.Add(this.buttonStart);
		this.panel1.Controls.Add(this.label9);
		this.panel1.Controls.Add(this.labelFilesError);
		this.panel1.Controls.Add(this.labelFilesWarning);
		this.panel1.Controls.Add(this.labelFilesOK);
		this.panel1.Controls.Add(this.buttonError);
		this.panel1.Controls.Add(this.buttonWarning);
		this.panel1.Controls.Add(this.buttonOK);
		this.panel1.Controls.Add(this.label5);
		this.panel1.Controls.Add(this.textBox1);
		this.panel1.Controls.Add(this.labelFilesProgres);
		this.panel1.Controls.Add(this.label3);
		this.panel1.Controls.Add(this.progressBar1);
		this.panel1.Controls.Add(this.labelTotalFiles);
		this.panel1.Controls.Add(this.label1);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(2, 2);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(914, 591);
		this.panel1.TabIndex = 0;
		this.label4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
		this.label4.ForeColor = System.Drawing.Color.Silver;
		this.label4.Location = new System.Drawing.Point(444, 300);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(467, 18);
		this.label4.TabIndex = 343;
		this.label4.Tag = "FontSize-1";
		this.label4.Text = "Kliknij dwukrotnie w log aby go wyświetlić w większym oknie.";
		this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.label4.Click += new System.EventHandler(textBox1_DoubleClick);
		this.label2.AutoSize = true;
		this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
		this.label2.ForeColor = System.Drawing.Color.Silver;
		this.label2.Location = new System.Drawing.Point(25, 274);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(339, 18);
		this.label2.TabIndex = 342;
		this.label2.Tag = "FontSize-1";
		this.label2.Text = "Kliknij w dowolną ikonkę aby wyświetlić informacje";
		this.buttonPrint.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.buttonPrint.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.buttonPrint.Image = PDF_Printer3.Properties.Resources.printer;
		this.buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.buttonPrint.Location = new System.Drawing.Point(745, 243);
		this.buttonPrint.Name = "buttonPrint";
		this.buttonPrint.Padding = new System.Windows.Forms.Padding(10, 0, 15, 0);
		this.buttonPrint.Size = new System.Drawing.Size(142, 49);
		this.buttonPrint.TabIndex = 341;
		this.buttonPrint.Text = "Drukuj";
		this.buttonPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.buttonPrint.UseVisualStyleBackColor = true;
		this.buttonPrint.Visible = false;
		this.buttonPrint.Click += new System.EventHandler(buttonPrint_Click);
		this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.buttonCancel.Image = PDF_Printer3.Properties.Resources.Very_Small_Arrow_Right2;
		this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.buttonCancel.Location = new System.Drawing.Point(745, 180);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Padding = new System.Windows.Forms.Padding(10, 0, 15, 0);
		this.buttonCancel.Size = new System.Drawing.Size(142, 49);
		this.buttonCancel.TabIndex = 340;
		this.buttonCancel.Text = "Stop";
		this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.buttonCancel.UseVisualStyleBackColor = true;
		this.buttonCancel.Visible = false;
		this.buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
		this.buttonStart.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.buttonStart.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.buttonStart.Image = PDF_Printer3.Properties.Resources.Very_Small_Arrow_Right2;
		this.buttonStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.buttonStart.Location = new System.Drawing.Point(745, 116);
		this.buttonStart.Name = "buttonStart";
		this.buttonStart.Padding = new System.Windows.Forms.Padding(10, 0, 15, 0);
		this.buttonStart.Size = new System.Drawing.Size(142, 49);
		this.buttonStart.TabIndex = 339;
		this.buttonStart.Text = "Start";
		this.buttonStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.buttonStart.UseVisualStyleBackColor = true;
		this.buttonStart.Click += new System.EventHandler(buttonStart_Click);
		this.label9.AutoSize = true;
		this.label9.Location = new System.Drawing.Point(24, 109);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(113, 20);
		this.label9.TabIndex = 338;
		this.label9.Text = "Status plików:";
		this.labelFilesError.AutoSize = true;
		this.labelFilesError.Location = new System.Drawing.Point(90, 243);
		this.labelFilesError.Name = "labelFilesError";
		this.labelFilesError.Size = new System.Drawing.Size(15, 20);
		this.labelFilesError.TabIndex = 337;
		this.labelFilesError.Text = "-";
		this.labelFilesWarning.AutoSize = true;
		this.labelFilesWarning.Location = new System.Drawing.Point(90, 194);
		this.labelFilesWarning.Name = "labelFilesWarning";
		this.labelFilesWarning.Size = new System.Drawing.Size(15, 20);
		this.labelFilesWarning.TabIndex = 336;
		this.labelFilesWarning.Text = "-";
		this.labelFilesOK.AutoSize = true;
		this.labelFilesOK.Location = new System.Drawing.Point(90, 145);
		this.labelFilesOK.Name = "labelFilesOK";
		this.labelFilesOK.Size = new System.Drawing.Size(15, 20);
		this.labelFilesOK.TabIndex = 335;
		this.labelFilesOK.Text = "-";
		this.buttonError.BackgroundImage = PDF_Printer3.Properties.Resources.Very_Small_Symbol_Check;
		this.buttonError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
		this.buttonError.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		this.buttonError.FlatAppearance.BorderSize = 0;
		this.buttonError.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
		this.buttonError.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.buttonError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.buttonError.Location = new System.Drawing.Point(48, 238);
		this.buttonError.Margin = new System.Windows.Forms.Padding(2);
		this.buttonError.Name = "buttonError";
		this.buttonError.Padding = new System.Windows.Forms.Padding(2);
		this.buttonError.Size = new System.Drawing.Size(31, 31);
		this.buttonError.TabIndex = 334;
		this.buttonError.UseVisualStyleBackColor = true;
		this.buttonError.Click += new System.EventHandler(buttonError_Click);
		this.buttonWarning.BackgroundImage = PDF_Printer3.Properties.Resources.Very_Small_Symbol_Check;
		this.buttonWarning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
		this.buttonWarning.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		this.buttonWarning.FlatAppearance.BorderSize = 0;
		this.buttonWarning.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
		this.buttonWarning.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.buttonWarning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.buttonWarning.Location = new System.Drawing.Point(48, 189);
		this.buttonWarning.Margin = new System.Windows.Forms.Padding(2);
		this.buttonWarning.Name = "buttonWarning";
		this.buttonWarning.Padding = new System.Windows.Forms.Padding(2);
		this.buttonWarning.Size = new System.Drawing.Size(31, 31);
		this.buttonWarning.TabIndex = 333;
		this.buttonWarning.UseVisualStyleBackColor = true;
		this.buttonWarning.Click += new System.EventHandler(buttonWarning_Click);
		this.buttonOK.BackgroundImage = PDF_Printer3.Properties.Resources.Very_Small_Symbol_Check;
		this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
		this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		this.buttonOK.FlatAppearance.BorderSize = 0;
		this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
		this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.buttonOK.Location = new System.Drawing.Point(48, 140);
		this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Padding = new System.Windows.Forms.Padding(2);
		this.buttonOK.Size = new System.Drawing.Size(31, 31);
		this.buttonOK.TabIndex = 332;
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += new System.EventHandler(buttonOK_Click);
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(4, 300);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(37, 20);
		this.label5.TabIndex = 6;
		this.label5.Text = "Log";
		this.textBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.textBox1.Font = new System.Drawing.Font("Courier New", 10.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
		this.textBox1.Location = new System.Drawing.Point(3, 323);
		this.textBox1.Multiline = true;
		this.textBox1.Name = "textBox1";
		this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.textBox1.Size = new System.Drawing.Size(908, 265);
		this.textBox1.TabIndex = 5;
		this.textBox1.Text = resources.GetString("textBox1.Text");
		this.textBox1.WordWrap = false;
		this.textBox1.DoubleClick += new System.EventHandler(textBox1_DoubleClick);
		this.labelFilesProgres.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.labelFilesProgres.AutoSize = true;
		this.labelFilesProgres.Location = new System.Drawing.Point(803, 61);
		this.labelFilesProgres.Name = "labelFilesProgres";
		this.labelFilesProgres.Size = new System.Drawing.Size(46, 20);
		this.labelFilesProgres.TabIndex = 4;
		this.labelFilesProgres.Text = "0 z 0";
		this.label3.Location = new System.Drawing.Point(24, 58);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(140, 26);
		this.label3.TabIndex = 3;
		this.label3.Text = "Postęp:";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.progressBar1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.progressBar1.Location = new System.Drawing.Point(174, 58);
		this.progressBar1.Name = "progressBar1";
		this.progressBar1.Size = new System.Drawing.Size(609, 23);
		this.progressBar1.TabIndex = 2;
		this.labelTotalFiles.AutoSize = true;
		this.labelTotalFiles.Location = new System.Drawing.Point(170, 19);
		this.labelTotalFiles.Name = "labelTotalFiles";
		this.labelTotalFiles.Size = new System.Drawing.Size(15, 20);
		this.labelTotalFiles.TabIndex = 1;
		this.labelTotalFiles.Text = "-";
		this.label1.Location = new System.Drawing.Point(24, 16);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(140, 26);
		this.label1.TabIndex = 0;
		this.label1.Text = "Ilość plików:";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.timerClose.Interval = 300;
		this.timerClose.Tick += new System.EventHandler(timerClose_Tick);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.ClientSize = new System.Drawing.Size(918, 595);
		this.Controls.Add(this.panel1);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.Name = "checkListFiles";
		this.Padding = new System.Windows.Forms.Padding(2);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.Text = "Sprawdzanie poprawności plików do wydruku";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(checkListFiles_FormClosing);
		this.Load += new System.EventHandler(checkListFiles_Load);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.ResumeLayout(false);
	}
}
