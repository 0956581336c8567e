/*
 * Wraps an OpenSaveFileDialog so callers can set options once, show the dialog and read back the
 * chosen files. The constructor loads the GLPreview language file and takes the default filter
 * from it, while the properties only store values in fields. ShowDialog builds a fresh dialog on
 * every call, copies those fields into it, shows it modally, stores the outcome in fileName and
 * _fileNames, and then disposes it. Settings therefore carry over between calls, but the dialog
 * instance does not.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using RalneVo.ClassLibraries;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace RalneVo.Synoptic.v2
{
	/// <summary>
	/// Displays a dialog box from which the user can select a file.
	/// </summary>
	/// <returns>DialogResult.Cance on exit with no file selected, DialogResult.Ok on exit with file selected</returns>
	public class TouchFileOpenSave {
        // Private Fields
        private const string defExt = "TCN";

        // Internal Fields
		internal TpaLanguage lang;

        // Private Fields
        private System.ComponentModel.IContainer components;
		private OpenSaveFileDialog ofd;
        private bool _showOnlyRF = false;
		private string initDir = @"C:\";
        private string fileName;
		private string ext;
		/// <summary>
		/// This value holds only until the constructor runs, which always replaces it with
		/// defFilter; defFilter stays null when the language file is missing.
		/// </summary>
		private string filter = LangsDefaultManager.GetDefaultMessage("!251");
		private string title = null;
		private bool   _multiSelect = false;
		private string[] _fileNames;
		private bool   _openType; //if it is a OpenFile form
		/// <summary>
		/// Holds message 251 of the language file and is the baseline that ShouldSerializeFilter
		/// and ResetFilter compare against.
		/// </summary>
		private string defFilter;

        // Colors
        private readonly Color defBackColor = Color.Black;
        private readonly Color defPanelColor = Color.RoyalBlue;
        private readonly Color defDrillColor = Color.Green;
        private readonly Color defRouterColor = Color.Red;
        private readonly Color defSawColor = Color.Yellow;

        #region Private Methods
        public void Dispose(bool disposing)	{
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
        #endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TouchFileOpenSave"/> class.
		/// </summary>
		public TouchFileOpenSave()	{
            // Verifica non richiesta in fase di esecuzione
            if (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime) {
                // Runs only when the component is hosted in a designer, never at run time.
                RalneVo.ClassLibraries.TpaLicense.Validate("RalneVo.GLPreview.v2");
            }

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            //
			// Istanzia il modulo dei linguaggi
			lang = new RalneVo.ClassLibraries.TpaLanguage();
            // Inizializza filtri per lo sfondo 
			ofd = new OpenSaveFileDialog(lang);

			#region Inizializzazione Finestra di Dialogo in linguaggio Corrente
            // When the language file is absent, lang becomes null and defFilter stays null, and
            // that null lang is still handed to every dialog that ShowDialog builds.
            if (File.Exists(RalneVo.ClassLibraries.TpaIni.GetDirLanguage() + "\\GLPreview.xmlng")) {
				lang.OpenRead("GLPreview");
				defFilter = lang.GetMessage(251);
			} else {
				lang = null;
                MessageBox.Show("Language file not found "+RalneVo.ClassLibraries.TpaIni.GetDirLanguage()+"\\GLPreview.xmlng",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			//
			filter = defFilter;
			#endregion
			//
			ext = defExt;
		}

		/// <summary>
		/// Gets or sets whether the dialog box allows multiple files to be selected.
		/// </summary>
		/// <value>If true multiple files can be selected</value>
		/// <remarks>The default for this property is false.</remarks>
		[Description("Ottiene o imposta un valore che indica se la finestra di dialogo consente la selezione multipla di file.")]
		public bool Multiselect		{
			get {return(_multiSelect);}
			set {_multiSelect = value;}
		}

		/// <summary>
		/// Gets the file names of all selected files in the dialog box.
		/// </summary>
		/// <value>List of selected file names</value>
		[Description("Ottiene i nomi di tutti i file selezionati nella finestra di dialogo.")]
		public string[] FileNames		{
			get {return(_fileNames);}
		}

        /// <summary>
        /// Gets or sets whether only RF contests are displayed
        /// </summary>
        /// <value>If set it only RF are files displayed</value>
        [Description("Mostra solo il percorso Raggio Fresato")]
        public bool ShowOnlyRF
        {
            get { return (_showOnlyRF); }
            set { _showOnlyRF = value; }
        }

		/// <summary>
		/// Gets or sets the initial directory displayed by the dialog box.
		/// </summary>
		/// <value>Default is C:\\</value>
		[Description("The initial directory for the dialog.")]
		public string InitialDirectory {
			get { 
					return initDir?.TrimEnd('\\');
				}
			// Falls back to C:\ when the value is null or names no existing folder, then adds a
			// trailing backslash; the getter trims it again, so setting an existing D:\Jobs stores
			// D:\Jobs\ and reads back D:\Jobs.
			set {if (value!=null && Directory.Exists(value))
					initDir = value;
				else
					initDir = @"C:\";
				if(initDir !=null && !initDir.EndsWith(@"\"))
					initDir += @"\";
			}
		}

		/// <summary>
		/// Gets or sets a string containing the file name selected in the dialog box.
		/// </summary>
		[Description("The file first shown in the dialog, or the last one selected by the user.")]
		public string FileName	{
			get { return(fileName); }
			set { fileName = value; }
		}

		/// <summary>
		/// Gets or sets a type open.
		/// </summary>
		[Description("if it is a OpenFile form.")]
		public bool TypeOpen	{
			get { return(_openType); }
			// ShowDialog copies _openType into each new dialog it creates, so the field is the
			// value that takes effect there.
			set {if (ofd != null) ofd.TypeOpen = value; _openType = value;}
		}

		/// <summary>
		/// Gets or sets the current file name filter string, 
		/// which determines the choices that appear in the 
		/// "Save as file type" or "Files of type" box in the dialog box.
		/// </summary>
		[Description("The file filters to display in the dialog, for example, \"CNC files (*.cnc)|*.cnc|All files (*.*)|*.*\".")]
		public string Filter {
			get { return filter; }
			set { filter = value;}
		}

		/// <summary>
		/// Gets or sets the file dialog box title. 
		/// </summary>
		/// <value>Default is "Open"</value>
		[Description("Form Title")]
		public string Title		{
			get { return(title); }
			set { title = value; }
		}

		/// <summary>
		/// Gets or sets the default file name extension. 
		/// </summary>
		/// <value>Default is 'TCN'</value>
		[DefaultValue("TCN")]
		[Description("The default file name extension. if the user types in a file name, this extension is added at the end of the file name if one isn't specified.")]
		public string DefaultExtension	{
			get { return(ext); }
			set {ext = value;}
		}

		/// <summary>
		/// Runs a common dialog box with a default owner. 
		/// </summary>
		/// <returns>Result of DialogResult</returns>
		public DialogResult ShowDialog()			{
			// A new dialog per call means nothing from an earlier showing survives except what
			// these fields hold.
			if (ofd != null)
				ofd.Dispose();
			ofd = new OpenSaveFileDialog(lang);
			ofd.InitDir		= initDir;
			ofd.FileName	= fileName;
			ofd.Filter		= filter;
			ofd.defExt      = ext;
			ofd.TypeOpen    = _openType;
			ofd.StartPosition = FormStartPosition.CenterScreen;
			// Title is copied only when it has been set, so otherwise the dialog keeps its own
			// title.
			if (title!=null)
				ofd.Title   = title;
			
			ofd.Multiselect = _multiSelect;

			// Blocks until the user closes the dialog.
			DialogResult res = ofd.ShowDialog();

			// Only OK updates the results; any other result clears them, so after a cancel
			// FileName is empty and FileNames is null instead of keeping the last selection.
			if (res==DialogResult.OK)	{
				fileName = ofd.FileName;
				_fileNames = ofd.FileNames;
			}
			else	{
				fileName = "";
				_fileNames = null;
			}

			// The instance is released here and rebuilt on the next call.
			ofd.Dispose();
			ofd = null;
			
			return(res);
		}
		
		/// <summary>
		/// Determines whether the Filter property should be persisted.
		/// </summary>
		/// <returns>true if the filter should be persisted</returns>
		public bool ShouldSerializeFilter()	{
			// Follows the Windows Forms designer ShouldSerialize/Reset naming pattern, so the
			// filter is written to designer code only when it differs from the language default.
			return (filter!=defFilter);
		}

		/// <summary>
		/// Resets the Filter property to its default value.
		/// </summary>
		public void ResetFilter()		{
			filter = defFilter;
		}		
	}
}
