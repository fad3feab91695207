/*
 * Lets the user pick a network adapter, change this computer's IPv4 address on it, and find
 * devices on that adapter's network by MAC prefix, then open a chosen device's address through
 * Program.openBrowser. All network work goes through static members of Program. The adapter combo
 * box is filled from Program.returnedName, and its selected index is used directly as an index
 * into Program.returnedIP, so the two lists must stay in the same order. Each discovery button
 * clears Program's shared IPlist and MAClist, calls pinger and then arper for the selected
 * adapter, and copies both lists row by row into its own grid. The browser buttons take an address
 * from the selected grid row, or else from the first result remembered by the last search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Diagnostics;               //Used to commandline ping/arp commands
using System.Net.Sockets;

namespace IPTool {
    public class MainForm : Form {
        #region Private forms fields

        /// <summary>
        /// Address handed to openBrowser by the camera browser button; each camera search resets it
        /// to null and then sets it to the first camera found, if any.
        /// </summary>
        private string camAdd;
        /// <summary>
        /// Same role as camAdd for the module grid. A module search that finds nothing leaves it
        /// null, so the browser button then reports "No Module!".
        /// </summary>
        private string modAdd;
        private int adapterNumber;
        private Button           IPModuleButton;
        private Button           IPCamButton;
        private Button           IPAddButton;          
        private TextBox          IPAdd1;
        private TextBox          IPAdd2;
        private TextBox          IPAdd3;
        private TextBox          IPAdd4;
        private Button           BrowserLaunch;
        private Button           LaunchBrowser1;
        private Label            ModuleError;
        private Label            ErrorBox;
        private Label            CamError;
        private StatusStrip      statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private GroupBox         groupBox1;
        private GroupBox         groupBox2;
        private GroupBox         groupBox3;
        private ComboBox         adapterBox;
        private DataGridView     ModuleTable;
        private DataGridViewTextBoxColumn IP_Address;
        private DataGridViewTextBoxColumn Mac_Address;
        private DataGridView     CAMTable;
        private DataGridViewTextBoxColumn CAM_IP_Address;
        private DataGridViewTextBoxColumn CAM_MAC_Address;
        private TextBox          PCaddress;
        private Label            label1;
        private Label            label3;
        private Label            label2;
        private System.ComponentModel.IContainer components = null;
        #endregion Private forms fields

        public MainForm() {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
            
            /*
            Below is for updating local IP box.
             */
            int IPindex = 0;
            if(Program.computersAddress != null && Program.computersAddress != "000.000.000.000") {

                IPindex = adapterBox.SelectedIndex;
                Debug.WriteLine(IPindex);
                if(IPindex >= 0)
                {
                    
                    // returnedIP is indexed with the combo box index, which only lines up because
                    // the combo items are added from returnedName in the same order.
                    PCaddress.Text = Program.returnedIP[IPindex];
                    adapterNumber = IPindex;
                }
                
            }
            else
            {
                PCaddress.Text = "---.---.---.---";
            }

            // The combo box is filled only after ShowInterfaceSummary has run, so item k shows
            // returnedName[k] and pairs with returnedIP[k] wherever the form indexes by
            // SelectedIndex.
            Program.ShowInterfaceSummary();
            for (int k = 0; k < Program.returnedName.Count; k++)
            {
                adapterBox.Items.Add(Program.returnedName[k]);
            }

        }


        #region Forms Controls/Events

        #region Set IP Button
        void IPAddButtonClick(object sender, EventArgs e)
        {
            int IPindex = 0;
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
            string AdapterName = "";

            // With no adapter selected, only the message is shown and no address is set.
            if(adapterBox.SelectedIndex >= 0)
            {
                // The adapter name passed on is the visible combo text, trimmed, not an index.
                AdapterName = adapterBox.SelectedItem.ToString();
            }
            else
            {
                ErrorBox.Text = "Please select a valid adapter";
                return;
            }

            // Each octet is sent as trimmed text with no numeric check here. With the designer
            // defaults this passes "192", "168", "1", "101".
            Program.setLocalAddress(IPAdd1.Text.Trim(), IPAdd2.Text.Trim(), IPAdd3.Text.Trim(), IPAdd4.Text.Trim(), AdapterName.Trim());

            // Shows the result reported by setLocalAddress.
            ErrorBox.Text        = Program.errorOutput;
            // The interface lists are rebuilt after the change so that PCaddress shows the address
            // the adapter now reports, not the one typed in.
            Program.ShowInterfaceSummary();
            IPindex = adapterBox.SelectedIndex;
            Debug.WriteLine(IPindex);
            if(IPindex >= 0)
            {
                PCaddress.Text = Program.returnedIP[IPindex];
            }
            else
            {
                PCaddress.Text = "---.---.---.---";
            }
        }// End of Set IP Button
        #endregion
        #region Module Discovery Button
        void IPModuleButtonClick(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Searching";
            toolStripProgressBar1.Value = 0;
            // Without a selected adapter there is no entry in returnedIP to ping or filter by, so
            // the search stops here.
            if(adapterBox.SelectedIndex < 0)
            {
                ModuleError.Text = "Please select a valid network";
                toolStripStatusLabel1.Text = "No Network";
                toolStripProgressBar1.Value = 0;
            }
            else
            {
                int adapterIndex        = 0;
                modAdd          = null;
                // Tell user the search has begun
                toolStripStatusLabel1.Text = "";
                toolStripProgressBar1.Value = 10;
                //Let user know thank know address search has started
                toolStripStatusLabel1.Text = "Getting Local Address";
                //Clear IP addresses and MAC addresses
                Program.IPlist.Clear();
                Program.MAClist.Clear();
                //Ensure they have been removed
                Program.IPlist.TrimExcess();
                Program.MAClist.TrimExcess();
                //clear datatable of previous results
                ModuleTable.Rows.Clear();
                ModuleTable.Refresh();
                //Update progress bar
                toolStripProgressBar1.Value = 20;
                //update to user
                toolStripStatusLabel1.Text = "Pinging";
                // Do an ICMP standard ping. Using standard ping instead of arping means that it will only recieve a API response
                // if there is a device with the requested IP on the network.

                adapterIndex = adapterBox.SelectedIndex;
                if(adapterIndex >= 0)
                {
                    Program.pinger(Program.returnedIP[adapterIndex]);
                    Program.computersAddress = Program.returnedIP[adapterIndex];
                }
                else
                {
                    ModuleError.Text = "Please select a valid network";
                    toolStripStatusLabel1.Text = "No Network";
                    toolStripProgressBar1.Value = 0;
                }
                toolStripProgressBar1.Value = 70;

                toolStripStatusLabel1.Text = "Checking ARP Table";
                if(adapterIndex >= 0)
                {
                    Program.arper("4c-78-97", Program.returnedIP[adapterIndex]); // Look up the ARP table, filter it for module devices, and the local network, write output to IPlist and MAClist
                }
                else
                {
                    ModuleError.Text = "Please select a valid network";
                    toolStripStatusLabel1.Text = "No Network";
                    toolStripProgressBar1.Value = 0;
                }


                // The checks run in order: no network first, then an empty result, then the table
                // fill. A no-network result never touches the grid.
                if(Program.computersAddress == "000.000.000.000")
                {
                    ModuleError.Text = "No network found";
                    toolStripStatusLabel1.Text = "No Network";
                    toolStripProgressBar1.Value = 0;
                }
                else if(Program.IPlist.Count < 1) //If ARP returns empty then we tell them a Module cannot be found.
                {
                    ModuleError.Text = "No module found";
                }
                
                else if(Program.IPlist.Count > 0)
                {
                    ModuleError.Text = "";
                    // Remembering the first hit lets the browser button work even if the grid
                    // selection is later lost.
                    modAdd         = Program.IPlist[0];

                    // IPlist and MAClist are read by the same index i, so they must have the same
                    // length. Row i shows IPlist[i] and MAClist[i] as one device.
                    for(int i = 0; i < Program.IPlist.Count; i++)
                    {
                        ModuleTable.Rows.Add("","");
                        ModuleTable[0,i].Value = Program.IPlist[i];
                        ModuleTable[1,i].Value = Program.MAClist[i];
                    }
                }

                // The bar and status text are set to 100 and "All done!", then cleared at once,
                // within this same handler.
                toolStripProgressBar1.Value    = 100; //progress bar to 100%
                //When all done we let them know.
                toolStripStatusLabel1.Text     = "All done!";
                toolStripProgressBar1.Value    = 0;  //reset progressbar
                toolStripStatusLabel1.Text     = "";
            }
        } //End of IP Input request
        #endregion
        #region  Launch Module Brwoser Button
        void BrowserLaunchClick(object sender, EventArgs e)
        {
            // getCellContents returns {0,0} when nothing is selected, so with a filled grid and no
            // selection the first row's address is used.
            int[] modContents = getCellContents(0);
            //Clicking in table until the IPModuleButton is checked. This checks which IP address has been selected from the cell and launches it into the Browser.
            if(ModuleTable.Rows.Count > modContents[0] && ModuleTable.Rows[modContents[0]].Cells[0].Value != null)
            {
                modAdd        = ModuleTable.Rows[modContents[0]].Cells[0].Value.ToString();
            }
            else
            {
                ModuleError.Text = "Please select device";
            }


            Debug.WriteLine(modAdd);
            // The adapter check comes after modAdd is chosen, so a missing adapter shows this
            // message instead of opening anything, even when an address was found.
            if(adapterBox.SelectedIndex < 0)
            {
                ModuleError.Text = "Please select a valid network";
            }
            else
            {
                toolStripStatusLabel1.Text = "Opening Browser";
                toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Text = "";
                if(modAdd != null)
                {
                    Program.openBrowser(modAdd);
                }
                else
                {
                    ModuleError.Text = "No Module!";
                }
            }

        }// End of Browser launch button
        #endregion
        #region Camera Discover Button
        void IPCamButtonClick(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "Searching";
            toolStripProgressBar1.Value = 0;
            if(adapterBox.SelectedIndex< 0)
            {   
                CamError.Text = "Please select a valid network";
                toolStripStatusLabel1.Text = "No Network";
                toolStripProgressBar1.Value = 0;
            }
            else
            {
            int adapterIndex = 0;
            // Cleared first so that a search finding no camera leaves the browser button with
            // nothing to open.
            camAdd = null;
            // Start progress bar
            toolStripProgressBar1.Value = 10;
            //Let user know thank know address search has started
            toolStripStatusLabel1.Text = "Getting Local Address";
            //Clear IP addresses and MAC addresses
            Program.IPlist.Clear();
            Program.MAClist.Clear();
            //Ensure they have been removed
            Program.IPlist.TrimExcess();
            Program.MAClist.TrimExcess();
            

            //clear datatable of previous results
            CAMTable.Rows.Clear();
            CAMTable.Refresh();

            toolStripProgressBar1.Value = 20;
            toolStripStatusLabel1.Text = "Pinging";
            // Do an ICMP standard ping. Using standard ping instead of arping means that it will only recieve a API response
            // if there is a device with the requested IP on the network.
            adapterIndex = adapterBox.SelectedIndex;
            if(adapterIndex >= 0)
            {
                Program.pinger(Program.returnedIP[adapterIndex]);
                // As in the module search, the no-network check further down compares against this
                // freshly assigned adapter address.
                Program.computersAddress = Program.returnedIP[adapterIndex];
            }
            else
            {
                ModuleError.Text = "Please select a valid network";
                toolStripStatusLabel1.Text = "No Network";
                toolStripProgressBar1.Value = 0;
            }
            toolStripProgressBar1.Value = 40;

            //update to user
            toolStripStatusLabel1.Text = "Filtering for MAC";

            // Look up the ARP table for each camera MAC prefix
            if(adapterIndex >= 0)
            {
                // Three MAC prefixes are searched one after another, with progress at 70 and then
                // 90 between calls. The order only changes the order in which rows appear.
                Program.arper("00-2a-2b", Program.returnedIP[adapterIndex]); //MAC prefix of cameras
                toolStripProgressBar1.Value = 70;
                toolStripStatusLabel1.Text = "Filtering for MAC";
                Program.arper("00-2a-2a", Program.returnedIP[adapterIndex]); //MAC prefix of cameras
                toolStripProgressBar1.Value = 90;
                toolStripStatusLabel1.Text = "Filtering for MAC";
                Program.arper("e0-61-b2", Program.returnedIP[adapterIndex]);  //MAC prefix of cameras
            }
            else
            {
                ModuleError.Text = "Please select a valid network";
                toolStripStatusLabel1.Text = "No Network";
                toolStripProgressBar1.Value = 0;
            }
            // As in the module search, computersAddress holds the selected adapter's address here.
            if(Program.computersAddress == "000.000.000.000")
            {
                CamError.Text = "No network found";
                toolStripStatusLabel1.Text = "No Network";
                toolStripProgressBar1.Value = 0;
            }
            else if(Program.IPlist.Count < 1) //If ARP returns empty then we tell them a Camera  cannot be found.
            {
                CamError.Text = "No Camera Found";
            }
            else if(Program.IPlist.Count > 0)
            {
                CamError.Text = "";
                camAdd         = Program.IPlist[0];
                ModuleError.Text = "";
                // The lists are read by the same index, so MAClist must have at least as many
                // entries as IPlist.
                for(int i = 0; i < Program.IPlist.Count; i++)
                {
                    CAMTable.Rows.Add("","");
                    CAMTable[0,i].Value = Program.IPlist[i];
                    CAMTable[1,i].Value = Program.MAClist[i];
                }
            }

            toolStripProgressBar1.Value    = 100; //progress bar to 100%
            //When all done we let them know.
            toolStripStatusLabel1.Text     = "All done!";
            toolStripProgressBar1.Value    = 0;  //reset progressbar
            }
        } //End of IP Input request
        #endregion
        #region Launch Camera Browser Button
        void LaunchBrowser1Click(object sender, EventArgs e)
        {
            // Table index 1 selects the camera grid. Any value other than 0 does the same.
            int[] camContents = getCellContents(1);
            //Clicking in table until the IPCAM button is checked. This checks which IP address has been selected from the cell and launches it into the Browser.
            if(CAMTable.Rows.Count > camContents[0] && CAMTable.Rows[camContents[0]].Cells[0].Value != null)
            {
                camAdd        = CAMTable.Rows[camContents[0]].Cells[0].Value.ToString();
            }
            else
            {
                CamError.Text = "Please select device";
            }


            Debug.WriteLine(camAdd);
            if(adapterBox.SelectedIndex < 0)
            {
                CamError.Text = "Please select a valid network";
            }
            else{
                toolStripStatusLabel1.Text = "Opening Browser";
                toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Text = "";
                // camAdd is null when no search has run or the last search found nothing, and then
                // "No camera!" is shown.
                if(camAdd != null)
                {
                    Program.openBrowser(camAdd);
                }
                else
                {
                    CamError.Text = "No camera!";
                }
            }
        }// End of Browser launch button
        #endregion

        /// <summary>
        /// Wired up in InitializeComponent but empty. Selection is read only when a browser button
        /// is clicked.
        /// </summary>
        void CAMTableCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Wired up in InitializeComponent but empty, like the camera grid handler.
        /// </summary>
        void ModuleTableCellContentClick(object sender, DataGridViewCellEventArgs e)
        {


        }

        void Label1Click(object sender, EventArgs e)
        {

        }

        void AdapterBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The lists are refreshed before indexing, so switching adapters picks up addresses
            // that changed since the form opened.
            Program.ShowInterfaceSummary();
            int adapterIndex = adapterBox.SelectedIndex ;
            if(adapterIndex >= 0)
            {
                PCaddress.Text = Program.returnedIP[adapterIndex];
                string[] IP = Program.returnedIP[adapterIndex].Split('.');
                IPAdd1.Text = IP[0];
                IPAdd2.Text = IP[1];
                IPAdd3.Text = IP[2];
                IPAdd4.Text = IP[3];
                adapterNumber = adapterIndex;
            }
        }
        #endregion Forms Controls/Events

        #region Forms support methods
        /// <summary>
        /// Cell contents determiner. Goes through the selected cells of the table given by the index (0 for modules, otherwise cameras) until all selected cell rows and columns have been found.
        /// </summary>
        /// <param name="table">Index referencing which table to go through.</param>
        /// <returns>Returns an array of ints, this is used to define which cell was selected, /n i.e. intArray {0,2} conveys row 0, column 2 of the table.</returns>
        int[] getCellContents(int table)
        {
            // Both entries start at 0. If no cell is selected, or every cell is selected, this
            // {0,0} is returned, and the callers then read row 0.
            int[] contents = new int[2];
            if(table == 0)
            {
                // GetCellCount counts selected cells, not rows. Both grids have MultiSelect off in
                // the designer, so this count is normally 0 or 1.
                int rowCount = ModuleTable.GetCellCount(DataGridViewElementStates.Selected);
                if(rowCount > 0) 
                {
                if(ModuleTable.AreAllCellsSelected(true))
                {
                    return contents;
                }
                else
                {

                    // Display the total row count. This is for a debugging output.
                    StringBuilder sb = new StringBuilder();
                    // Each pass overwrites contents, so if several cells were selected the last
                    // one in SelectedCells wins. A click on row 2, column 1 returns {2,1}.
                    for(int i = 0; i < rowCount; ++i)
                    {
                        sb.Append("Row: ");
                        sb.Append(ModuleTable.SelectedCells[i].RowIndex.ToString());
                        contents [0]= ModuleTable.SelectedCells[i].RowIndex;
                        sb.Append(", Column: ");
                        sb.Append(ModuleTable.SelectedCells[i].ColumnIndex.ToString());
                        contents [1]= ModuleTable.SelectedCells[i].ColumnIndex;
                        sb.Append(Environment.NewLine);
                    }
                    sb.Append("Total: " + rowCount.ToString());
                    return contents;
                    
                }
            }
            else
            {
                return contents;
            }
            }
            else
            {
            // Same logic as the module branch, applied to the camera grid.
            int rowCount = CAMTable.GetCellCount(DataGridViewElementStates.Selected);
            if(rowCount > 0) 
            {
                if(CAMTable.AreAllCellsSelected(true))
                {
                    return contents;
                }
                else
                {
                    // Display the total row count. This is for a debugging output.
                    StringBuilder sb = new StringBuilder();
                    // Again the last selected cell decides the returned row and column.
                    for(int i = 0; i < rowCount; ++i)
                    {
                        sb.Append("Row: ");
                        sb.Append(CAMTable.SelectedCells[i].RowIndex.ToString());
                        contents [0]= CAMTable.SelectedCells[i].RowIndex;
                        sb.Append(", Column: ");
                        sb.Append(CAMTable.SelectedCells[i].ColumnIndex.ToString());
                        contents [1]= CAMTable.SelectedCells[i].ColumnIndex;
                        sb.Append(Environment.NewLine);
                    }
                    sb.Append("Total: " + rowCount.ToString());
                    return contents;
                }
            }
            else
            {
                return contents;
            }
            }

        }
        #endregion Forms support methods

        #region Windows forms generated code, edit with caution
        
        
        /// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Managed components are released only on an explicit Dispose, not from finalization.
		if (disposing)
		{
                    if (components != null)
	            {
	                components.Dispose();
                    }
	        }
           // Called in every case so that the Form base class releases its window and child
           // controls.
           base.Dispose(disposing);
	}
		
	#region Windows Forms Designer generated code
		
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.IPModuleButton = new System.Windows.Forms.Button();
		this.IPCamButton = new System.Windows.Forms.Button();
		this.IPAddButton = new System.Windows.Forms.Button();
		this.IPAdd1 = new System.Windows.Forms.TextBox();
		this.IPAdd2 = new System.Windows.Forms.TextBox();
		this.IPAdd3 = new System.Windows.Forms.TextBox();
		this.IPAdd4 = new System.Windows.Forms.TextBox();
		this.BrowserLaunch = new System.Windows.Forms.Button();
		this.LaunchBrowser1 = new System.Windows.Forms.Button();
		this.ModuleError = new System.Windows.Forms.Label();
		this.ErrorBox = new System.Windows.Forms.Label();
		this.CamError = new System.Windows.Forms.Label();
		this.statusStrip1 = new System.Windows.Forms.StatusStrip();
		this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
		this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.label1 = new System.Windows.Forms.Label();
		this.PCaddress = new System.Windows.Forms.TextBox();
		this.adapterBox = new System.Windows.Forms.ComboBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.ModuleTable = new System.Windows.Forms.DataGridView();
		this.IP_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Mac_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.CAMTable = new System.Windows.Forms.DataGridView();
		this.CAM_IP_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.CAM_MAC_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.statusStrip1.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ModuleTable)).BeginInit();
		this.groupBox3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.CAMTable)).BeginInit();
		this.SuspendLayout();
		// 
		// IPModuleButton
		// 
		this.IPModuleButton.Location = new System.Drawing.Point(283, 130);
		this.IPModuleButton.Name = "IPModuleButton";
		this.IPModuleButton.Size = new System.Drawing.Size(160, 23);
		this.IPModuleButton.TabIndex = 0;
		this.IPModuleButton.Text = "Find IP-Module";
		this.IPModuleButton.UseVisualStyleBackColor = true;
		this.IPModuleButton.Click += new System.EventHandler(this.IPModuleButtonClick);
		// 
		// IPCamButton
		// 
		this.IPCamButton.Location = new System.Drawing.Point(271, 22);
		this.IPCamButton.Name = "IPCamButton";
		this.IPCamButton.Size = new System.Drawing.Size(160, 23);
		this.IPCamButton.TabIndex = 1;
		this.IPCamButton.Text = "Find IP Camera";
		this.IPCamButton.UseVisualStyleBackColor = true;
		this.IPCamButton.Click += new System.EventHandler(this.IPCamButtonClick);
		// 
		// IPAddButton
		// 
		this.IPAddButton.Location = new System.Drawing.Point(270, 66);
		this.IPAddButton.Name = "IPAddButton";
		this.IPAddButton.Size = new System.Drawing.Size(160, 23);
		this.IPAddButton.TabIndex = 2;
		this.IPAddButton.Text = "Change my IP";
		this.IPAddButton.UseVisualStyleBackColor = true;
		this.IPAddButton.Click += new System.EventHandler(this.IPAddButtonClick);
		// 
		// IPAdd1
		// 
		this.IPAdd1.Location = new System.Drawing.Point(127, 68);
		this.IPAdd1.Name = "IPAdd1";
		this.IPAdd1.Size = new System.Drawing.Size(27, 20);
		this.IPAdd1.TabIndex = 5;
		this.IPAdd1.Text = "192";
		// 
		// IPAdd2
		// 
		this.IPAdd2.Location = new System.Drawing.Point(164, 68);
		this.IPAdd2.Name = "IPAdd2";
		this.IPAdd2.Size = new System.Drawing.Size(26, 20);
		this.IPAdd2.TabIndex = 6;
		this.IPAdd2.Text = "168";
		// 
		// IPAdd3
		// 
		this.IPAdd3.Location = new System.Drawing.Point(199, 68);
		this.IPAdd3.Name = "IPAdd3";
		this.IPAdd3.Size = new System.Drawing.Size(27, 20);
		this.IPAdd3.TabIndex = 7;
		this.IPAdd3.Text = "1";
		// 
		// IPAdd4
		// 
		this.IPAdd4.Location = new System.Drawing.Point(236, 68);
		this.IPAdd4.Name = "IPAdd4";
		this.IPAdd4.Size = new System.Drawing.Size(28, 20);
		this.IPAdd4.TabIndex = 8;
		this.IPAdd4.Text = "101";
		// 
		// BrowserLaunch
		// 
		this.BrowserLaunch.Location = new System.Drawing.Point(283, 159);
		this.BrowserLaunch.Name = "BrowserLaunch";
		this.BrowserLaunch.Size = new System.Drawing.Size(160, 39);
		this.BrowserLaunch.TabIndex = 9;
		this.BrowserLaunch.Text = "Launch Browser";
		this.BrowserLaunch.UseVisualStyleBackColor = true;
		this.BrowserLaunch.Click += new System.EventHandler(this.BrowserLaunchClick);
		// 
		// LaunchBrowser1
		// 
		this.LaunchBrowser1.Location = new System.Drawing.Point(271, 51);
		this.LaunchBrowser1.Name = "LaunchBrowser1";
		this.LaunchBrowser1.Size = new System.Drawing.Size(160, 39);
		this.LaunchBrowser1.TabIndex = 10;
		this.LaunchBrowser1.Text = "Launch Browser";
		this.LaunchBrowser1.UseVisualStyleBackColor = true;
		this.LaunchBrowser1.Click += new System.EventHandler(this.LaunchBrowser1Click);
		// 
		// ModuleError
		// 
		this.ModuleError.Location = new System.Drawing.Point(283, 205);
		this.ModuleError.Name = "ModuleError";
		this.ModuleError.Size = new System.Drawing.Size(160, 80);
		this.ModuleError.TabIndex = 14;
		// 
		// ErrorBox
		// 
		this.ErrorBox.Location = new System.Drawing.Point(270, 16);
		this.ErrorBox.Name = "ErrorBox";
		this.ErrorBox.Size = new System.Drawing.Size(160, 47);
		this.ErrorBox.TabIndex = 15;
		// 
		// CamError
		// 
		this.CamError.Location = new System.Drawing.Point(271, 93);
		this.CamError.Name = "CamError";
		this.CamError.Size = new System.Drawing.Size(160, 100);
		this.CamError.TabIndex = 16;
		// 
		// statusStrip1
		// 
		this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.toolStripProgressBar1,
		this.toolStripStatusLabel1});
		this.statusStrip1.Location = new System.Drawing.Point(0, 499);
		this.statusStrip1.Name = "statusStrip1";
		this.statusStrip1.Size = new System.Drawing.Size(461, 22);
		this.statusStrip1.TabIndex = 17;
		this.statusStrip1.Text = "statusStrip1";
		// 
		// toolStripProgressBar1
		// 
		this.toolStripProgressBar1.Name = "toolStripProgressBar1";
		this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
		// 
		// toolStripStatusLabel1
		// 
		this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
		this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Controls.Add(this.PCaddress);
		this.groupBox1.Controls.Add(this.adapterBox);
		this.groupBox1.Controls.Add(this.ErrorBox);
		this.groupBox1.Controls.Add(this.IPAddButton);
		this.groupBox1.Controls.Add(this.IPAdd4);
		this.groupBox1.Controls.Add(this.IPAdd3);
		this.groupBox1.Controls.Add(this.IPAdd2);
		this.groupBox1.Controls.Add(this.IPAdd1);
		this.groupBox1.Location = new System.Drawing.Point(13, 12);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(436, 99);
		this.groupBox1.TabIndex = 18;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "IP Address set";
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(31, 19);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(90, 16);
		this.label1.TabIndex = 17;
		this.label1.Text = "Local IP Address-";
		this.label1.Click += new System.EventHandler(this.Label1Click);
		// 
		// PCaddress
		// 
		this.PCaddress.Location = new System.Drawing.Point(127, 16);
		this.PCaddress.Name = "PCaddress";
		this.PCaddress.ReadOnly = true;
		this.PCaddress.Size = new System.Drawing.Size(137, 20);
		this.PCaddress.TabIndex = 16;
		this.PCaddress.Text = "000.000.000.000";
		// 
		// adapterBox
		// 
		this.adapterBox.FormattingEnabled = true;
		this.adapterBox.Location = new System.Drawing.Point(127, 42);
		this.adapterBox.MaxDropDownItems = 10;
		this.adapterBox.MaxLength = 20;
		this.adapterBox.Name = "adapterBox";
		this.adapterBox.Size = new System.Drawing.Size(137, 21);
		this.adapterBox.TabIndex = 1;
		this.adapterBox.Text = "Network Adapter";
		this.adapterBox.SelectedIndexChanged += new System.EventHandler(this.AdapterBoxSelectedIndexChanged);
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.ModuleTable);
		this.groupBox2.Location = new System.Drawing.Point(12, 114);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(437, 177);
		this.groupBox2.TabIndex = 19;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "IP Module";
		// 
		// ModuleTable
		// 
		this.ModuleTable.AllowUserToAddRows = false;
		this.ModuleTable.AllowUserToDeleteRows = false;
		this.ModuleTable.AllowUserToResizeColumns = false;
		this.ModuleTable.AllowUserToResizeRows = false;
		this.ModuleTable.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
		this.ModuleTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.ModuleTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		this.IP_Address,
		this.Mac_Address});
		this.ModuleTable.Location = new System.Drawing.Point(5, 18);
		this.ModuleTable.MultiSelect = false;
		this.ModuleTable.Name = "ModuleTable";
		this.ModuleTable.ReadOnly = true;
		this.ModuleTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		this.ModuleTable.Size = new System.Drawing.Size(260, 153);
		this.ModuleTable.TabIndex = 22;
		this.ModuleTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModuleTableCellContentClick);
		// 
		// IP_Address
		// 
		this.IP_Address.HeaderText = "IP Address";
		this.IP_Address.Name = "IP_Address";
		this.IP_Address.ReadOnly = true;
		// 
		// Mac_Address
		// 
		this.Mac_Address.HeaderText = "MAC Address";
		this.Mac_Address.Name = "Mac_Address";
		this.Mac_Address.ReadOnly = true;
		// 
		// groupBox3
		// 
		this.groupBox3.Controls.Add(this.CAMTable);
		this.groupBox3.Controls.Add(this.IPCamButton);
		this.groupBox3.Controls.Add(this.CamError);
		this.groupBox3.Controls.Add(this.LaunchBrowser1);
		this.groupBox3.Location = new System.Drawing.Point(12, 297);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(437, 199);
		this.groupBox3.TabIndex = 20;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Camera";
		// 
		// CAMTable
		// 
		this.CAMTable.AllowUserToAddRows = false;
		this.CAMTable.AllowUserToDeleteRows = false;
		this.CAMTable.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
		this.CAMTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.CAMTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		this.CAM_IP_Address,
		this.CAM_MAC_Address});
		this.CAMTable.Location = new System.Drawing.Point(5, 20);
		this.CAMTable.MultiSelect = false;
		this.CAMTable.Name = "CAMTable";
		this.CAMTable.ReadOnly = true;
		this.CAMTable.Size = new System.Drawing.Size(260, 173);
		this.CAMTable.TabIndex = 17;
		this.CAMTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CAMTableCellContentClick);
		// 
		// CAM_IP_Address
		// 
		this.CAM_IP_Address.HeaderText = "IP Address";
		this.CAM_IP_Address.Name = "CAM_IP_Address";
		this.CAM_IP_Address.ReadOnly = true;
		// 
		// CAM_MAC_Address
		// 
		this.CAM_MAC_Address.HeaderText = "MAC Address";
		this.CAM_MAC_Address.Name = "CAM_MAC_Address";
		this.CAM_MAC_Address.ReadOnly = true;
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(31, 45);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(90, 17);
		this.label2.TabIndex = 18;
		this.label2.Text = "Adapter Name -";
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(31, 71);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(90, 17);
		this.label3.TabIndex = 19;
		this.label3.Text = "New IP Address -";
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(461, 521);
		this.Controls.Add(this.statusStrip1);
		this.Controls.Add(this.ModuleError);
		this.Controls.Add(this.BrowserLaunch);
		this.Controls.Add(this.IPModuleButton);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox3);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "MainForm";
		this.Text = "IPTool";
		this.statusStrip1.ResumeLayout(false);
		this.statusStrip1.PerformLayout();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.ModuleTable)).EndInit();
		this.groupBox3.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.CAMTable)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
	#endregion
    }
}
