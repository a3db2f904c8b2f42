/*
 * Shows a device's detail view with a footer whose buttons change with a context value (Empty,
 * Functions, Config or Save). Code sets currentContext, directly or through SetBottomButtonsState,
 * and RefreshContext then switches button visibility to match. The File and Impianto buttons
 * rebuild their context menus on every click and open them just above the button. Menu items pass
 * load, save, add and open requests to the DeviceModuleController. After a configuration is opened
 * or applied, the context becomes Config if the installation controller still reports an open
 * config panel, and Functions otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Common;
using Franson.BlueTools;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Installations;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices
{
	public class DeviceDetailPanel : BasePanel
	{
		#region Event definition
		/// <summary>
		/// Raised only by btnSaveToFile_Click, with that button as sender; the button is visible
		/// only in the Save context.
		/// </summary>
		public event EventHandler SaveClick = null;
		#endregion

		#region Enumerati
		/// <summary>
		/// Each value picks one footer button set in RefreshContext; Empty hides all four
		/// switchable buttons.
		/// </summary>
		public enum DetailContextEnum
		{
			Empty,
			Functions,
			Config,
			Save
		}
		#endregion

		#region private fields
		/// <summary>
		/// Read only by RefreshContext, so assigning it without calling RefreshContext leaves the
		/// footer as it was.
		/// </summary>
		DetailContextEnum currentContext;
		/// <summary>
		/// Supplies the current device and the open, save, close and add operations; assigned only
		/// by the second constructor.
		/// </summary>
		DeviceModuleController moduleController;
		/// <summary>
		/// Written only by the FileOk handlers, which fire only when the user confirms a file, and
		/// read right after ShowDialog returns; a cancelled dialog leaves the null set before it.
		/// </summary>
		string configFilePath;
		#endregion



		#region Constructor
		/// <summary>
		/// Builds the controls only: no controller is assigned and RefreshContext is not called.
		/// </summary>
		public DeviceDetailPanel()
		{
			InitializeComponent();
			
		}
		public DeviceDetailPanel(DeviceModuleController moduleController)
		{
			InitializeComponent();

			this.moduleController=moduleController;
			// Evaluated once here; nothing in this class enables or disables the button again
			// later.
			btnImpianto.Enabled=GetApplicationData.CurrentInstallation!=null;
			btnFileMenu.Renderer=new PrideroToolStripRenderer();
			btnImpiantoMenu.Renderer=new PrideroToolStripRenderer();

			// E' giusto sovrapporre i pulsanti che sono visibili nei diversi contesti
			btnApplicaConfigurazione.Location=btnImpianto.Location;
			// Because three buttons share one spot, RefreshContext shows at most one of
			// btnImpianto, btnApplicaConfigurazione and btnSaveToFile in any context.
			btnSaveToFile.Location=btnImpianto.Location;

			// Starting in Empty hides every switchable button until a caller chooses a context.
			currentContext=DetailContextEnum.Empty;
			this.RefreshContext();
				
		}
		
		#endregion
		#region Event Handler for main form
		/// <summary>
		/// The detail is closed first, so the check that follows sees whether a config panel is
		/// still open and picks Config or Functions from that.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			moduleController.CloseDeviceDetail();
			if(GetInstallationController.GetConfigPanel!=null)
				SetBottomButtonsState(DetailContextEnum.Config);
			else
				SetBottomButtonsState(DetailContextEnum.Functions);
		}
		
		private void dlgSaveDeviceConfig_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			configFilePath=dlgSaveDeviceConfig.FileName;
		}
		private void dlgLoadDeviceConfig_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			configFilePath=dlgLoadDeviceConfig.FileName;
		}
		private void btnFile_Click(object sender, EventArgs e)
		{
			this.BuildFileMenu(this.btnFileMenu);
			this.ShowContextMenu((PrideroButton)sender,this.btnFileMenu);
		}
		private void btnImpianto_Click(object sender, EventArgs e)
		{
			OViewInstallation currentInstallation=GetApplicationData.CurrentInstallation;
			this.BuildInstallationMenu(this.btnImpiantoMenu,currentInstallation,this.moduleController.CurrentDevice);
			this.ShowContextMenu((PrideroButton)sender,this.btnImpiantoMenu);
		}
		private void mnuItemFileLoadConfiguration_Click(object sender, EventArgs e)
		{
			configFilePath=null;
			// The dialog result is ignored; the chosen path arrives through
			// dlgLoadDeviceConfig_FileOk.
			dlgLoadDeviceConfig.ShowDialog();	
			if(!String.IsNullOrEmpty(configFilePath))
			{
				this.moduleController.OpenDeviceConfig(configFilePath);
				// Appena aperto il config panel devo cambiare i pulsanti sotto
				if(GetInstallationController.GetConfigPanel!=null)
					SetBottomButtonsState(DetailContextEnum.Config);
				else
					SetBottomButtonsState(DetailContextEnum.Functions);

			}
		}
		/// <summary>
		/// Public entry point for other code to switch the footer; sets the context and repaints
		/// the buttons in one step.
		/// </summary>
		public void SetBottomButtonsState(DetailContextEnum context)
		{
			this.currentContext=context;
			this.RefreshContext();
		}
		
		private void mnuItemFileSaveConfiguration_Click(object sender, EventArgs e)
		{
			configFilePath=null;
			dlgSaveDeviceConfig.ShowDialog();	
			if(!String.IsNullOrEmpty(configFilePath))
			{
				this.moduleController.SaveDeviceConfig(configFilePath);
			}
		}
		#endregion
		#region Metodi relazionati con il menu FILE
		/// <summary>
		/// Clears the designer-made items and rebuilds the menu as a bold title, a separator, then
		/// load and save entries; the 300-pixel width drives text truncation in
		/// SetContextMenuItemText.
		/// </summary>
		private void BuildFileMenu(ContextMenuStrip menuToBuild)
		{
			ToolStripMenuItem menuItem;
			int itemWidth=300;
			menuToBuild.Items.Clear();
			
			menuItem=this.BuildMenuItem(TordaTor.Properties.Resources.FILE_MnuTitle,itemWidth,null);
			menuItem.Font=new Font(menuItem.Font,FontStyle.Bold);
			menuToBuild.Items.Add(menuItem);
			menuToBuild.Items.Add(new ToolStripSeparator());

			menuItem=this.BuildMenuItem(TordaTor.Properties.Resources.FILE_MnuLoadConfiguration,itemWidth,null);
			menuItem.Click+=new EventHandler(this.mnuItemFileLoadConfiguration_Click);
			menuToBuild.Items.Add(menuItem);

			menuItem=this.BuildMenuItem(TordaTor.Properties.Resources.FILE_MnuSaveConfigurazione,itemWidth,null);
			menuItem.Click+=new EventHandler(this.mnuItemFileSaveConfiguration_Click);
			menuToBuild.Items.Add(menuItem);
			
			menuToBuild.Items.Add(new ToolStripMenuItem(""));				
			menuToBuild.Items.RemoveAt(menuToBuild.Items.Count-1);
		}
		#endregion
		#region Metodi Relazionati al menu Impianto
		
		private void AddDeviceToInstallationClicked(object sender, EventArgs e)
		{
			moduleController.AddInstallationDeviceConfig();
			
		}
		private void CompatibleDeviceConfigurationClicked(object sender, EventArgs e)
		{
			// The Tag is the T4DeviceConfig that BuildInstallationMenu attached to the item
			// through BuildMenuItem.
			T4DeviceConfig selectedConfig=(T4DeviceConfig)((ToolStripMenuItem)sender).Tag;
			// Chiude l'eventuale configPanel che rimane aperto da soli
			if(GetApplicationData.MainController.InstallationsModuleController.GetConfigPanel!=null)
				this.GetInstallationController.GetConfigPanel.Close();
			// Quindi si apre il config panel con il device selezionato
			this.moduleController.OpenDeviceConfig(selectedConfig);
			// Appena aperto il config panel devo cambiare i pulsanti sotto
			if(this.GetInstallationController.GetConfigPanel!=null)
				this.SetBottomButtonsState(DetailContextEnum.Config);
			else
				this.SetBottomButtonsState(DetailContextEnum.Functions);


		}

		/// <summary>
		/// With no installation, only the title is shown. Otherwise the menu holds the italic
		/// installation description, a separator, the add-device entry, a separator, then one item
		/// for each compatible config. For example, three configs of which two are compatible give
		/// title, description, separator, add, separator and two config items.
		/// </summary>
		private void BuildInstallationMenu(ContextMenuStrip menuToBuild, OViewInstallation currentInstallation, T4Device currentDevice)
		{
			ToolStripMenuItem menuItem;
			int itemWidth=300;
			menuToBuild.Items.Clear();
			
			menuItem=this.BuildMenuItem(TordaTor.Properties.Resources.INSTALLATION_MnuTitle,itemWidth,null);
			menuItem.Font=new Font(menuItem.Font,FontStyle.Bold);
			menuToBuild.Items.Add(menuItem);
			if(currentInstallation==null)
				return;

			menuItem=this.BuildMenuItem(currentInstallation.Description,itemWidth,null);
			menuItem.Font=new Font(menuItem.Font,FontStyle.Italic);
			menuToBuild.Items.Add(menuItem);
			menuToBuild.Items.Add(new ToolStripSeparator());

			menuItem=this.BuildMenuItem(TordaTor.Properties.Resources.INSTALLATION_MnuAddDevice,itemWidth,null);
			menuItem.Click+= new EventHandler(AddDeviceToInstallationClicked);
			menuToBuild.Items.Add(menuItem);

			//Aggiunge un separatore
			menuToBuild.Items.Add(new ToolStripSeparator());
		
			// Aggiunge alla lista dei device tutti quelli compatibili con l'attuale device selezionato
			foreach(T4DeviceConfig config in currentInstallation.DevicesConfig)
			{
				// Configs failing the compatibility check against the current device get no item,
				// so they cannot be opened from this menu.
				if(config.IsConfigCompatibleWithDevice(GetApplicationData.DeviceManager,currentDevice))
				{
					menuItem=this.BuildMenuItem(config.Description,itemWidth,config);
					menuItem.Click+=new EventHandler(this.CompatibleDeviceConfigurationClicked);
					menuToBuild.Items.Add(menuItem);
				}
			}

			
			menuToBuild.Items.Add(new ToolStripMenuItem(""));				
			menuToBuild.Items.RemoveAt(menuToBuild.Items.Count-1);
		}
		#endregion
		#region Metodi Comuni tra i due menu
		/// <summary>
		/// Costruisce una voce di menu settandone i parametri comuni
		/// </summary>
		private ToolStripMenuItem BuildMenuItem(string text, int width,object tag)
		{
			// Font and Width must be set before SetContextMenuItemText runs, because the
			// truncation length is computed from both.
			ToolStripMenuItem returnItem=new ToolStripMenuItem();
			returnItem.Font=this.Font;
			returnItem.BackColor=System.Drawing.Color.DimGray;
			returnItem.ForeColor=System.Drawing.Color.WhiteSmoke;
			returnItem.Width=width;
			returnItem.Tag=tag;
			this.SetContextMenuItemText(returnItem,text);
			
			return returnItem;
		}
		/// <summary>
		/// Places the menu one pixel above the button in the button's parent coordinates, moving it
		/// left when it would run past the form's client width.
		/// </summary>
		private void ShowContextMenu(PrideroButton button, ContextMenuStrip menu)
		{
			if(menu==null)
				return;



			int gap=1;
			// controlla il posizionamento del menu
			Rectangle btnBounds=button.Bounds;
			Rectangle menuBounds=menu.Bounds;
			Point menuPosition=new Point();
			Rectangle appClientRect=this.ParentForm.ClientRectangle;
			menuPosition.X=btnBounds.Location.X;
			// Example: button X 700, menu width 300, client width 800; 1000 is greater than 800,
			// so X becomes 500 and the menu's right edge meets the client edge.
			if((menuPosition.X+menuBounds.Width)>appClientRect.Width)
				menuPosition.X=Convert.ToInt32(Math.Abs(appClientRect.Width-menuBounds.Width));
			// Example: button Y 10, menu height 120, gap 1 give Y = -111, so the menu's bottom
			// sits one pixel above the button's top.
			menuPosition.Y=btnBounds.Location.Y-(menuBounds.Size.Height+gap);
			menu.Show(button.Parent,menuPosition,ToolStripDropDownDirection.Default);
			
		}
		/// <summary>
		/// Fits the text to the item's width by counting how many "0" glyphs fit. Longer text is
		/// cut and shown with "..." and the full text goes in the tooltip. A null or empty
		/// description leaves the item text unset.
		/// </summary>
		private void SetContextMenuItemText(ToolStripItem menuItem,string desc)
		{
			if(String.IsNullOrEmpty(desc))
				return;
			// Identifica la larghezza del menu
			Graphics gr=this.CreateGraphics();
			SizeF size=gr.MeasureString(desc,menuItem.Font);
			float mediumWidth=gr.MeasureString("0",menuItem.Font).Width;
			float maxItemTextLength=menuItem.Width/mediumWidth;
			// Convert.ToInt32 rounds half to even. Example: width 300 and a "0" 8 pixels wide give
			// 37.5, which becomes 38, so a 50-character description shows its first 38 characters
			// plus "...".
			int maxItemCharsLength=Convert.ToInt32(maxItemTextLength);
			if(desc.Length>maxItemCharsLength)
			{
				menuItem.Text=desc.Substring(0,Convert.ToInt32(maxItemCharsLength))+"...";
				menuItem.ToolTipText=desc;
			}
			else
			{
				menuItem.Text=desc;
				menuItem.ToolTipText="";
			}


		}
		#endregion
		#region Metodi Protetti di utilita'
		/// <summary>
		/// Fornisce il riferimento al module controller per il modulo installazione
		/// </summary>
		protected InstallationsModuleController GetInstallationController
		{
			get
			{
				return GetApplicationData.MainController.InstallationsModuleController;
			}
		}
		#endregion
		#region Pulsanti in basso
		/// <summary>
		/// Only when the config panel reports a successful save is the detail closed and the
		/// context recomputed; a failed save leaves the footer in Config.
		/// </summary>
		private void btnApplicaConfigurazione_Click(object sender, EventArgs e)
		{
			if(GetInstallationController.GetConfigPanel.SaveDeviceConfig())
			{
				moduleController.CloseDeviceDetail();
				if(GetInstallationController.GetConfigPanel!=null)
					this.currentContext=DetailContextEnum.Config;
				else
					this.currentContext=DetailContextEnum.Functions;
				this.RefreshContext();
			}
		}
		private void btnSaveToFile_Click(object sender, EventArgs e)
		{
			if(this.SaveClick!=null)
				SaveClick(sender,e);
		}

		#endregion
		#region Gestione dei contesti
		/// <summary>
		/// Hides File and Impianto whenever they would not apply. In Functions they stay hidden
		/// only for a T4RadioDevice whose IsOperaKeysLocked is true; any other device, or no
		/// device, shows both. Visibility here is separate from btnImpianto.Enabled, which the
		/// constructor sets.
		/// </summary>
		void RefreshContext()
		{
			T4RadioDevice theRadioDevice;
			switch(this.currentContext)
			{
				case DetailContextEnum.Empty:
					btnFile.Visible=false;btnImpianto.Visible=false;
					btnApplicaConfigurazione.Visible=false;
					btnSaveToFile.Visible=false;
					break;
				case DetailContextEnum.Functions:
					// Se il dispositivo e'  chiuso in un cassetto non visualizza i pulsanti file e impianto
					theRadioDevice=this.moduleController.CurrentDevice as T4RadioDevice;
					if(theRadioDevice!=null && theRadioDevice.IsOperaKeysLocked)
					{
						btnFile.Visible=false;btnImpianto.Visible=false;
					}
					else
					{
						btnFile.Visible=true;btnImpianto.Visible=true;
					}
					btnApplicaConfigurazione.Visible=false;
					btnSaveToFile.Visible=false;
					break;
				case DetailContextEnum.Config:
					btnFile.Visible=false;btnImpianto.Visible=false;
					btnApplicaConfigurazione.Visible=true;
					btnSaveToFile.Visible=false;
					break;
				case DetailContextEnum.Save:
					btnFile.Visible=false;btnImpianto.Visible=false;
					btnApplicaConfigurazione.Visible=false;
					btnSaveToFile.Visible=true;
					break;

			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Owns the two context menus created with it, which Dispose releases.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private PrideroButton btnBack;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		public DeviceMenuPanel DeviceMenuPanel;
		public System.Windows.Forms.Panel FunctionValuePanel;
		public System.Windows.Forms.Panel DevicePanel;
		private System.Windows.Forms.SaveFileDialog dlgSaveDeviceConfig;
		private System.Windows.Forms.OpenFileDialog dlgLoadDeviceConfig;
		private PrideroButton btnFile;
		private System.Windows.Forms.ContextMenuStrip btnFileMenu;
		private System.Windows.Forms.ToolStripMenuItem mnuItemFileLoadConfiguration;
		private System.Windows.Forms.ToolStripMenuItem mnuItemFileSaveConfiguration;
		private System.Windows.Forms.ToolStripMenuItem mnuItemFileTitle;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private PrideroButton btnImpianto;
		private System.Windows.Forms.ContextMenuStrip btnImpiantoMenu;
		private System.Windows.Forms.ToolStripMenuItem mnuItemImpiantoTitle;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private PrideroButton btnApplicaConfigurazione;
		private PrideroButton btnSaveToFile;

		/// <summary>
		/// Disposing the container releases the context menus it owns, before the base panel
		/// disposes its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The menu items added here are replaced on the first click, because BuildFileMenu and
		/// BuildInstallationMenu clear the menus and rebuild them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(DeviceDetailPanel));
			this.btnBack=new PrideroButton();
			this.tableLayoutPanel1=new System.Windows.Forms.TableLayoutPanel();
			this.DeviceMenuPanel=new DeviceMenuPanel();
			this.FunctionValuePanel=new System.Windows.Forms.Panel();
			this.DevicePanel=new System.Windows.Forms.Panel();
			this.dlgSaveDeviceConfig=new System.Windows.Forms.SaveFileDialog();
			this.dlgLoadDeviceConfig=new System.Windows.Forms.OpenFileDialog();
			this.btnFile=new PrideroButton();
			this.btnFileMenu=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuItemFileTitle=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1=new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6=new System.Windows.Forms.ToolStripSeparator();
			this.mnuItemFileLoadConfiguration=new System.Windows.Forms.ToolStripMenuItem();
			this.mnuItemFileSaveConfiguration=new System.Windows.Forms.ToolStripMenuItem();
			this.btnImpiantoMenu=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuItemImpiantoTitle=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4=new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2=new System.Windows.Forms.ToolStripSeparator();
			this.btnImpianto=new PrideroButton();
			this.btnApplicaConfigurazione=new PrideroButton();
			this.btnSaveToFile=new PrideroButton();
			this.FooterPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.Header.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.btnFileMenu.SuspendLayout();
			this.btnImpiantoMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// FooterPanel
			// 
			this.FooterPanel.Controls.Add(this.btnSaveToFile);
			this.FooterPanel.Controls.Add(this.btnApplicaConfigurazione);
			this.FooterPanel.Controls.Add(this.btnImpianto);
			this.FooterPanel.Controls.Add(this.btnFile);
			this.FooterPanel.Controls.Add(this.btnBack);
			resources.ApplyResources(this.FooterPanel,"FooterPanel");
			// 
			// Separator
			// 
			resources.ApplyResources(this.Separator,"Separator");
			// 
			// TitleLbl
			// 
			resources.ApplyResources(this.TitleLbl,"TitleLbl");
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.tableLayoutPanel1);
			this.MainPanel.Controls.Add(this.DevicePanel);
			resources.ApplyResources(this.MainPanel,"MainPanel");
			// 
			// Header
			// 
			resources.ApplyResources(this.Header,"Header");
			// 
			// btnBack
			// 
			resources.ApplyResources(this.btnBack,"btnBack");
			this.btnBack.BackColor=System.Drawing.Color.Black;
			this.btnBack.BorderColor=System.Drawing.Color.Black;
			this.btnBack.DialogResult=System.Windows.Forms.DialogResult.None;
			this.btnBack.DisabledColor=System.Drawing.Color.FromArgb(64,64,64);
			this.btnBack.ExtraData=null;
			this.btnBack.Focusable=true;
			this.btnBack.FocusedBorderColor=System.Drawing.Color.Orange;
			this.btnBack.ForeColor=System.Drawing.Color.Gray;
			this.btnBack.GlassEffect=true;
			this.btnBack.ImageIndex=0;
			this.btnBack.ImageList=null;
			this.btnBack.IsDefault=false;
			this.btnBack.IsTabButton=false;
			this.btnBack.KeyCode=System.Windows.Forms.Keys.None;
			this.btnBack.Name="btnBack";
			this.btnBack.RoundFactor=0;
			this.btnBack.ShadowColor=System.Drawing.Color.Black;
			this.btnBack.ShapeStyle=default(ObviVanButtonShapeStyle);
			this.btnBack.TextAlignment=System.Drawing.StringAlignment.Center;
			this.btnBack.TextColor=System.Drawing.Color.White;
			this.btnBack.ToggleButton=false;
			this.btnBack.UseDisabledImage=false;
			this.btnBack.UseStyle=true;
			this.btnBack.Click+=new System.EventHandler(this.btnBack_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1,"tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.DeviceMenuPanel,0,0);
			this.tableLayoutPanel1.Controls.Add(this.FunctionValuePanel,1,0);
			this.tableLayoutPanel1.Name="tableLayoutPanel1";
			// 
			// DeviceMenuPanel
			// 
			this.DeviceMenuPanel.BackColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.DeviceMenuPanel,"DeviceMenuPanel");
			this.DeviceMenuPanel.Name="DeviceMenuPanel";
			// 
			// FunctionValuePanel
			// 
			this.FunctionValuePanel.BackgroundImage=TordaTor.Properties.Resources.back_about;
			resources.ApplyResources(this.FunctionValuePanel,"FunctionValuePanel");
			this.FunctionValuePanel.Name="FunctionValuePanel";
			// 
			// DevicePanel
			// 
			this.DevicePanel.BackColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.DevicePanel,"DevicePanel");
			this.DevicePanel.MinimumSize=new System.Drawing.Size(785,183);
			this.DevicePanel.Name="DevicePanel";
			// 
			// dlgSaveDeviceConfig
			// 
			this.dlgSaveDeviceConfig.DefaultExt="ovi";
			resources.ApplyResources(this.dlgSaveDeviceConfig,"dlgSaveDeviceConfig");
			this.dlgSaveDeviceConfig.FileOk+=new System.ComponentModel.CancelEventHandler(this.dlgSaveDeviceConfig_FileOk);
			// 
			// dlgLoadDeviceConfig
			// 
			this.dlgLoadDeviceConfig.DefaultExt="*.ovi";
			resources.ApplyResources(this.dlgLoadDeviceConfig,"dlgLoadDeviceConfig");
			this.dlgLoadDeviceConfig.FileOk+=new System.ComponentModel.CancelEventHandler(this.dlgLoadDeviceConfig_FileOk);
			// 
			// btnFile
			// 
			resources.ApplyResources(this.btnFile,"btnFile");
			this.btnFile.BackColor=System.Drawing.Color.Black;
			this.btnFile.BorderColor=System.Drawing.Color.Black;
			this.btnFile.DialogResult=System.Windows.Forms.DialogResult.None;
			this.btnFile.DisabledColor=System.Drawing.Color.FromArgb(64,64,64);
			this.btnFile.ExtraData=null;
			this.btnFile.Focusable=true;
			this.btnFile.FocusedBorderColor=System.Drawing.Color.Orange;
			this.btnFile.ForeColor=System.Drawing.Color.Gray;
			this.btnFile.GlassEffect=true;
			this.btnFile.ImageIndex=0;
			this.btnFile.ImageList=null;
			this.btnFile.IsDefault=false;
			this.btnFile.IsTabButton=false;
			this.btnFile.KeyCode=System.Windows.Forms.Keys.None;
			this.btnFile.Name="btnFile";
			this.btnFile.RoundFactor=0;
			this.btnFile.ShadowColor=System.Drawing.Color.Black;
			this.btnFile.ShapeStyle=default(ObviVanButtonShapeStyle);
			this.btnFile.TextAlignment=System.Drawing.StringAlignment.Center;
			this.btnFile.TextColor=System.Drawing.Color.White;
			this.btnFile.ToggleButton=false;
			this.btnFile.UseDisabledImage=false;
			this.btnFile.UseStyle=true;
			this.btnFile.Click+=new System.EventHandler(this.btnFile_Click);
			// 
			// btnFileMenu
			// 
			this.btnFileMenu.BackColor=System.Drawing.Color.DimGray;
			this.btnFileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuItemFileTitle,
				this.toolStripSeparator1,
				this.toolStripSeparator6,
				this.mnuItemFileLoadConfiguration,
				this.mnuItemFileSaveConfiguration});
			this.btnFileMenu.Name="btnFileMenu";
			this.btnFileMenu.RenderMode=System.Windows.Forms.ToolStripRenderMode.System;
			this.btnFileMenu.ShowImageMargin=false;
			resources.ApplyResources(this.btnFileMenu,"btnFileMenu");
			// 
			// mnuItemFileTitle
			// 
			resources.ApplyResources(this.mnuItemFileTitle,"mnuItemFileTitle");
			this.mnuItemFileTitle.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.mnuItemFileTitle.Name="mnuItemFileTitle";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.BackColor=System.Drawing.Color.Black;
			this.toolStripSeparator1.ForeColor=System.Drawing.Color.Black;
			this.toolStripSeparator1.Name="toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1,"toolStripSeparator1");
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.BackColor=System.Drawing.Color.Black;
			this.toolStripSeparator6.ForeColor=System.Drawing.Color.Black;
			this.toolStripSeparator6.Name="toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6,"toolStripSeparator6");
			// 
			// mnuItemFileLoadConfiguration
			// 
			this.mnuItemFileLoadConfiguration.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.mnuItemFileLoadConfiguration.Name="mnuItemFileLoadConfiguration";
			resources.ApplyResources(this.mnuItemFileLoadConfiguration,"mnuItemFileLoadConfiguration");
			this.mnuItemFileLoadConfiguration.Click+=new System.EventHandler(this.mnuItemFileLoadConfiguration_Click);
			// 
			// mnuItemFileSaveConfiguration
			// 
			this.mnuItemFileSaveConfiguration.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.mnuItemFileSaveConfiguration.Name="mnuItemFileSaveConfiguration";
			resources.ApplyResources(this.mnuItemFileSaveConfiguration,"mnuItemFileSaveConfiguration");
			this.mnuItemFileSaveConfiguration.Click+=new System.EventHandler(this.mnuItemFileSaveConfiguration_Click);
			// 
			// btnImpiantoMenu
			// 
			this.btnImpiantoMenu.BackColor=System.Drawing.Color.DimGray;
			this.btnImpiantoMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuItemImpiantoTitle,
				this.toolStripSeparator4,
				this.toolStripSeparator2});
			this.btnImpiantoMenu.Name="btnFileMenu";
			this.btnImpiantoMenu.RenderMode=System.Windows.Forms.ToolStripRenderMode.System;
			this.btnImpiantoMenu.ShowImageMargin=false;
			resources.ApplyResources(this.btnImpiantoMenu,"btnImpiantoMenu");
			// 
			// mnuItemImpiantoTitle
			// 
			resources.ApplyResources(this.mnuItemImpiantoTitle,"mnuItemImpiantoTitle");
			this.mnuItemImpiantoTitle.ForeColor=System.Drawing.Color.WhiteSmoke;
			this.mnuItemImpiantoTitle.Name="mnuItemImpiantoTitle";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.BackColor=System.Drawing.Color.Black;
			this.toolStripSeparator4.ForeColor=System.Drawing.Color.Black;
			this.toolStripSeparator4.Name="toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4,"toolStripSeparator4");
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.BackColor=System.Drawing.Color.Black;
			this.toolStripSeparator2.ForeColor=System.Drawing.Color.Black;
			this.toolStripSeparator2.Name="toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2,"toolStripSeparator2");
			// 
			// btnImpianto
			// 
			resources.ApplyResources(this.btnImpianto,"btnImpianto");
			this.btnImpianto.BackColor=System.Drawing.Color.Black;
			this.btnImpianto.BorderColor=System.Drawing.Color.Black;
			this.btnImpianto.DialogResult=System.Windows.Forms.DialogResult.None;
			this.btnImpianto.DisabledColor=System.Drawing.Color.FromArgb(64,64,64);
			this.btnImpianto.ExtraData=null;
			this.btnImpianto.Focusable=true;
			this.btnImpianto.FocusedBorderColor=System.Drawing.Color.Orange;
			this.btnImpianto.ForeColor=System.Drawing.Color.Gray;
			this.btnImpianto.GlassEffect=true;
			this.btnImpianto.ImageIndex=0;
			this.btnImpianto.ImageList=null;
			this.btnImpianto.IsDefault=false;
			this.btnImpianto.IsTabButton=false;
			this.btnImpianto.KeyCode=System.Windows.Forms.Keys.None;
			this.btnImpianto.Name="btnImpianto";
			this.btnImpianto.RoundFactor=0;
			this.btnImpianto.ShadowColor=System.Drawing.Color.Black;
			this.btnImpianto.ShapeStyle=default(ObviVanButtonShapeStyle);
			this.btnImpianto.TextAlignment=System.Drawing.StringAlignment.Center;
			this.btnImpianto.TextColor=System.Drawing.Color.White;
			this.btnImpianto.ToggleButton=false;
			this.btnImpianto.UseDisabledImage=false;
			this.btnImpianto.UseStyle=true;
			this.btnImpianto.Click+=new System.EventHandler(this.btnImpianto_Click);
			// 
			// btnApplicaConfigurazione
			// 
			resources.ApplyResources(this.btnApplicaConfigurazione,"btnApplicaConfigurazione");
			this.btnApplicaConfigurazione.BackColor=System.Drawing.Color.Black;
			this.btnApplicaConfigurazione.BorderColor=System.Drawing.Color.Black;
			this.btnApplicaConfigurazione.DialogResult=System.Windows.Forms.DialogResult.None;
			this.btnApplicaConfigurazione.DisabledColor=System.Drawing.Color.FromArgb(64,64,64);
			this.btnApplicaConfigurazione.ExtraData=null;
			this.btnApplicaConfigurazione.Focusable=true;
			this.btnApplicaConfigurazione.FocusedBorderColor=System.Drawing.Color.Orange;
			this.btnApplicaConfigurazione.ForeColor=System.Drawing.Color.Gray;
			this.btnApplicaConfigurazione.GlassEffect=true;
			this.btnApplicaConfigurazione.ImageIndex=0;
			this.btnApplicaConfigurazione.ImageList=null;
			this.btnApplicaConfigurazione.IsDefault=false;
			this.btnApplicaConfigurazione.IsTabButton=false;
			this.btnApplicaConfigurazione.KeyCode=System.Windows.Forms.Keys.None;
			this.btnApplicaConfigurazione.Name="btnApplicaConfigurazione";
			this.btnApplicaConfigurazione.RoundFactor=0;
			this.btnApplicaConfigurazione.ShadowColor=System.Drawing.Color.Black;
			this.btnApplicaConfigurazione.ShapeStyle=default(ObviVanButtonShapeStyle);
			this.btnApplicaConfigurazione.TextAlignment=System.Drawing.StringAlignment.Center;
			this.btnApplicaConfigurazione.TextColor=System.Drawing.Color.White;
			this.btnApplicaConfigurazione.ToggleButton=false;
			this.btnApplicaConfigurazione.UseDisabledImage=false;
			this.btnApplicaConfigurazione.UseStyle=true;
			this.btnApplicaConfigurazione.Click+=new System.EventHandler(this.btnApplicaConfigurazione_Click);
			// 
			// btnSaveToFile
			// 
			resources.ApplyResources(this.btnSaveToFile,"btnSaveToFile");
			this.btnSaveToFile.BackColor=System.Drawing.Color.Black;
			this.btnSaveToFile.BorderColor=System.Drawing.Color.Black;
			this.btnSaveToFile.DialogResult=System.Windows.Forms.DialogResult.None;
			this.btnSaveToFile.DisabledColor=System.Drawing.Color.FromArgb(64,64,64);
			this.btnSaveToFile.ExtraData=null;
			this.btnSaveToFile.Focusable=true;
			this.btnSaveToFile.FocusedBorderColor=System.Drawing.Color.Orange;
			this.btnSaveToFile.ForeColor=System.Drawing.Color.Gray;
			this.btnSaveToFile.GlassEffect=true;
			this.btnSaveToFile.ImageIndex=0;
			this.btnSaveToFile.ImageList=null;
			this.btnSaveToFile.IsDefault=false;
			this.btnSaveToFile.IsTabButton=false;
			this.btnSaveToFile.KeyCode=System.Windows.Forms.Keys.None;
			this.btnSaveToFile.Name="btnSaveToFile";
			this.btnSaveToFile.RoundFactor=0;
			this.btnSaveToFile.ShadowColor=System.Drawing.Color.Black;
			this.btnSaveToFile.ShapeStyle=default(ObviVanButtonShapeStyle);
			this.btnSaveToFile.TextAlignment=System.Drawing.StringAlignment.Center;
			this.btnSaveToFile.TextColor=System.Drawing.Color.White;
			this.btnSaveToFile.ToggleButton=false;
			this.btnSaveToFile.UseDisabledImage=false;
			this.btnSaveToFile.UseStyle=true;
			this.btnSaveToFile.Click+=new System.EventHandler(this.btnSaveToFile_Click);
			// 
			// DeviceDetailPanel
			// 
			resources.ApplyResources(this,"$this");
			this.Name="DeviceDetailPanel";
			this.Controls.SetChildIndex(this.FooterPanel,0);
			this.Controls.SetChildIndex(this.Header,0);
			this.Controls.SetChildIndex(this.MainPanel,0);
			this.FooterPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.Header.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.btnFileMenu.ResumeLayout(false);
			this.btnImpiantoMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
