/*
 * A list window shows the activity stores returned by ActivityStoreLoader and downloads and
 * installs a chosen one. PopulateList rebuilds one row per store and gets each row's status from
 * ActivityLoader and from the static downloadingStores list. InstallMenuItem_Click marks the store
 * as downloading and starts a background thread that fetches a zip, extracts it beside the
 * executable and reloads activities. That thread then clears the store from downloadingStores and
 * uses Invoke so OnInstallCompleted or OnInstallFailed redraws the list on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ActivityToolbox;
using ActivityStoreLoading;
using litcore;
using litsdk;
using StringResources;

namespace ActivityBrowser
{
	internal class MainForm : Form
	{
		private static MainForm instance;

		/// <summary>
		/// Static, so every form instance shares one loaded store list; the constructor fills it
		/// only while it is empty, and refreshing replaces it.
		/// </summary>
		private static List<ActivityStore> stores;

		/// <summary>
		/// Stores with an install thread running, shared between the UI and worker threads; every
		/// read or change takes a lock on this list.
		/// </summary>
		private static List<ActivityStore> downloadingStores;

		private ListViewItem selectedItem;

		private IContainer components;

		private ListView listView;

		private ColumnHeader columnIndex;

		private ColumnHeader columnName;

		private ColumnHeader columnWebsite;

		private ColumnHeader columnSize;

		private ColumnHeader columnUpdateTime;

		private ColumnHeader columnStatus;

		private ColumnHeader columnDescription;

		private ColumnHeader columnAuthor;

		private ContextMenuStrip contextMenu;

		private ToolStripMenuItem installMenuItem;

		private ToolStripMenuItem uninstallMenuItem;

		private ToolStripMenuItem updateMenuItem;

		private ToolStripSeparator separator1;

		private ToolStripMenuItem refreshMenuItem;

		private ToolStripMenuItem copyUrlMenuItem;

		private ToolStripSeparator separator2;

		/// <summary>
		/// Returns the cached form and builds a new one only when none exists or the last one was
		/// disposed.
		/// </summary>
		public static MainForm GetInstance()
		{
			if (instance == null || instance.IsDisposed)
			{
				instance = new MainForm();
			}
			return instance;
		}

		public MainForm()
		{
			InitializeComponent();
			if (stores.Count == 0)
			{
				stores = ActivityStoreLoader.LoadStores();
			}
		}

		private void ContextMenu_Opening(object sender, CancelEventArgs e)
		{
			if (listView.SelectedItems.Count != 1)
			{
				return;
			}
			ListViewItem listViewItem = listView.SelectedItems[0];
			// Sub-item 7 is the status column: Text is index 0, then name 1, description 2, author
			// 3, website 4, size 5, time 6, status 7. The two compared strings are the statuses
			// PopulateList gives to loaded and downloading stores.
			if (listViewItem.SubItems[7].Text == StringTable.iJJv37ax8o(10242) || listViewItem.SubItems[7].Text == StringTable.iJJv37ax8o(10252))
			{
				installMenuItem.Enabled = false;
				uninstallMenuItem.Enabled = true;
			}
			else
			{
				installMenuItem.Enabled = true;
				uninstallMenuItem.Enabled = false;
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			PopulateList();
		}

		private void PopulateList()
		{
			listView.Items.Clear();
			// Install threads change the downloading list, so a copy is read under its lock.
			List<ActivityStore> downloading;
			lock (downloadingStores)
			{
				downloading = new List<ActivityStore>(downloadingStores);
			}
			int index = 1;
			foreach (ActivityStore store in stores)
			{
				ListViewItem item = new ListViewItem();
				item.Text = index.ToString();
				index++;
				item.SubItems.Add(store.name);
				item.SubItems.Add(store.description);
				item.SubItems.Add(store.author);
				item.SubItems.Add(store.website);
				// A size of 1536 gives 1536 / 1024.0 = 1.5 with the first format, while exactly
				// 1024 still uses the second format unscaled.
				if (store.size > 1024)
				{
					item.SubItems.Add(string.Format(StringTable.iJJv37ax8o(10276), Math.Round(store.size / 1024.0, 2)));
				}
				else
				{
					item.SubItems.Add(string.Format(StringTable.iJJv37ax8o(10262), store.size));
				}
				item.SubItems.Add(store.uptime.ToString(StringTable.iJJv37ax8o(10288)));
				string status;
				// A store already known to ActivityLoader takes precedence over one still listed
				// as downloading.
				if (ActivityLoader.Contains(store.fullname))
				{
					status = StringTable.iJJv37ax8o(10242);
				}
				else if (downloading.Find((ActivityStore s) => s.fullname == store.fullname) != null)
				{
					status = StringTable.iJJv37ax8o(10252);
				}
				else
				{
					status = StringTable.iJJv37ax8o(10312);
				}
				// InstallMenuItem_Click and CopyUrlMenuItem_Click read the store back from the
				// Tag.
				item.Tag = store;
				item.SubItems.Add(status);
				listView.Items.Add(item);
			}
		}

		private void RefreshMenuItem_Click(object sender, EventArgs e)
		{
			stores = ActivityStoreLoader.LoadStores();
			PopulateList();
		}

		private void InstallMenuItem_Click(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count != 1)
			{
				return;
			}
			selectedItem = listView.SelectedItems[0];
			ActivityStore store = selectedItem.Tag as ActivityStore;
			// The store is added before the thread starts so that a refresh during the download
			// still shows it as downloading.
			lock (downloadingStores)
			{
				downloadingStores.Add(store);
			}
			selectedItem.SubItems[7].Text = StringTable.iJJv37ax8o(10252);
			new Thread((ThreadStart)delegate
			{
				try
				{
					using WebClient client = new WebClient();
					byte[] data = client.DownloadData(store.downurl);
					string tempFileName = Path.GetTempFileName();
					File.WriteAllBytes(tempFileName, data);
					// Each entry is written to the base directory under its bare Name, so folders
					// inside the archive are flattened.
					using (ZipArchive archive = ZipFile.OpenRead(tempFileName))
					foreach (ZipArchiveEntry item in archive.Entries)
					{
						using Stream stream = item.Open();
						byte[] content = new byte[item.Length];
						string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, item.Name);
						int offset = 0;
						// Stream.Read can return fewer bytes than asked, so reading loops until
						// the buffer is full or the stream ends.
						while (offset < content.Length)
						{
							int read = stream.Read(content, offset, content.Length - offset);
							if (read <= 0)
							{
								break;
							}
							offset += read;
						}
						// A file that already exists is left as it is and the archive copy is
						// dropped.
						if (!File.Exists(path))
						{
							File.WriteAllBytes(path, content);
						}
					}
					File.Delete(tempFileName);
					ActivityLoader.LoadActivities();
					// If the store is still not loaded after reloading, the exception sends
					// control to the catch block below.
					if (!ActivityLoader.Contains(store.fullname))
					{
						throw new Exception(StringTable.iJJv37ax8o(34844));
					}
					lock (downloadingStores)
					{
						// FindAll returns a separate list, so removing from downloadingStores
						// inside this loop is allowed.
						foreach (ActivityStore downloading in downloadingStores.FindAll((ActivityStore u) => u.fullname == store.fullname))
						{
							downloadingStores.Remove(downloading);
						}
					}
					if (!IsDisposed)
					{
						// Invoke runs the handler on the UI thread, which owns the ListView.
						Invoke(new EventHandler(OnInstallCompleted));
					}
				}
				catch (Exception ex)
				{
					lock (downloadingStores)
					{
						// Every entry with this fullname is removed, so a failed install can be
						// tried again.
						downloadingStores.RemoveAll((ActivityStore u) => u.fullname == store.fullname);
					}
					MessageBox.Show(ex.Message, StringTable.iJJv37ax8o(34856));
					if (!IsDisposed)
					{
						Invoke(new EventHandler(OnInstallFailed));
					}
				}
			}).Start();
		}

		private void CopyUrlMenuItem_Click(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count != 1)
			{
				return;
			}
			selectedItem = listView.SelectedItems[0];
			Clipboard.SetText((selectedItem.Tag as ActivityStore).downurl);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
				return;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listView = new System.Windows.Forms.ListView();
			this.columnIndex = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnDescription = new System.Windows.Forms.ColumnHeader();
			this.columnAuthor = new System.Windows.Forms.ColumnHeader();
			this.columnWebsite = new System.Windows.Forms.ColumnHeader();
			this.columnSize = new System.Windows.Forms.ColumnHeader();
			this.columnUpdateTime = new System.Windows.Forms.ColumnHeader();
			this.columnStatus = new System.Windows.Forms.ColumnHeader();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.installMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uninstallMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnIndex,
			this.columnName,
			this.columnDescription,
			this.columnAuthor,
			this.columnWebsite,
			this.columnSize,
			this.columnUpdateTime,
			this.columnStatus});
			this.listView.ContextMenuStrip = this.contextMenu;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.MultiSelect = false;
			this.listView.Name = StringTable.iJJv37ax8o(10322);
			this.listView.Size = new System.Drawing.Size(987, 685);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			//
			// columnIndex
			//
			this.columnIndex.Text = StringTable.iJJv37ax8o(10348);
			this.columnIndex.Width = 40;
			//
			// columnName
			//
			this.columnName.Text = StringTable.iJJv37ax8o(10356);
			this.columnName.Width = 97;
			//
			// columnDescription
			//
			this.columnDescription.Text = StringTable.iJJv37ax8o(10368);
			this.columnDescription.Width = 406;
			//
			// columnAuthor
			//
			this.columnAuthor.Text = StringTable.iJJv37ax8o(10376);
			this.columnAuthor.Width = 63;
			//
			// columnWebsite
			//
			this.columnWebsite.Text = StringTable.iJJv37ax8o(10384);
			this.columnWebsite.Width = 179;
			//
			// columnSize
			//
			this.columnSize.Text = StringTable.iJJv37ax8o(10392);
			this.columnSize.Width = 49;
			//
			// columnUpdateTime
			//
			this.columnUpdateTime.Text = StringTable.iJJv37ax8o(10400);
			this.columnUpdateTime.Width = 74;
			//
			// columnStatus
			//
			this.columnStatus.Text = StringTable.iJJv37ax8o(10412);
			this.columnStatus.Width = 51;
			//
			// contextMenu
			//
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.installMenuItem,
			this.uninstallMenuItem,
			this.updateMenuItem,
			this.separator1,
			this.copyUrlMenuItem,
			this.separator2,
			this.refreshMenuItem});
			this.contextMenu.Name = StringTable.iJJv37ax8o(10420);
			this.contextMenu.Size = new System.Drawing.Size(181, 148);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
			//
			// installMenuItem
			//
			this.installMenuItem.Name = StringTable.iJJv37ax8o(10438);
			this.installMenuItem.Size = new System.Drawing.Size(180, 22);
			this.installMenuItem.Text = StringTable.iJJv37ax8o(10464);
			this.installMenuItem.Click += new System.EventHandler(this.InstallMenuItem_Click);
			//
			// uninstallMenuItem
			//
			this.uninstallMenuItem.Name = StringTable.iJJv37ax8o(10472);
			this.uninstallMenuItem.Size = new System.Drawing.Size(180, 22);
			this.uninstallMenuItem.Text = StringTable.iJJv37ax8o(10502);
			this.uninstallMenuItem.Visible = false;
			//
			// updateMenuItem
			//
			this.updateMenuItem.Name = StringTable.iJJv37ax8o(10510);
			this.updateMenuItem.Size = new System.Drawing.Size(180, 22);
			this.updateMenuItem.Text = StringTable.iJJv37ax8o(10534);
			this.updateMenuItem.Visible = false;
			//
			// separator1
			//
			this.separator1.Name = StringTable.iJJv37ax8o(10542);
			this.separator1.Size = new System.Drawing.Size(177, 6);
			//
			// refreshMenuItem
			//
			this.refreshMenuItem.Name = StringTable.iJJv37ax8o(10582);
			this.refreshMenuItem.Size = new System.Drawing.Size(180, 22);
			this.refreshMenuItem.Text = StringTable.iJJv37ax8o(10608);
			this.refreshMenuItem.Click += new System.EventHandler(this.RefreshMenuItem_Click);
			//
			// copyUrlMenuItem
			//
			this.copyUrlMenuItem.Name = StringTable.iJJv37ax8o(10616);
			this.copyUrlMenuItem.Size = new System.Drawing.Size(180, 22);
			this.copyUrlMenuItem.Text = StringTable.iJJv37ax8o(10642);
			this.copyUrlMenuItem.Click += new System.EventHandler(this.CopyUrlMenuItem_Click);
			//
			// separator2
			//
			this.separator2.Name = StringTable.iJJv37ax8o(10658);
			this.separator2.Size = new System.Drawing.Size(177, 6);
			//
			// MainForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(987, 685);
			this.Controls.Add(this.listView);
			this.Name = StringTable.iJJv37ax8o(10698);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringTable.iJJv37ax8o(10734);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		static MainForm()
		{
			instance = null;
			stores = new List<ActivityStore>();
			downloadingStores = new List<ActivityStore>();
		}

		private void OnInstallCompleted(object sender, EventArgs e)
		{
			PopulateList();
			// The designer form is refreshed as well, so it can pick up the newly loaded
			// activities.
			ActivityDesignerForm.Instance.RefreshActivities();
		}

		private void OnInstallFailed(object sender, EventArgs e)
		{
			PopulateList();
		}
	}
}
