/*
 * Hosts a scheduled-command list in the first column of a table layout and shows a single detail
 * panel beside it in the second column when the list raises Add or Edit. The detail panel is
 * created on first need and kept in commandDetailPanel until its Disposed event clears the field,
 * so the next request builds a fresh one. A DataChanghed event from the detail panel makes the
 * list run ExecutePush.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using TordaTor;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP.Profiles;
namespace TordaTor.Devices.Display.ScheduledCommands
{
	/// <summary>
	/// Summary description for DisplayScheduledCommandsPanel.
	/// </summary>
	public class DisplayScheduledCommandsPanel : BasePanel
	{
		private Pridero.Systems.Protocols.DNP.DMPMenuFunction scheduledCmdFunction;
		private DisplayScheduledCommandsDetailPanel commandDetailPanel;

		// Required designer variable.
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TableLayoutPanel DetailPanel;
		private DisplayScheduledCommandsListPanel ListScheduledCommands;

		public DisplayScheduledCommandsPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The menu function given here goes to the list on LoadData and to the detail panel on
		/// every Add or Edit; the parameterless constructor leaves it null.
		/// </summary>
		public DisplayScheduledCommandsPanel(Pridero.Systems.Protocols.DNP.DMPMenuFunction scheduledCmdFunction)
		{
			InitializeComponent();
			this.scheduledCmdFunction = scheduledCmdFunction;
		}

		private void OnDispose()
		{
			 CloseCommandDetail();
		}

		private void CloseCommandDetail()
		{
			if (commandDetailPanel != null)
			{
				commandDetailPanel.Close();
			}
		}

		public void LoadData()
		{
			ListScheduledCommands.LoadData(scheduledCmdFunction); 
		}

		private DisplayScheduledCommandsDetailPanel CreateNewDetailPanel()
		{
			DisplayScheduledCommandsDetailPanel scDetailPanel = new DisplayScheduledCommandsDetailPanel();
			scDetailPanel.Dock = DockStyle.Fill;
			// Clearing the field on disposal keeps Add and Edit from reloading a disposed panel.
			scDetailPanel.Disposed += new EventHandler(commandDetailPanel_Disposed);
			scDetailPanel.DataChanghed += new TordaTor.Devices.Display.ScheduledCommands.DisplayScheduledCommandsDetailPanel.DataChanghedHandler(DetailPanel_DataChanghed);
			return scDetailPanel;
		}

		private void DetailPanel_DataChanghed()
		{
			ListScheduledCommands.ExecutePush();
		}

		private void ListScheduledCommands_AddClick(Pridero.Systems.Protocols.DNP.DNPAddress address)
		{
			if (commandDetailPanel == null)
			{
				commandDetailPanel = CreateNewDetailPanel();
			}
			// Add starts from a blank command that carries only the clicked address and the
			// Display event type.
			DisplaySchedulerCommand wCommand = new DisplaySchedulerCommand();
			wCommand.Address = address;
			wCommand.EventType = DeviceEventTypeEnum.Display;
			// The detail panel receives the same model and reference device that the list holds.
			commandDetailPanel.LoadData(this.scheduledCmdFunction, ListScheduledCommands.Model, ListScheduledCommands.ReferenceDevice, wCommand);
			DetailPanel.Controls.Add(commandDetailPanel, 1, 0);
		}

		private void ListScheduledCommands_EditClick(DisplaySchedulerCommand command)
		{
			if (commandDetailPanel == null)
			{
				commandDetailPanel = CreateNewDetailPanel();
			}
			commandDetailPanel.LoadData(this.scheduledCmdFunction, ListScheduledCommands.Model, ListScheduledCommands.ReferenceDevice, command);
			DetailPanel.Controls.Add(commandDetailPanel, 1, 0);
		}

		private void commandDetailPanel_Disposed(object sender, System.EventArgs e)
		{
			commandDetailPanel = null;
		}

		private void ListScheduledCommands_CloseDetailClick()
		{
			CloseCommandDetail();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Asks any open detail panel to close as part of disposal, after the designer
				// components are released.
				OnDispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayScheduledCommandsPanel));
			this.DetailPanel = new System.Windows.Forms.TableLayoutPanel();
			this.ListScheduledCommands = new TordaTor.Devices.Display.ScheduledCommands.DisplayScheduledCommandsListPanel();
			this.MainPanel.SuspendLayout();
			this.Header.SuspendLayout();
			this.DetailPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// FooterPanel
			// 
			resources.ApplyResources(this.FooterPanel, "FooterPanel");
			// 
			// Separator
			// 
			resources.ApplyResources(this.Separator, "Separator");
			// 
			// TitleLbl
			// 
			resources.ApplyResources(this.TitleLbl, "TitleLbl");
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.DetailPanel);
			resources.ApplyResources(this.MainPanel, "MainPanel");
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// DetailPanel
			// 
			resources.ApplyResources(this.DetailPanel, "DetailPanel");
			this.DetailPanel.Controls.Add(this.ListScheduledCommands, 0, 0);
			this.DetailPanel.Name = "DetailPanel";
			// 
			// ListScheduledCommands
			// 
			this.ListScheduledCommands.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.ListScheduledCommands, "ListScheduledCommands");
			this.ListScheduledCommands.Name = "ListScheduledCommands";
			this.ListScheduledCommands.CloseDetailClick += new TordaTor.Devices.Display.ScheduledCommands.DisplayScheduledCommandsListPanel.CloseDetailClickHandler(this.ListScheduledCommands_CloseDetailClick);
			this.ListScheduledCommands.AddClick += new TordaTor.Devices.Display.ScheduledCommands.DisplayScheduledCommandsListPanel.AddClickHandler(this.ListScheduledCommands_AddClick);
			this.ListScheduledCommands.EditClick += new TordaTor.Devices.Display.ScheduledCommands.DisplayScheduledCommandsListPanel.EditClickHandler(this.ListScheduledCommands_EditClick);
			// 
			// DisplayScheduledCommandsPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "DisplayScheduledCommandsPanel";
			this.MainPanel.ResumeLayout(false);
			this.Header.ResumeLayout(false);
			this.DetailPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
