/*
 * Moves game track packages (.pak files) between an installed folder and a holding folder, lists
 * both with counts and a preview picture, and keeps display options in a seventeen-line text file.
 * At load the form finds the game folder or asks for it, then writes or reads c:\MVATM\config.txt.
 * rdcfg hands the values to assign, which derives usedir and holddir, and then to inidisplay,
 * which rebuilds checkboxes, colors, lists and counts. Track actions move or delete files and then
 * refill both lists and recount. Most option handlers change one field and rewrite the whole
 * config through updtcfg, so the fields are the shared state and the file mirrors them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace FileMan22
{
    /// <summary>
    /// Flag settings are kept as the strings "true" and "false", exactly as they appear in the
    /// config file. Colors and transparency are kept both as text read from the file and as parsed
    /// ints used for drawing.
    /// </summary>
    public class Form1 : Form
    {

        #region Globals, member variables and other myarbitrary stuff

        private Label fnumLBL;
        private Button getfnum;
        private Button pflistBTN;
        private ListBox listBox1;
        private System.ComponentModel.IContainer components;
        private Label selLBL;
        private Button moveBTN;
        private ListBox listBox2;
        private Label reinLBL;
        private Button reinstBTN;
        /// <summary>
        /// Name of the track selected in the installed list; uninst and dopic build paths from it.
        /// </summary>
        private string curItem = null;
        private PictureBox picBox1;
        /// <summary>
        /// Name of the track selected in the holding list; reinst, dopic2 and delfile use it.
        /// </summary>
        private string curItem2 = null;
        private Label lbl1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private Button button1;
        /// <summary>
        /// Game folder as chosen or found, stored unexpanded. The config writes it twice, and the
        /// second copy is read back into usedir and expanded by assign.
        /// </summary>
        private string custpath;
        /// <summary>
        /// Folder prefix for preview images. dopic and dopic2 append a .jpg name to it and then set
        /// it back to usedir, so only the first lookup uses this initial folder and every later one
        /// looks beside the installed .pak files.
        /// </summary>
        private string imgfile = @"C:\Program Files\THQ\MX vs ATV Unleashed\data\UserTracks\";
        private Label unlbl;
        private Label totlbl;
        /// <summary>
        /// Preview image name made by dopic2 from curItem2.
        /// </summary>
        private string NewString2;
        /// <summary>
        /// Scratch result shared by doext (layout file path) and dopic (preview image name); each
        /// call overwrites it.
        /// </summary>
        private string NewString;
        /// <summary>
        /// Path of the layout file picked for import; rdlay reads it.
        /// </summary>
        private string islay;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CBunall;
        private System.Windows.Forms.CheckBox CBinall;
        private Button Bunall;
        private Button button2;
        /// <summary>
        /// Installed-tracks folder. It holds the raw game folder right after a config read, then
        /// assign turns it into the UserTracks folder ending in a separator, which the move and
        /// delete code relies on when it concatenates file names.
        /// </summary>
        private string usedir = null;
        /// <summary>
        /// Holding folder for uninstalled tracks, set by assign to the tracks folder under the game
        /// folder and created by dofold if absent.
        /// </summary>
        private string holddir = null;
        /// <summary>
        /// Running counts of installed and held .pak files. getfnumber and getUnumber only add to
        /// them, so dorest must zero them before each recount.
        /// </summary>
        private int amt = 0;
        private int amt2 = 0;
        /// <summary>
        /// Sum shown in the total label, set by dotot.
        /// </summary>
        private int ttot = 0;
        /// <summary>
        /// Dot position and removal length for the extension swaps in doext and dopic; foundS12 and
        /// foundS22 do the same job for dopic2.
        /// </summary>
        private int foundS1 = 0;
        private int foundS2 = 0;
        private int foundS12 = 0;
        private int foundS22 = 0;
        private Button BTNsetdir;
        private System.Windows.Forms.FolderBrowserDialog fbd1;
        private LinkLabel linkLabel4;
        private Panel panel1;
        private CheckBox BTNshowpan;
        private LinkLabel linkLabel5;
        private LinkLabel linkLabel6;
        /// <summary>
        /// Transparency for buttons and label backgrounds, as text from the file (alvalst) and as
        /// the alpha passed to Color.FromArgb (alvalint). The slider keeps it within 0 to 255.
        /// </summary>
        private string alvalst = "255";
        private int alvalint = 255;
        private Button button3;
        private Panel panel2;
        private CheckBox CBopt;
        /// <summary>
        /// When "true", cololbl tints labels black instead of white.
        /// </summary>
        private string flplbl = "false";
        private ColorDialog cd1;
        /// <summary>
        /// Skin image drawn behind panel2. Its path also names the exported layout file, with .txt
        /// in place of the extension.
        /// </summary>
        private string skinfile = @"c:\MVATM\skins\skin.jpg";
        private CheckBox CBshwtots;
        private CheckBox CBtpic;
        private TrackBar tb1;
        private CheckBox CBshoopt;
        private Panel optpan;
        private Label label1;
        private CheckBox CBmini;
        private AxSHDocVw.AxWebBrowser axWebBrowser1;
        private Panel minipan;
        /// <summary>
        /// Last address sent from the mini browser's box; it is saved so it can refill the box.
        /// </summary>
        private string isurl = "trackportal.example";
        private TextBox urlBox;
        private Button BTNgourl;
        private Button BTNhome;
        /// <summary>
        /// Show-skin, show-totals, show-labels and mini-browser flags, each saved as "true" or
        /// "false".
        /// </summary>
        private string shoskn = "true";
        private string shotots = "true";
        private string sholbl = "true";
        private string mbon = "false";
        /// <summary>
        /// Text color for labels and buttons, as text from the file and as the parsed ARGB int.
        /// </summary>
        private string colstring = "-16777216";
        private int intcol = -16777216;
        /// <summary>
        /// Background color of both track lists, in the same two forms.
        /// </summary>
        private string pancolstr = "-1";
        private int intpancol = -1;
        /// <summary>
        /// Text color of both track lists, in the same two forms.
        /// </summary>
        private string pantcolstr = "-16777216";
        private int intpantcol = -16777216;
        private CheckBox CBcololbl;
        private Button Bcolor;
        private System.Windows.Forms.Timer timer1;
        private Label timeLBL;
        /// <summary>
        /// Whether the clock label is shown.
        /// </summary>
        private string clock = "false";
        private CheckBox CBclock;
        private GroupBox groupBox2;
        private TextBox hmurlTB;
        private GroupBox groupBox3;
        private Label label2;
        private Button button4;
        private Button button5;
        /// <summary>
        /// Page the mini browser opens when it is shown or when Home is clicked; set from the
        /// options panel.
        /// </summary>
        private string homeurl = @"http://home.example/manager/index.htm";
        private CheckBox CBsetho;
        private Button pancolBTN;
        private Button pantBTN;
        private OpenFileDialog ofd1;
        private Button nwskinBTN;
        private Button explayBTN;
        private Button implayBTN;
        private OpenFileDialog ofd2;
        private LinkLabel linkLabel7;
        private Button fogBTN;
        /// <summary>
        /// Whether the three launch buttons are shown.
        /// </summary>
        private string lau = "false";
        private CheckBox CBlau;
        private Button himBTN;
        private Button recBTN;
        private Button mvaBTN;
        /// <summary>
        /// Whether the track preview picture box is shown.
        /// </summary>
        private string shotpic = "true";
        /// <summary>
        /// Set in Form1_Load when the default install folder exists; it tells mkcfg it can write
        /// the config without asking for a folder.
        /// </summary>
        private bool isc = false;
        private Button button6;
        private CheckBox CBflp;
        private Button gimpBTN;
        private CheckBox CBreset;
        private Button resetBTN;
        /// <summary>
        /// Address typed in urlBox, kept for the Go navigation.
        /// </summary>
        private string gourl;
        #endregion

        #region Form setup
        /// <summary>
        /// Only builds the controls; settings are loaded later, in Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1 because the timer was created with
        /// it, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates every control and places most of them inside panel2, which carries the skin as
        /// its background. The options and home-URL groups are nested in optpan and the browser in
        /// minipan, and each event is hooked to its handler. Layout is suspended while properties
        /// are set and resumed at the end. The minimum and maximum sizes are equal, so the form
        /// cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            this.fnumLBL = new System.Windows.Forms.Label();
            this.getfnum = new System.Windows.Forms.Button();
            this.pflistBTN = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.selLBL = new System.Windows.Forms.Label();
            this.moveBTN = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.reinLBL = new System.Windows.Forms.Label();
            this.reinstBTN = new System.Windows.Forms.Button();
            this.picBox1 = new System.Windows.Forms.PictureBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.unlbl = new System.Windows.Forms.Label();
            this.totlbl = new System.Windows.Forms.Label();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CBunall = new System.Windows.Forms.CheckBox();
            this.CBinall = new System.Windows.Forms.CheckBox();
            this.Bunall = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.BTNsetdir = new System.Windows.Forms.Button();
            this.fbd1 = new System.Windows.Forms.FolderBrowserDialog();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.linkLabel6 = new System.Windows.Forms.LinkLabel();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.BTNshowpan = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.recBTN = new System.Windows.Forms.Button();
            this.himBTN = new System.Windows.Forms.Button();
            this.optpan = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.hmurlTB = new System.Windows.Forms.TextBox();
            this.implayBTN = new System.Windows.Forms.Button();
            this.explayBTN = new System.Windows.Forms.Button();
            this.CBsetho = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nwskinBTN = new System.Windows.Forms.Button();
            this.tb1 = new System.Windows.Forms.TrackBar();
            this.CBcololbl = new System.Windows.Forms.CheckBox();
            this.CBclock = new System.Windows.Forms.CheckBox();
            this.CBtpic = new System.Windows.Forms.CheckBox();
            this.CBshwtots = new System.Windows.Forms.CheckBox();
            this.CBopt = new System.Windows.Forms.CheckBox();
            this.CBlau = new System.Windows.Forms.CheckBox();
            this.CBflp = new System.Windows.Forms.CheckBox();
            this.pantBTN = new System.Windows.Forms.Button();
            this.pancolBTN = new System.Windows.Forms.Button();
            this.Bcolor = new System.Windows.Forms.Button();
            this.fogBTN = new System.Windows.Forms.Button();
            this.gimpBTN = new System.Windows.Forms.Button();
            this.CBmini = new System.Windows.Forms.CheckBox();
            this.timeLBL = new System.Windows.Forms.Label();
            this.minipan = new System.Windows.Forms.Panel();
            this.BTNgourl = new System.Windows.Forms.Button();
            this.urlBox = new System.Windows.Forms.TextBox();
            this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
            this.BTNhome = new System.Windows.Forms.Button();
            this.CBshoopt = new System.Windows.Forms.CheckBox();
            this.mvaBTN = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.cd1 = new System.Windows.Forms.ColorDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ofd1 = new System.Windows.Forms.OpenFileDialog();
            this.ofd2 = new System.Windows.Forms.OpenFileDialog();
            this.CBreset = new System.Windows.Forms.CheckBox();
            this.resetBTN = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.optpan.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb1)).BeginInit();
            this.minipan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
            this.SuspendLayout();
            // 
            // fnumLBL
            // 
            this.fnumLBL.BackColor = System.Drawing.Color.White;
            this.fnumLBL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fnumLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fnumLBL.Location = new System.Drawing.Point(16, 340);
            this.fnumLBL.Name = "fnumLBL";
            this.fnumLBL.Size = new System.Drawing.Size(168, 20);
            this.fnumLBL.TabIndex = 1;
            this.fnumLBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.fnumLBL.Visible = false;
            // 
            // getfnum
            // 
            this.getfnum.Location = new System.Drawing.Point(468, 4);
            this.getfnum.Name = "getfnum";
            this.getfnum.Size = new System.Drawing.Size(28, 23);
            this.getfnum.TabIndex = 2;
            this.getfnum.Text = "Get Track Lists";
            this.getfnum.Visible = false;
            this.getfnum.Click += new System.EventHandler(this.getfnum_Click);
            // 
            // pflistBTN
            // 
            this.pflistBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pflistBTN.Location = new System.Drawing.Point(16, 316);
            this.pflistBTN.Name = "pflistBTN";
            this.pflistBTN.Size = new System.Drawing.Size(168, 20);
            this.pflistBTN.TabIndex = 5;
            this.pflistBTN.Text = "Make Text File";
            this.pflistBTN.Click += new System.EventHandler(this.pflistBTN_Click);
            // 
            // listBox1
            // 
            this.listBox1.AllowDrop = true;
            this.listBox1.Location = new System.Drawing.Point(16, 88);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(168, 225);
            this.listBox1.TabIndex = 4;
            this.listBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBox1_KeyPress);
            this.listBox1.SelectedIndexChanged +=new System.EventHandler(this.listBox1_SelectedIndexChanged_1);
            // 
            // selLBL
            // 
            this.selLBL.BackColor = System.Drawing.Color.White;
            this.selLBL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.selLBL.Location = new System.Drawing.Point(192, 64);
            this.selLBL.Name = "selLBL";
            this.selLBL.Size = new System.Drawing.Size(168, 20);
            this.selLBL.TabIndex = 6;
            this.selLBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selLBL.TextChanged += new System.EventHandler(this.selLBL_TextChanged);
            // 
            // moveBTN
            // 
            this.moveBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.moveBTN.Location = new System.Drawing.Point(368, 64);
            this.moveBTN.Name = "moveBTN";
            this.moveBTN.Size = new System.Drawing.Size(72, 20);
            this.moveBTN.TabIndex = 7;
            this.moveBTN.Text = "> Uninstall";
            this.moveBTN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.moveBTN.Click += new System.EventHandler(this.moveBTN_Click);
            // 
            // listBox2
            // 
            this.listBox2.Location = new System.Drawing.Point(192, 88);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(168, 225);
            this.listBox2.TabIndex = 8;
            this.listBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBox2_KeyPress);
            this.listBox2.SelectedIndexChanged +=new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // reinLBL
            // 
            this.reinLBL.BackColor = System.Drawing.Color.White;
            this.reinLBL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reinLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.reinLBL.Location = new System.Drawing.Point(192, 316);
            this.reinLBL.Name = "reinLBL";
            this.reinLBL.Size = new System.Drawing.Size(168, 20);
            this.reinLBL.TabIndex = 9;
            this.reinLBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.reinLBL.Click += new System.EventHandler(this.reinLBL_Click);
            this.reinLBL.TextChanged += new System.EventHandler(this.reinLBL_TextChanged);
            // 
            // reinstBTN
            // 
            this.reinstBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.reinstBTN.Location = new System.Drawing.Point(368, 316);
            this.reinstBTN.Name = "reinstBTN";
            this.reinstBTN.Size = new System.Drawing.Size(72, 20);
            this.reinstBTN.TabIndex = 10;
            this.reinstBTN.Text = "<  Install";
            this.reinstBTN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reinstBTN.Click += new System.EventHandler(this.reinstBTN_Click);
            // 
            // picBox1
            // 
            this.picBox1.BackColor = System.Drawing.Color.Transparent;
            this.picBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox1.Location = new System.Drawing.Point(368, 88);
            this.picBox1.Name = "picBox1";
            this.picBox1.Size = new System.Drawing.Size(352, 224);
            this.picBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox1.TabIndex = 11;
            this.picBox1.TabStop = false;
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(240, 192);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(44, 23);
            this.lbl1.TabIndex = 12;
            this.lbl1.Text = "label1";
            this.lbl1.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(8, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(136, 16);
            this.linkLabel1.TabIndex = 13;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.racehub.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(8, 28);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(136, 16);
            this.linkLabel2.TabIndex = 13;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "trackportal.example";
            this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new System.Drawing.Point(8, 48);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(136, 16);
            this.linkLabel3.TabIndex = 13;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "www.levelarchive.example";
            this.linkLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.TabIndex = 0;
            // 
            // unlbl
            // 
            this.unlbl.BackColor = System.Drawing.Color.White;
            this.unlbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unlbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.unlbl.Location = new System.Drawing.Point(192, 340);
            this.unlbl.Name = "unlbl";
            this.unlbl.Size = new System.Drawing.Size(168, 20);
            this.unlbl.TabIndex = 14;
            this.unlbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.unlbl.Visible = false;
            // 
            // totlbl
            // 
            this.totlbl.BackColor = System.Drawing.Color.White;
            this.totlbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totlbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.totlbl.Location = new System.Drawing.Point(368, 340);
            this.totlbl.Name = "totlbl";
            this.totlbl.Size = new System.Drawing.Size(168, 20);
            this.totlbl.TabIndex = 14;
            this.totlbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.totlbl.Visible = false;
            // 
            // rb1
            // 
            this.rb1.Checked = true;
            this.rb1.Location = new System.Drawing.Point(24, 12);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(44, 24);
            this.rb1.TabIndex = 15;
            this.rb1.TabStop = true;
            this.rb1.Text = "C:\\";
            // 
            // rb2
            // 
            this.rb2.Location = new System.Drawing.Point(24, 32);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(44, 24);
            this.rb2.TabIndex = 16;
            this.rb2.Text = "D:\\";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb2);
            this.groupBox1.Controls.Add(this.rb1);
            this.groupBox1.Location = new System.Drawing.Point(436, 212);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(84, 60);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Drive Select";
            this.groupBox1.Visible = false;
            // 
            // CBunall
            // 
            this.CBunall.BackColor = System.Drawing.Color.Transparent;
            this.CBunall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CBunall.ForeColor = System.Drawing.Color.Black;
            this.CBunall.Location = new System.Drawing.Point(444, 68);
            this.CBunall.Name = "CBunall";
            this.CBunall.Size = new System.Drawing.Size(40, 16);
            this.CBunall.TabIndex = 18;
            this.CBunall.Text = "All";
            this.CBunall.CheckedChanged += new System.EventHandler(this.CBunall_CheckedChanged);
            // 
            // CBinall
            // 
            this.CBinall.BackColor = System.Drawing.Color.Transparent;
            this.CBinall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CBinall.ForeColor = System.Drawing.Color.Black;
            this.CBinall.Location = new System.Drawing.Point(444, 316);
            this.CBinall.Name = "CBinall";
            this.CBinall.Size = new System.Drawing.Size(40, 16);
            this.CBinall.TabIndex = 19;
            this.CBinall.Text = "All";
            this.CBinall.CheckedChanged += new System.EventHandler(this.CBinall_CheckedChanged);
            // 
            // Bunall
            // 
            this.Bunall.Location = new System.Drawing.Point(228, 248);
            this.Bunall.Name = "Bunall";
            this.Bunall.TabIndex = 20;
            this.Bunall.Text = "button2";
            this.Bunall.Visible = false;
            this.Bunall.Click += new System.EventHandler(this.Bunall_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.button2.Location = new System.Drawing.Point(488, 316);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(48, 20);
            this.button2.TabIndex = 21;
            this.button2.Text = "Delete ";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // BTNsetdir
            // 
            this.BTNsetdir.Location = new System.Drawing.Point(508, 4);
            this.BTNsetdir.Name = "BTNsetdir";
            this.BTNsetdir.Size = new System.Drawing.Size(28, 23);
            this.BTNsetdir.TabIndex = 22;
            this.BTNsetdir.Text = "Get MVA Directory";
            this.BTNsetdir.Visible = false;
            // 
            // fbd1
            // 
            this.fbd1.ShowNewFolderButton = false;
            // 
            // linkLabel4
            // 
            this.linkLabel4.Location = new System.Drawing.Point(8, 88);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(136, 16);
            this.linkLabel4.TabIndex = 13;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "www.levelvault.example";
            this.linkLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.linkLabel3);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.linkLabel4);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.linkLabel5);
            this.panel1.Controls.Add(this.linkLabel6);
            this.panel1.Controls.Add(this.linkLabel7);
            this.panel1.Location = new System.Drawing.Point(552, 148);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(156, 152);
            this.panel1.TabIndex = 23;
            this.panel1.Visible = false;
            // 
            // linkLabel5
            // 
            this.linkLabel5.Location = new System.Drawing.Point(8, 108);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(136, 16);
            this.linkLabel5.TabIndex = 13;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "www.speedclub.example";
            this.linkLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // linkLabel6
            // 
            this.linkLabel6.Location = new System.Drawing.Point(8, 128);
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.Size = new System.Drawing.Size(136, 16);
            this.linkLabel6.TabIndex = 13;
            this.linkLabel6.TabStop = true;
            this.linkLabel6.Text = "MVA Race Recorder";
            this.linkLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            // 
            // linkLabel7
            // 
            this.linkLabel7.Location = new System.Drawing.Point(8, 68);
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.Size = new System.Drawing.Size(136, 16);
            this.linkLabel7.TabIndex = 13;
            this.linkLabel7.TabStop = true;
            this.linkLabel7.Text = "www.pixelworks.example";
            this.linkLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
            // 
            // BTNshowpan
            // 
            this.BTNshowpan.BackColor = System.Drawing.Color.Transparent;
            this.BTNshowpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BTNshowpan.ForeColor = System.Drawing.Color.Black;
            this.BTNshowpan.Location = new System.Drawing.Point(628, 320);
            this.BTNshowpan.Name = "BTNshowpan";
            this.BTNshowpan.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BTNshowpan.Size = new System.Drawing.Size(92, 16);
            this.BTNshowpan.TabIndex = 24;
            this.BTNshowpan.Text = " Show Links     ";
            this.BTNshowpan.CheckedChanged += new System.EventHandler(this.BTNshowpan_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(428, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 23);
            this.button3.TabIndex = 25;
            this.button3.Text = "button3";
            this.button3.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.recBTN);
            this.panel2.Controls.Add(this.himBTN);
            this.panel2.Controls.Add(this.optpan);
            this.panel2.Controls.Add(this.CBmini);
            this.panel2.Controls.Add(this.timeLBL);
            this.panel2.Controls.Add(this.minipan);
            this.panel2.Controls.Add(this.CBshoopt);
            this.panel2.Controls.Add(this.selLBL);
            this.panel2.Controls.Add(this.moveBTN);
            this.panel2.Controls.Add(this.listBox2);
            this.panel2.Controls.Add(this.reinLBL);
            this.panel2.Controls.Add(this.reinstBTN);
            this.panel2.Controls.Add(this.lbl1);
            this.panel2.Controls.Add(this.Bunall);
            this.panel2.Controls.Add(this.CBunall);
            this.panel2.Controls.Add(this.CBinall);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.BTNsetdir);
            this.panel2.Controls.Add(this.getfnum);
            this.panel2.Controls.Add(this.pflistBTN);
            this.panel2.Controls.Add(this.listBox1);
            this.panel2.Controls.Add(this.totlbl);
            this.panel2.Controls.Add(this.unlbl);
            this.panel2.Controls.Add(this.fnumLBL);
            this.panel2.Controls.Add(this.BTNshowpan);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.picBox1);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.mvaBTN);
            this.panel2.Controls.Add(this.button6);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(744, 385);
            this.panel2.TabIndex = 26;
            // 
            // recBTN
            // 
            this.recBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.recBTN.Location = new System.Drawing.Point(556, 336);
            this.recBTN.Name = "recBTN";
            this.recBTN.Size = new System.Drawing.Size(60, 20);
            this.recBTN.TabIndex = 38;
            this.recBTN.Text = "Recorder";
            this.recBTN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recBTN.Visible = false;
            this.recBTN.Click += new System.EventHandler(this.recBTN_Click);
            // 
            // himBTN
            // 
            this.himBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.himBTN.Location = new System.Drawing.Point(556, 316);
            this.himBTN.Name = "himBTN";
            this.himBTN.Size = new System.Drawing.Size(60, 20);
            this.himBTN.TabIndex = 37;
            this.himBTN.Text = "Hamachi";
            this.himBTN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.himBTN.Visible = false;
            this.himBTN.Click += new System.EventHandler(this.himBTN_Click);
            // 
            // optpan
            // 
            this.optpan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.optpan.Controls.Add(this.groupBox3);
            this.optpan.Controls.Add(this.implayBTN);
            this.optpan.Controls.Add(this.explayBTN);
            this.optpan.Controls.Add(this.CBsetho);
            this.optpan.Controls.Add(this.groupBox2);
            this.optpan.Controls.Add(this.fogBTN);
            this.optpan.Controls.Add(this.gimpBTN);
            this.optpan.Controls.Add(this.CBreset);
            this.optpan.Controls.Add(this.resetBTN);
            this.optpan.Location = new System.Drawing.Point(380, 100);
            this.optpan.Name = "optpan";
            this.optpan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optpan.Size = new System.Drawing.Size(328, 200);
            this.optpan.TabIndex = 31;
            this.optpan.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.hmurlTB);
            this.groupBox3.Location = new System.Drawing.Point(8, 124);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(312, 68);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Set Home URL";
            this.groupBox3.Visible = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(188, 40);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(44, 20);
            this.button5.TabIndex = 36;
            this.button5.Text = "Clear";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(240, 40);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(68, 20);
            this.button4.TabIndex = 35;
            this.button4.Text = "Save URL";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(276, 16);
            this.label2.TabIndex = 34;
            this.label2.Text = "WARNING: This will change Mini Browser Home URL";
            // 
            // hmurlTB
            // 
            this.hmurlTB.Location = new System.Drawing.Point(8, 40);
            this.hmurlTB.Name = "hmurlTB";
            this.hmurlTB.Size = new System.Drawing.Size(172, 20);
            this.hmurlTB.TabIndex = 33;
            this.hmurlTB.Text = "";
            this.hmurlTB.TextChanged += new System.EventHandler(this.hmurlTB_TextChanged);
            this.hmurlTB.MouseLeave += new System.EventHandler(this.hmurlTB_MouseLeave);
            // 
            // implayBTN
            // 
            this.implayBTN.Location = new System.Drawing.Point(108, 108);
            this.implayBTN.Name = "implayBTN";
            this.implayBTN.Size = new System.Drawing.Size(84, 20);
            this.implayBTN.TabIndex = 38;
            this.implayBTN.Text = "Import Layout";
            this.implayBTN.Click += new System.EventHandler(this.implayBTN_Click);
            // 
            // explayBTN
            // 
            this.explayBTN.Location = new System.Drawing.Point(12, 108);
            this.explayBTN.Name = "explayBTN";
            this.explayBTN.Size = new System.Drawing.Size(84, 20);
            this.explayBTN.TabIndex = 37;
            this.explayBTN.Text = "Export Layout";
            this.explayBTN.Click += new System.EventHandler(this.explayBTN_Click);
            // 
            // CBsetho
            // 
            this.CBsetho.Location = new System.Drawing.Point(196, 108);
            this.CBsetho.Name = "CBsetho";
            this.CBsetho.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CBsetho.Size = new System.Drawing.Size(124, 16);
            this.CBsetho.TabIndex = 36;
            this.CBsetho.Text = "Change Home URL";
            this.CBsetho.CheckedChanged += new System.EventHandler(this.CBsetho_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.nwskinBTN);
            this.groupBox2.Controls.Add(this.tb1);
            this.groupBox2.Controls.Add(this.CBcololbl);
            this.groupBox2.Controls.Add(this.CBclock);
            this.groupBox2.Controls.Add(this.CBtpic);
            this.groupBox2.Controls.Add(this.CBshwtots);
            this.groupBox2.Controls.Add(this.CBopt);
            this.groupBox2.Controls.Add(this.CBlau);
            this.groupBox2.Controls.Add(this.CBflp);
            this.groupBox2.Controls.Add(this.pantBTN);
            this.groupBox2.Controls.Add(this.pancolBTN);
            this.groupBox2.Controls.Add(this.Bcolor);
            this.groupBox2.Location = new System.Drawing.Point(8, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(312, 100);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Interface";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(100, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "Transparency";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nwskinBTN
            // 
            this.nwskinBTN.Location = new System.Drawing.Point(108, 56);
            this.nwskinBTN.Name = "nwskinBTN";
            this.nwskinBTN.Size = new System.Drawing.Size(88, 20);
            this.nwskinBTN.TabIndex = 35;
            this.nwskinBTN.Text = "Change Skin";
            this.nwskinBTN.Click += new System.EventHandler(this.nwskinBTN_Click);
            // 
            // tb1
            // 
            this.tb1.Location = new System.Drawing.Point(96, 20);
            this.tb1.Maximum = 255;
            this.tb1.Name = "tb1";
            this.tb1.Size = new System.Drawing.Size(108, 42);
            this.tb1.TabIndex = 29;
            this.tb1.TickFrequency = 15;
            this.tb1.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tb1.Scroll += new System.EventHandler(this.tb1_Scroll);
            // 
            // CBcololbl
            // 
            this.CBcololbl.Location = new System.Drawing.Point(8, 64);
            this.CBcololbl.Name = "CBcololbl";
            this.CBcololbl.Size = new System.Drawing.Size(104, 16);
            this.CBcololbl.TabIndex = 31;
            this.CBcololbl.Text = "Show Labels";
            this.CBcololbl.CheckedChanged += new System.EventHandler(this.CBcololbl_CheckedChanged);
            // 
            // CBclock
            // 
            this.CBclock.BackColor = System.Drawing.Color.Transparent;
            this.CBclock.Location = new System.Drawing.Point(8, 80);
            this.CBclock.Name = "CBclock";
            this.CBclock.Size = new System.Drawing.Size(84, 16);
            this.CBclock.TabIndex = 27;
            this.CBclock.Text = "Show Clock";
            this.CBclock.CheckedChanged += new System.EventHandler(this.CBclock_CheckedChanged);
            // 
            // CBtpic
            // 
            this.CBtpic.BackColor = System.Drawing.Color.Transparent;
            this.CBtpic.Checked = true;
            this.CBtpic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBtpic.Location = new System.Drawing.Point(8, 16);
            this.CBtpic.Name = "CBtpic";
            this.CBtpic.Size = new System.Drawing.Size(88, 16);
            this.CBtpic.TabIndex = 28;
            this.CBtpic.Text = "Track Pic";
            this.CBtpic.CheckedChanged += new System.EventHandler(this.CBtpic_CheckedChanged);
            // 
            // CBshwtots
            // 
            this.CBshwtots.BackColor = System.Drawing.Color.Transparent;
            this.CBshwtots.Location = new System.Drawing.Point(8, 32);
            this.CBshwtots.Name = "CBshwtots";
            this.CBshwtots.Size = new System.Drawing.Size(88, 16);
            this.CBshwtots.TabIndex = 27;
            this.CBshwtots.Text = "Show Totals";
            this.CBshwtots.CheckedChanged += new System.EventHandler(this.CBshwtots_CheckedChanged);
            // 
            // CBopt
            // 
            this.CBopt.BackColor = System.Drawing.Color.Transparent;
            this.CBopt.Location = new System.Drawing.Point(8, 48);
            this.CBopt.Name = "CBopt";
            this.CBopt.Size = new System.Drawing.Size(84, 16);
            this.CBopt.TabIndex = 27;
            this.CBopt.Text = "Show Skin";
            this.CBopt.CheckedChanged += new System.EventHandler(this.CBopt_CheckedChanged);
            // 
            // CBlau
            // 
            this.CBlau.BackColor = System.Drawing.Color.Transparent;
            this.CBlau.Location = new System.Drawing.Point(108, 80);
            this.CBlau.Name = "CBlau";
            this.CBlau.Size = new System.Drawing.Size(92, 16);
            this.CBlau.TabIndex = 27;
            this.CBlau.Text = "Launch Btns";
            this.CBlau.CheckedChanged += new System.EventHandler(this.CBlau_CheckedChanged);
            // 
            // CBflp
            // 
            this.CBflp.BackColor = System.Drawing.Color.Transparent;
            this.CBflp.Location = new System.Drawing.Point(216, 16);
            this.CBflp.Name = "CBflp";
            this.CBflp.Size = new System.Drawing.Size(84, 16);
            this.CBflp.TabIndex = 27;
            this.CBflp.Text = "Black labels";
            this.CBflp.CheckedChanged += new System.EventHandler(this.CBflp_CheckedChanged);
            // 
            // pantBTN
            // 
            this.pantBTN.Location = new System.Drawing.Point(220, 56);
            this.pantBTN.Name = "pantBTN";
            this.pantBTN.Size = new System.Drawing.Size(72, 20);
            this.pantBTN.TabIndex = 34;
            this.pantBTN.Text = "Panel Text";
            this.pantBTN.Click += new System.EventHandler(this.pantBTN_Click_1);
            // 
            // pancolBTN
            // 
            this.pancolBTN.Location = new System.Drawing.Point(220, 76);
            this.pancolBTN.Name = "pancolBTN";
            this.pancolBTN.Size = new System.Drawing.Size(72, 20);
            this.pancolBTN.TabIndex = 33;
            this.pancolBTN.Text = "Panel Color";
            this.pancolBTN.Click += new System.EventHandler(this.pancolBTN_Click);
            // 
            // Bcolor
            // 
            this.Bcolor.Location = new System.Drawing.Point(220, 36);
            this.Bcolor.Name = "Bcolor";
            this.Bcolor.Size = new System.Drawing.Size(72, 20);
            this.Bcolor.TabIndex = 32;
            this.Bcolor.Text = "Text Color";
            this.Bcolor.Click += new System.EventHandler(this.Bcolor_Click);
            // 
            // fogBTN
            // 
            this.fogBTN.Location = new System.Drawing.Point(12, 168);
            this.fogBTN.Name = "fogBTN";
            this.fogBTN.Size = new System.Drawing.Size(84, 20);
            this.fogBTN.TabIndex = 37;
            this.fogBTN.Text = "TD Fog Editor";
            this.fogBTN.Click += new System.EventHandler(this.fogBTN_Click);
            // 
            // gimpBTN
            // 
            this.gimpBTN.Location = new System.Drawing.Point(108, 168);
            this.gimpBTN.Name = "gimpBTN";
            this.gimpBTN.Size = new System.Drawing.Size(93, 20);
            this.gimpBTN.TabIndex = 39;
            this.gimpBTN.Text = "GimperSwitcher";
            this.gimpBTN.Click += new System.EventHandler(this.gimpBTN_Click);
            // 
            // CBmini
            // 
            this.CBmini.BackColor = System.Drawing.Color.Transparent;
            this.CBmini.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CBmini.Location = new System.Drawing.Point(628, 352);
            this.CBmini.Name = "CBmini";
            this.CBmini.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CBmini.Size = new System.Drawing.Size(92, 16);
            this.CBmini.TabIndex = 32;
            this.CBmini.Text = "Mini Browser";
            this.CBmini.CheckedChanged += new System.EventHandler(this.CBmini_CheckedChanged);
            // 
            // timeLBL
            // 
            this.timeLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.timeLBL.Location = new System.Drawing.Point(628, 20);
            this.timeLBL.Name = "timeLBL";
            this.timeLBL.Size = new System.Drawing.Size(92, 16);
            this.timeLBL.TabIndex = 36;
            this.timeLBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.timeLBL.Visible = false;
            // 
            // minipan
            // 
            this.minipan.BackColor = System.Drawing.Color.Transparent;
            this.minipan.Controls.Add(this.BTNgourl);
            this.minipan.Controls.Add(this.urlBox);
            this.minipan.Controls.Add(this.axWebBrowser1);
            this.minipan.Controls.Add(this.BTNhome);
            this.minipan.Location = new System.Drawing.Point(8, 84);
            this.minipan.Name = "minipan";
            this.minipan.Size = new System.Drawing.Size(352, 256);
            this.minipan.TabIndex = 34;
            this.minipan.Visible = false;
            // 
            // BTNgourl
            // 
            this.BTNgourl.BackColor = System.Drawing.SystemColors.Control;
            this.BTNgourl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BTNgourl.Location = new System.Drawing.Point(240, 232);
            this.BTNgourl.Name = "BTNgourl";
            this.BTNgourl.Size = new System.Drawing.Size(40, 20);
            this.BTNgourl.TabIndex = 35;
            this.BTNgourl.Text = "Go";
            this.BTNgourl.Click += new System.EventHandler(this.BTNgourl_Click);
            // 
            // urlBox
            // 
            this.urlBox.Location = new System.Drawing.Point(8, 232);
            this.urlBox.Name = "urlBox";
            this.urlBox.Size = new System.Drawing.Size(216, 20);
            this.urlBox.TabIndex = 34;
            this.urlBox.Text = "trackportal.example";
            // 
            // axWebBrowser1
            // 
            this.axWebBrowser1.ContainingControl = this;
            this.axWebBrowser1.Enabled = true;
            this.axWebBrowser1.Location = new System.Drawing.Point(8, 4);
            this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
            this.axWebBrowser1.Size = new System.Drawing.Size(320, 224);
            this.axWebBrowser1.TabIndex = 33;
            // 
            // BTNhome
            // 
            this.BTNhome.BackColor = System.Drawing.SystemColors.Control;
            this.BTNhome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BTNhome.Location = new System.Drawing.Point(292, 232);
            this.BTNhome.Name = "BTNhome";
            this.BTNhome.Size = new System.Drawing.Size(44, 20);
            this.BTNhome.TabIndex = 35;
            this.BTNhome.Text = "Home";
            this.BTNhome.Click += new System.EventHandler(this.BTNhome_Click);
            // 
            // CBshoopt
            // 
            this.CBshoopt.BackColor = System.Drawing.Color.Transparent;
            this.CBshoopt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CBshoopt.Location = new System.Drawing.Point(628, 68);
            this.CBshoopt.Name = "CBshoopt";
            this.CBshoopt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CBshoopt.Size = new System.Drawing.Size(92, 16);
            this.CBshoopt.TabIndex = 30;
            this.CBshoopt.Text = "    Options    ";
            this.CBshoopt.CheckedChanged += new System.EventHandler(this.CBshoopt_CheckedChanged);
            // 
            // mvaBTN
            // 
            this.mvaBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.mvaBTN.Location = new System.Drawing.Point(556, 356);
            this.mvaBTN.Name = "mvaBTN";
            this.mvaBTN.Size = new System.Drawing.Size(60, 20);
            this.mvaBTN.TabIndex = 38;
            this.mvaBTN.Text = "MVA";
            this.mvaBTN.Visible = false;
            this.mvaBTN.Click += new System.EventHandler(this.mvaBTN_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(344, 8);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(72, 20);
            this.button6.TabIndex = 34;
            this.button6.Text = "Label Color";
            this.button6.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ofd1
            // 
            this.ofd1.Filter = "Jpg files (*.jpg)|*.jpg";
            this.ofd1.InitialDirectory = @"c:\MVATM\skins";
            // 
            // ofd2
            // 
            this.ofd2.Filter = "Text files (*.txt)|*.txt";
            this.ofd2.InitialDirectory = @"c:\MVATM\skins";
            // 
            // CBreset
            // 
            this.CBreset.Location = new System.Drawing.Point(220, 172);
            this.CBreset.Name = "CBreset";
            this.CBreset.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CBreset.Size = new System.Drawing.Size(100, 16);
            this.CBreset.TabIndex = 39;
            this.CBreset.Text = "Reset Defaults";
            this.CBreset.CheckedChanged += new System.EventHandler(this.CBreset_CheckedChanged);
            // 
            // resetBTN
            // 
            this.resetBTN.Location = new System.Drawing.Point(240, 144);
            this.resetBTN.Name = "resetBTN";
            this.resetBTN.Size = new System.Drawing.Size(68, 20);
            this.resetBTN.TabIndex = 39;
            this.resetBTN.Text = "Reset";
            this.resetBTN.Visible = false;
            this.resetBTN.Click += new System.EventHandler(this.resetBTN_Click);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(738, 383);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(744, 408);
            this.MinimumSize = new System.Drawing.Size(744, 408);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MVA Track Manager - (v2.0) - Dusty";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.optpan.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb1)).EndInit();
            this.minipan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        // The main entry point for the application.
        [STAThread]
        static void Main() 
        {
           

            // Runs the message loop until the form closes; the STAThread attribute above gives the
            // single-threaded apartment that the ActiveX browser control needs.
            Application.Run(new Form1());
        }

    #region colors

        /// <summary>
        /// Applies the transparency and panel colors. The alpha is re-read from alvalst, and text
        /// that does not parse leaves alvalint as it was. Buttons get gray at that alpha, so 255
        /// gives opaque gray and 0 lets the skin show through fully. It ends with txtcolors and
        /// cololbl, so this one call redraws every color setting.
        /// </summary>
        public void setcolors()
    {
        try
        {
            alvalint = System.Convert.ToInt32(alvalst);
        }
        catch 
        { 
        } 
       
            // Color.FromArgb with a base color accepts only alpha 0 to 255; the slider's Maximum
            // of 255 keeps values the user sets within that range.
            Color myColor = Color.FromArgb(alvalint, Color.Gray);
            Color pancol = Color.FromArgb(intpancol);
            Color pantcol = Color.FromArgb(intpantcol);
            listBox1.BackColor = pancol;
            listBox2.BackColor = pancol;
            listBox1.ForeColor = pantcol;
            listBox2.ForeColor = pantcol;
            button2.BackColor = myColor;
            pflistBTN.BackColor = myColor;
            moveBTN.BackColor = myColor;
            reinstBTN.BackColor = myColor;
            himBTN.BackColor = myColor;
            recBTN.BackColor = myColor;
            mvaBTN.BackColor = myColor;
            BTNgourl.BackColor = myColor;
            BTNhome.BackColor = myColor;

            txtcolors();
            cololbl();
    }
        /// <summary>
        /// Shows or hides the clock label to match CBclock and records the choice in clock without
        /// saving it.
        /// </summary>
        public void doclock()
        {
            if (CBclock.Checked)
            {
                timeLBL.Visible=true;
                clock="true";
            }
            else
            {
                timeLBL.Visible=false;
                clock="false";

            }
        }

        /// <summary>
        /// Rebuilds the whole display from the current fields; rdcfg calls it after every config
        /// read. setcb comes first because setting a checkbox to a new value raises its
        /// CheckedChanged handler, and each of those handlers saves the config. The counts are
        /// zeroed by dorest before getfnumber and getUnumber add to them, and dotot sums them last.
        /// </summary>
        public void inidisplay()
        {
            setcb();
            setcolors();
            urlBox.Text = isurl;
            // The slider takes the parsed alpha, which has to lie within its 0 to 255 range.
            tb1.Value = alvalint;
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            doinlist();
            doUnlist();
            dorest();
            getfnumber();
            getUnumber();
            dotot();
            // Clearing both name labels and the picture box drops any previous selection, so no
            // stale name or preview remains.
            selLBL.Text="";
            reinLBL.Text="";
            picBox1.Image=null;
            BTNgourl.Focus();
        }
        #endregion

        #region Tracklist functions
        /// <summary>
        /// Adds the name of each .pak file in usedir to the installed list without clearing it
        /// first, so the refresh code clears both lists before calling it. BeginUpdate and
        /// EndUpdate stop the list redrawing once for every added name.
        /// </summary>
        public void doinlist()
        {
            DirectoryInfo di = new DirectoryInfo(usedir);
            FileInfo[] paks = di.GetFiles("*.pak");
            

			listBox1.BeginUpdate();

            foreach (FileInfo fi in paks)
            { 
                listBox1.Items.Add(fi.Name); 
            }
        listBox1.EndUpdate();
        }

        /// <summary>
        /// Adds the number of .pak files in holddir to amt2 and shows the result. With dorest run
        /// first and three held files, the label reads "3 Uninstalled Tracks"; a second call
        /// without dorest would show 6.
        /// </summary>
        public void getUnumber()
        {
            DirectoryInfo ui = new DirectoryInfo(holddir);
            FileInfo[] paks = ui.GetFiles("*.pak");
            
            foreach (FileInfo fi in paks)
            {
           
                amt2++;
           
            }      
            unlbl.Text = amt2+" Uninstalled Tracks";
        }

        /// <summary>
        /// Same as getUnumber but for usedir and amt; after dorest, a folder of twelve .pak files
        /// gives "12 Installed Tracks".
        /// </summary>
        public void getfnumber()
        {
            DirectoryInfo di = new DirectoryInfo(usedir);
            FileInfo[] paks = di.GetFiles("*.pak");
            
            foreach (FileInfo fi in paks)
            {
           
                amt++;         
            }
      
            fnumLBL.Text = amt+" Installed Tracks";
            
        }

        /// <summary>
        /// Holding-list counterpart of doinlist, reading holddir into listBox2.
        /// </summary>
        public void doUnlist()
        {
            DirectoryInfo di = new DirectoryInfo(holddir);
            FileInfo[] paks = di.GetFiles("*.pak");
            

			listBox2.BeginUpdate();

            foreach (FileInfo fi in paks)
            { 
                listBox2.Items.Add(fi.Name); 
            }
            listBox2.EndUpdate();
        }
        #endregion

        #region config updater

        /// <summary>
        /// Overwrites config.txt with the current fields, one per line, in the order rdcfg and
        /// rdlay read them back: folder twice, skin, totals and picture flags, alpha, label flag,
        /// last URL, text color, clock, home URL, two panel colors, skin path, mini browser, launch
        /// and black-label flags. A new setting must go in the same slot here and in mklay, mkcfg,
        /// resetcfg, rdcfg and rdlay.
        /// </summary>
        public void updtcfg()
   {
       FileInfo fi4 = new FileInfo(@"c:\MVATM\config.txt");
		StreamWriter sw = fi4.CreateText();
       sw.WriteLine(custpath);
        sw.WriteLine(custpath);
       sw.WriteLine(shoskn);
       sw.WriteLine(shotots);
       sw.WriteLine(shotpic);
       sw.WriteLine(alvalst);
       sw.WriteLine(sholbl);
       sw.WriteLine(isurl);
       sw.WriteLine(intcol);
       sw.WriteLine(clock);
       sw.WriteLine(homeurl);
       sw.WriteLine(intpancol);
       sw.WriteLine(intpantcol);
       sw.WriteLine(skinfile);
       sw.WriteLine(mbon);
       sw.WriteLine(lau);
       sw.WriteLine(flplbl);
		sw.Close();
        
    }
        /// <summary>
        /// Copies the loaded flag strings onto the option checkboxes. Only the exact string "true"
        /// checks a box; any other text, including null from a short file, unchecks it. When the
        /// skin flag is on, doskin loads the image straight away and reports a missing file.
        /// </summary>
        public void setcb()
    {
    if (shoskn =="true")
    {
        CBopt.Checked=true;
        doskin();
    }
    else
    {
        CBopt.Checked=false;
    }

if (shotots =="true")
{
    CBshwtots.Checked=true;
    
    
            }
    else
    {
        CBshwtots.Checked=false;
       
    }

if (shotpic =="true")
{
    CBtpic.Checked=true;
          }
    else
    {
        CBtpic.Checked=false;
       
    }

if (sholbl =="true")
{
    CBcololbl.Checked=true;
}
else
{
    CBcololbl.Checked=false;

}

if (clock =="true")
{
    CBclock.Checked=true;
          }
    else
    {
        CBclock.Checked=false;
       
    }

if (lau =="true")
{
    CBlau.Checked=true;
          }
    else
    {
        CBlau.Checked=false;
       
    }

if (flplbl =="true")
{
    CBflp.Checked=true;
          }
    else
    {
        CBflp.Checked=false;
       
    }
        }

        /// <summary>
        /// Turns the skin image path into the matching layout file path. Remove(index, 4) drops the
        /// last dot and the three characters after it, then .txt is added. For example,
        /// c:\MVATM\skins\skin.jpg becomes c:\MVATM\skins\skin.txt. This relies on the skin file
        /// having a three-letter extension.
        /// </summary>
        public void doext()
        {
            foundS1 = skinfile.LastIndexOf(".");
			   foundS2 = 4;
			   if (foundS1 != 0)
       {
                NewString = skinfile.Remove(foundS1, foundS2);
                NewString += ".txt";
	
                     
       }
        }

        /// <summary>
        /// Exports the current settings as a layout file beside the skin image, in updtcfg's line
        /// order, so implayBTN can read it back through rdlay. With the default skin path this
        /// writes skin.txt in the skins folder and replaces any existing file of that name.
        /// </summary>
        public void mklay()
        {
            doext();
            
            
            FileInfo fi5 = new FileInfo(NewString);
		StreamWriter sw = fi5.CreateText();
       sw.WriteLine(custpath);
        sw.WriteLine(custpath);
       sw.WriteLine(shoskn);
       sw.WriteLine(shotots);
       sw.WriteLine(shotpic);
       sw.WriteLine(alvalst);
       sw.WriteLine(sholbl);
       sw.WriteLine(isurl);
       sw.WriteLine(intcol);
       sw.WriteLine(clock);
       sw.WriteLine(homeurl);
       sw.WriteLine(intpancol);
       sw.WriteLine(intpantcol);
       sw.WriteLine(skinfile);
       sw.WriteLine(mbon);
       sw.WriteLine(lau);
       sw.WriteLine(flplbl);
		sw.Close();
        }
        #endregion

        #region mkcfg

        /// <summary>
        /// Creates config.txt on a first run. When Form1_Load found the default install folder
        /// (isc), custpath already holds it; otherwise the user picks the folder first. Either way
        /// the field defaults are written, and rdcfg reads them straight back, which runs assign,
        /// creates the holding folder and builds the display.
        /// </summary>
        public void mkcfg()
        {
            if (isc == true)
            {
                urlBox.Text = isurl;
                FileInfo fi4 = new FileInfo(@"c:\MVATM\config.txt");
                StreamWriter sw = fi4.CreateText();
                sw.WriteLine(custpath);
                sw.WriteLine(custpath);
                sw.WriteLine(shoskn);
                sw.WriteLine(shotots);
                sw.WriteLine(shotpic);
                sw.WriteLine(alvalst);
                sw.WriteLine(sholbl);
                sw.WriteLine(isurl);
                sw.WriteLine(intcol);
                sw.WriteLine(clock);
                sw.WriteLine(homeurl);
                // This method writes the panel colors from their string fields, while updtcfg
                // writes the int forms. Both come back the same way through Convert.ToInt32 in
                // rdcfg.
                sw.WriteLine(pancolstr);
                sw.WriteLine(pantcolstr);
                sw.WriteLine(skinfile);
                sw.WriteLine(mbon);
                sw.WriteLine(lau);
                sw.WriteLine(flplbl);
                sw.Close();
                rdcfg();
            }
                else
                {
                MessageBox.Show("Please get your MVA directory");
                setdir1();
                // Cancelled: nothing to manage, so the program ends and saves no config; the next
                // start asks again.
                if (custpath == null)
                Environment.Exit(0);
                usedir = custpath;
                 urlBox.Text = isurl;
                FileInfo fi4 = new FileInfo(@"c:\MVATM\config.txt");
                StreamWriter sw = fi4.CreateText();
                sw.WriteLine(custpath);
                sw.WriteLine(custpath);
                sw.WriteLine(shoskn);
                sw.WriteLine(shotots);
                sw.WriteLine(shotpic);
                sw.WriteLine(alvalst);
                sw.WriteLine(sholbl);
                sw.WriteLine(isurl);
                sw.WriteLine(intcol);
                sw.WriteLine(clock);
                sw.WriteLine(homeurl);
                sw.WriteLine(pancolstr);
                sw.WriteLine(pantcolstr);
                sw.WriteLine(skinfile);
                sw.WriteLine(mbon);
                sw.WriteLine(lau);
                sw.WriteLine(flplbl);
                sw.Close();
                rdcfg();
            }
        }


        #endregion

        #region rdlay

        /// <summary>
        /// Imports a layout file into the fields in updtcfg's order. ReadLine returns null once the
        /// file runs out, so a shorter file leaves the remaining settings null, which setcb treats
        /// as unchecked. Afterwards assign derives the folders from the layout's folder line, and
        /// updtcfg copies the imported settings into config.txt so they survive a restart. The
        /// caller redraws.
        /// </summary>
        public void rdlay()
        {   
            StreamReader mySr = File.OpenText(islay); 
        
        custpath = mySr.ReadLine();
        usedir = mySr.ReadLine();
        shoskn = mySr.ReadLine();
        shotots = mySr.ReadLine();
        shotpic = mySr.ReadLine();
        alvalst = mySr.ReadLine();
        sholbl = mySr.ReadLine();
        isurl = mySr.ReadLine();
        colstring = mySr.ReadLine();
        clock = mySr.ReadLine();
        homeurl = mySr.ReadLine();
        pancolstr = mySr.ReadLine();
        pantcolstr = mySr.ReadLine();
        skinfile = mySr.ReadLine();
        mbon = mySr.ReadLine();
        lau = mySr.ReadLine();
        flplbl = mySr.ReadLine();
        
        // One try covers all three colors. If the first does not parse, the other two are not
        // tried, and all three keep their previous ints.
        try
        {
            intcol = System.Convert.ToInt32(colstring);
            intpancol = System.Convert.ToInt32(pancolstr);
            intpantcol = System.Convert.ToInt32(pantcolstr);
        }
        catch
        {
        }
       
        mySr.Close();
        assign();
        updtcfg();
         }
        #endregion

        #region rdcfg

        /// <summary>
        /// Loads config.txt into the fields, derives usedir and holddir with assign, and makes sure
        /// the holding folder exists before inidisplay lists it. Without the file it only shows a
        /// message, then still runs inidisplay with whatever the fields hold. Several handlers call
        /// it to reload and redraw after saving.
        /// </summary>
        public void rdcfg()
        {
	if (System.IO.File.Exists(@"c:\MVATM\config.txt")==true)
       {
            StreamReader mySr = File.OpenText(@"c:\MVATM\config.txt"); 
        
        custpath = mySr.ReadLine();
        usedir = mySr.ReadLine();
        shoskn = mySr.ReadLine();
        shotots = mySr.ReadLine();
        shotpic = mySr.ReadLine();
        alvalst = mySr.ReadLine();
        sholbl = mySr.ReadLine();
        isurl = mySr.ReadLine();
        colstring = mySr.ReadLine();
        clock = mySr.ReadLine();
        homeurl = mySr.ReadLine();
        pancolstr = mySr.ReadLine();
        pantcolstr = mySr.ReadLine();
        skinfile = mySr.ReadLine();
        mbon = mySr.ReadLine();
        lau = mySr.ReadLine();
        flplbl = mySr.ReadLine();
        
        try
        {
            intcol = System.Convert.ToInt32(colstring);
            intpancol = System.Convert.ToInt32(pancolstr);
            intpantcol = System.Convert.ToInt32(pantcolstr);
        }
        catch
        {
        }
       
        mySr.Close();
        assign();
        dofold();
       }
           else
           {
              MessageBox.Show("in rdcfg error");
           }
        inidisplay();
        }

        /// <summary>
        /// Writes the name of each installed .pak file, one per line, to TrackList.txt on the
        /// all-users desktop when that folder exists, otherwise to the root of C:. A file of that
        /// name is replaced, and only the second case shows a confirmation. Both branches dispose
        /// the writer, through using or finally, so the file is closed even if listing the folder
        /// throws.
        /// </summary>
        public void mktxt()
        {
            if (System.IO.Directory.Exists(@"C:\Documents and Settings\All Users\Desktop"))
            {
                using (StreamWriter outputFile =
                 new StreamWriter(@"C:\Documents and Settings\All Users\Desktop\TrackList.txt"))
                {
                    DirectoryInfo di = new DirectoryInfo(usedir);
                    FileInfo[] paks = di.GetFiles("*.pak");
                    foreach (FileInfo fi in paks)
                    {                  
                        outputFile.WriteLine(fi.Name);
                    }        
             }
            }
            else
            {
                StreamWriter outputFile = new StreamWriter(@"C:\TrackList.txt");

                 try 
                 {
                     DirectoryInfo di = new DirectoryInfo(usedir);
                     FileInfo[] paks = di.GetFiles("*.pak");
                     foreach (FileInfo fi in paks)
                     {  
                         outputFile.WriteLine(fi.Name);
                     }    
                     MessageBox.Show("TrackList.txt created at c:\\TrackList.txt");
                 }
                finally 
                {
                    outputFile.Dispose();
                 }
                
            }
        
        }

        // Control Methods              
        private void getfnum_Click(object sender, System.EventArgs e)
        {
            // Full refresh of counts and lists; dorest comes before the two counters because they
            // only add.
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            dorest();
            getfnumber();
            getUnumber();
            dotot();
            doinlist();
            doUnlist();
        }       

        private void pflistBTN_Click(object sender, System.EventArgs e)
        {
            mktxt();
        }

        private void dolistBTN_Click(object sender, System.EventArgs e)
        {
            doinlist();
        }

        /// <summary>
        /// Selecting an installed track disables Delete, which acts only on held tracks, and shows
        /// the name in selLBL. Clearing reinLBL can raise its TextChanged and run dopic2 for the
        /// previous held name. Setting selLBL.Text raises selLBL_TextChanged, so dopic runs there
        /// and once more below, leaving the installed track's preview showing.
        /// </summary>
        private void listBox1_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            
            button2.Enabled = false;
            
               selLBL.Text = "";
            reinLBL.Text = "";
        curItem = listBox1.SelectedItem.ToString();
        selLBL.Text = curItem;
            
            dopic();
        }

        /// <summary>
        /// Moves the selected held track back into the game folder. File.Move throws when the
        /// target already exists, which is reported as an existing file; any other failure shows
        /// its own message. Both folders are left unchanged.
        /// </summary>
        public void reinst()
        {
             try
            {
        System.IO.File.Move(holddir + curItem2, usedir + curItem2);
        }
     catch(System.Exception ex)
     {
         MessageBox.Show(File.Exists(usedir + curItem2) ? "File Already Exists" : ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
     }
       }

        /// <summary>
        /// Moves curItem from usedir to holddir. After assign both folders end in a separator, so
        /// plain concatenation gives full paths. Failures are reported as in reinst and leave the
        /// file where it was.
        /// </summary>
        public void uninst()
        {
            try
            {
        System.IO.File.Move(usedir + curItem, holddir + curItem);
         }
     catch(System.Exception ex)
     {
         MessageBox.Show(File.Exists(holddir + curItem) ? "File Already Exists" : ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
     }
        }

        /// <summary>
        /// Builds the preview image name from the selected track name. Removing the last dot and
        /// three characters, then adding .jpg, turns track1.pak into track1.jpg.
        /// </summary>
        public void dopic()
        {
            foundS1 = curItem.LastIndexOf(".");
			   foundS2 = 4;
			   if (foundS1 != 0)
       {
                NewString = curItem.Remove(foundS1, foundS2);
                NewString += ".jpg";
       }

            try
            {
                // imgfile holds a folder at this point, so appending gives a full path, for
                // example usedir followed by track1.jpg.
                imgfile += NewString;
                lbl1.Text = imgfile;
                
                // The old image is disposed only after the new one is set. Image.FromFile keeps
                // its file open until the image is disposed, so this releases the previous jpg.
                Image oldpic = picBox1.Image;
                if (System.IO.File.Exists(imgfile)==true)
                {
            
                picBox1.Image = Image.FromFile(imgfile);
                }
                else
                picBox1.Image=null;
                if (oldpic != null)
                oldpic.Dispose();
        imgfile = usedir;
        
        }
     catch(System.Exception)
     {
         MessageBox.Show("IMAGE ERROR");
     }
        }

        public void dont()
        {

        }

        /// <summary>
        /// Enables Install only while reinLBL shows a held track name.
        /// </summary>
        public void disinst()
        {
            if (reinLBL.Text == "")
            reinstBTN.Enabled = false;
            
            else
            reinstBTN.Enabled = true;
            
        }
        /// <summary>
        /// Enables Uninstall only while selLBL shows an installed track name.
        /// </summary>
        public void dismove()
        {
            if (selLBL.Text == "")
            moveBTN.Enabled = false;
            
            else
            moveBTN.Enabled = true;
            
        }

        /// <summary>
        /// Uninstalls the selected track, or every installed track when the All box is ticked, then
        /// refreshes lists and counts. After a single move it selects the entry just above the old
        /// position, so moving index 3 selects index 2, and the selection handler makes that track
        /// current. Moving index 0 gives -1, and the list stays unselected.
        /// </summary>
        private void moveBTN_Click(object sender, System.EventArgs e)
        {

            int itm = this.listBox1.SelectedIndex;
            int itm2 = itm-1;
            if (itm != -1)
            {

                if (CBunall.Checked==false)
                {
                    try
                    {
                        uninst();
                        listBox1.Items.Clear();
                        listBox2.Items.Clear();
                        doinlist();
                        doUnlist();
                        listBox1.SelectedIndex = itm2;
                        dorest();
                        getfnumber();
                        getUnumber();
                        dotot();
                        
                        selLBL.Text = "" + curItem;
                        reinLBL.Text = "";
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        MessageBox.Show("No track selected");
                    }
                }

              else
                {
                    unall();
                    listBox1.Items.Clear();
                    listBox2.Items.Clear();
                    doinlist();
                    doUnlist();
                    dorest();
                    getfnumber();
                    getUnumber();
                    dotot();
                    selLBL.Text = "";
                    reinLBL.Text = "";
                    // The All box is cleared after use, so the next click moves only the selected
                    // track.
                    CBunall.Checked = false;
                }

        }
        }

        /// <summary>
        /// Selecting a held track enables Delete and shows its name in reinLBL, whose TextChanged
        /// handler runs dopic2; dopic2 then runs once more here. Clearing selLBL can first run
        /// dopic for the previous installed name.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
            button2.Enabled = true;
            
               selLBL.Text = "";
               reinLBL.Text = "";
            curItem2 = listBox2.SelectedItem.ToString();
                reinLBL.Text = "" + curItem2;
                dopic2();
            
           
        }

        /// <summary>
        /// Held-list twin of dopic, using its own fields. It reads from imgfile, which is usedir
        /// after the first lookup, so a held track's picture appears only if its jpg is in the
        /// installed folder.
        /// </summary>
        public void dopic2()
        {
            foundS12 = curItem2.LastIndexOf(".");
			   foundS22 = 4;
			   if (foundS12 != 0)
       {
                NewString2 = curItem2.Remove(foundS12, foundS22);
                NewString2 += ".jpg";
       }

            try
            {
                imgfile += NewString2;
                lbl1.Text = imgfile;
                Image oldpic = picBox1.Image;
                if(System.IO.File.Exists(imgfile)==true)
                {
                picBox1.Image = Image.FromFile(imgfile);
                }
                else
                picBox1.Image=null;
                if (oldpic != null)
                oldpic.Dispose();
                imgfile = usedir;
            }
     catch(System.Exception)
     {
         MessageBox.Show("IMAGE ERROR");
     }
        }

        /// <summary>
        /// Install counterpart of moveBTN_Click for the holding list, with the same reselection of
        /// the entry above and the same one-shot All box.
        /// </summary>
        private void reinstBTN_Click(object sender, System.EventArgs e)
        {


            int itm = this.listBox2.SelectedIndex;
            int itm2 = itm-1;

            if (itm != -1)
            {
                if (CBinall.Checked==false)
                {
                    try
                    {
                        reinst();
                        listBox1.Items.Clear();
                        listBox2.Items.Clear();
                        doinlist();
                        doUnlist();
                        listBox2.SelectedIndex = itm2;
                        dorest();
                        getfnumber();
                        getUnumber();
                        dotot();
                        selLBL.Text = "";
                        reinLBL.Text = "" + curItem2;
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        MessageBox.Show("No track selected");
                    }
                }
                else
                {
                    inall();
                    listBox1.Items.Clear();
                    listBox2.Items.Clear();
                    doinlist();
                    doUnlist();
                    dorest();
                    getfnumber();
                    getUnumber();
                    dotot();
                    selLBL.Text = "";
                    reinLBL.Text = "";
                    CBinall.Checked = false;
                }
            }
        }

        /// <summary>
        /// Opens the site in the default browser through the shell; the other link handlers work
        /// the same way.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.racehub.example");
        }

        private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.trackportal.example");
        }

        private void linkLabel3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.levelarchive.example");
        }

        /// <summary>
        /// Adds the two counts, so 12 installed and 3 held give "15 Total Tracks". Both counters
        /// must already be current.
        /// </summary>
        public void dotot()
        {
            ttot = amt + amt2;
            totlbl.Text = "" + ttot + " Total Tracks";
        }

        /// <summary>
        /// Zeroes the counters that getfnumber and getUnumber add to; every recount in this form
        /// calls it first.
        /// </summary>
        public void dorest()
        {
            amt = 0;
            amt2 = 0;
            ttot = 0;
        }
        #endregion

        #region startup

        /// <summary>
        /// Reads the config if it exists, otherwise creates it. mkcfg ends by reading it too, so
        /// rdcfg has run either way.
        /// </summary>
        public void iscfg()
    {
        if (System.IO.File.Exists(@"c:\MVATM\config.txt")==true)
       {
            rdcfg();
       }
       else
       {
            mkcfg();
       }
    }

     
        /// <summary>
        /// Starts the one-second clock timer, then decides how to find the game folder. If the
        /// default install folder exists, isc is set and custpath points there, so a missing config
        /// is written without asking. Otherwise mkcfg asks for the folder when no config exists. On
        /// that path rdcfg runs again after iscfg, so the config is read and the display built a
        /// second time.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            timer1.Interval=1000;
            timer1.Start();
            if (System.IO.Directory.Exists(@"C:\Program Files\THQ\MX vs ATV Unleashed\") == true)
            {
                isc = true;
                custpath = @"C:\Program Files\THQ\MX vs ATV Unleashed\";

                if (System.IO.File.Exists(@"c:\MVATM\config.txt") == true)
                {
                    rdcfg();
                }
                else
                {
                    mkcfg();
                }

            }

            else
            {
                isc = false;
                iscfg();
                rdcfg();
            }
        }

        /// <summary>
        /// Creates holddir when it is missing, so the holding list and moves have a target;
        /// CreateDirectory also makes any missing parent folders.
        /// </summary>
        public void dofold()
        {
            if (System.IO.Directory.Exists(holddir) == true)
            {
            }
            else
                System.IO.Directory.CreateDirectory(holddir);
        }

        /// <summary>
        /// Moves every installed .pak file into the holding folder. A file whose name is already
        /// there stays where it is, reported as in uninst, and the loop goes on with the rest.
        /// </summary>
        public void unall()
        {
            DirectoryInfo di = new DirectoryInfo(usedir);
            FileInfo[] paks = di.GetFiles("*.pak");

            foreach (FileInfo fi in paks)
            {
                try
                {
                System.IO.File.Move(usedir + fi.Name, holddir + fi.Name);   
                }
                catch(System.Exception ex)
                {
                    MessageBox.Show(File.Exists(holddir + fi.Name) ? "File Already Exists" : ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
           
        }

        /// <summary>
        /// Reverse of unall. A name clash is skipped and reported in the same way.
        /// </summary>
        public void inall()
        {
            DirectoryInfo di = new DirectoryInfo(holddir);
            FileInfo[] paks = di.GetFiles("*.pak");
           
            foreach (FileInfo fi in paks)
            {
                try
                {
                System.IO.File.Move(holddir + fi.Name, usedir + fi.Name);
                }
                catch(System.Exception ex)
                {
                    MessageBox.Show(File.Exists(usedir + fi.Name) ? "File Already Exists" : ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
        }

        /// <summary>
        /// Deletes the selected held track with File.Delete, which bypasses the recycle bin, then
        /// refreshes lists and counts. Delete stays disabled until another held track is selected,
        /// and the install All box is cleared.
        /// </summary>
        public void delfile()
        {
            curItem2 = listBox2.SelectedItem.ToString();

            System.IO.File.Delete(holddir + curItem2);

            listBox1.Items.Clear();
            listBox2.Items.Clear();
            doinlist();
            doUnlist();
            dorest();
            getfnumber();
            getUnumber();
            dotot();
            selLBL.Text = "";
            reinLBL.Text = "";
            CBinall.Checked=false;
           button2.Enabled=false;
        }
        #endregion

        /// <summary>
        /// Moves every installed track without refreshing the lists or counts.
        /// </summary>
        private void Bunall_Click(object sender, System.EventArgs e)
        {
            unall();
        }

        /// <summary>
        /// Only warns; the move happens on the next Uninstall click while the box is still ticked.
        /// </summary>
        private void CBunall_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CBunall.Checked == true)
            {
                MessageBox.Show("All TRACKS WILL BE MOVED", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CBinall_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CBinall.Checked == true)
            {
                MessageBox.Show("All TRACKS WILL BE MOVED", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Delete acts only when a held track is selected.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            if (this.listBox2.SelectedIndex != -1)
            delfile();
        }

        #region set MVA directory

        /// <summary>
        /// Expands the raw game folder in usedir into the two working folders. For D:\Game, holddir
        /// becomes D:\Game\tracks\ and usedir becomes D:\Game\data\UserTracks\. holddir is set
        /// first because the next line changes usedir. Since the code appends, assign must run once
        /// per fresh read of usedir, which rdcfg and rdlay supply.
        /// </summary>
        public void assign()
    {

            holddir = usedir + Path.DirectorySeparatorChar + "tracks" + Path.DirectorySeparatorChar;
            usedir += Path.DirectorySeparatorChar + "data" + Path.DirectorySeparatorChar + "UserTracks" + Path.DirectorySeparatorChar;
    }


      
        #endregion

        /// <summary>
        /// Shows the folder picker and stores the choice in custpath only on OK; on Cancel custpath
        /// keeps its earlier value.
        /// </summary>
        public void setdir1()
        {
         DialogResult result = fbd1.ShowDialog();
         if(result == DialogResult.OK)
        { 
            try
            {
               custpath = fbd1.SelectedPath;               
           }
            catch(Exception ex)
            {

                   MessageBox.Show(ex.Message, "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
      }
        }

        private void linkLabel4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.levelvault.example");
        }

        /// <summary>
        /// Shows or hides the links panel.
        /// </summary>
        private void BTNshowpan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (BTNshowpan.Checked==true)
            {
                panel1.Visible=true;
            }
            else
            panel1.Visible=false;
        }

        private void linkLabel6_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.laptimes.example/recorder.php");
        }

        /// <summary>
        /// Loads the skin image behind panel2 if the file exists; otherwise it tells the user where
        /// to put it and clears the background.
        /// </summary>
        public void doskin()
        {
            if (System.IO.File.Exists(skinfile) == true)
            {
                panel2.BackgroundImage = Image.FromFile(skinfile);
            }
            else
            {
                MessageBox.Show("Place skin.jpg in c:\\MVATM\\skins folder");
                panel2.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Like doskin, this loads skinfile only if it exists, but says nothing: at start-up setcb
        /// calls doskin next, which tells the user. Clearing hmurlTB here, and in the other option
        /// handlers, discards any half-typed home URL when another option changes.
        /// </summary>
        private void CBopt_CheckedChanged(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
             if (CBopt.Checked)
     {
         shoskn = "true";
         if (System.IO.File.Exists(skinfile) == true)
         panel2.BackgroundImage = Image.FromFile(skinfile);
     }
     else
     {
         shoskn = "false";
         panel2.BackgroundImage = null;
     }
			updtcfg();


           
        }


        /// <summary>
        /// Rewrites config.txt from the current fields through mkcfg and then reloads it.
        /// </summary>
        private void BTNmkcfg_Click(object sender, System.EventArgs e)
        {
            mkcfg();
        }

        /// <summary>
        /// Keeps the preview in step with whatever name selLBL shows.
        /// </summary>
        private void selLBL_TextChanged(object sender, System.EventArgs e)
        {
            dopic();
        }

        private void reinLBL_TextChanged(object sender, System.EventArgs e)
        {
            dopic2();
        }

        private void reinLBL_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Applies the totals flag to the three count labels without saving;
        /// CBshwtots_CheckedChanged does the same and then saves.
        /// </summary>
        public void settots()
        {
            if (CBshwtots.Checked==true)
    {    
        shotots="true";
        totlbl.Visible=true;
        unlbl.Visible=true;
        fnumLBL.Visible=true;
    }
    else
    {
        shotots="false";
        totlbl.Visible=false;
        unlbl.Visible=false;
        fnumLBL.Visible=false;
    }
        }

        /// <summary>
        /// Toggles the three count labels and saves the flag.
        /// </summary>
        private void CBshwtots_CheckedChanged(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
             if (CBshwtots.Checked==true)
    {    
        shotots="true";
        totlbl.Visible=true;
        unlbl.Visible=true;
        fnumLBL.Visible=true;
    }
    else
    {
        shotots="false";
        totlbl.Visible=false;
        unlbl.Visible=false;
        fnumLBL.Visible=false;
    }
			updtcfg();
        }

        private void selLBL_Click(object sender, System.EventArgs e)
        {
            dopic();
        }

        /// <summary>
        /// Shows or hides the preview box and saves the flag; the image itself is kept.
        /// </summary>
        private void CBtpic_CheckedChanged(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
            if (CBtpic.Checked==true)
    {
        shotpic="true";

     

        picBox1.Visible=true;
    }
    else
    {
        shotpic="false";
        

        picBox1.Visible=false;
    }
			updtcfg();
        }

        /// <summary>
        /// Uses the slider position, 0 to 255, as the alpha for buttons and label backgrounds,
        /// redraws all colors and saves. setcolors re-parses alvalst, which matches tb1.Value here,
        /// and already calls cololbl once.
        /// </summary>
        private void tb1_Scroll(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
            alvalint = tb1.Value;
            alvalst = tb1.Value.ToString();
            
            
            setcolors();

           
            cololbl();
            updtcfg();
        }

        /// <summary>
        /// Shows or hides the options panel. Unticking CBsetho first puts the layout buttons back
        /// and hides the home-URL group, so the panel always opens without that group.
        /// </summary>
        private void CBshoopt_CheckedChanged(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
            CBsetho.Checked=false;
            if (CBshoopt.Checked==true)
            {
                optpan.Visible=true;
            }
            else
            optpan.Visible=false;
        }

        /// <summary>
        /// Switches the track area to the mini browser and back. Turning it on hides the move,
        /// delete and selection controls, clears the preview, sets the browser panel to its narrow
        /// width and opens homeurl. Turning it off restores those controls and rebuilds the display
        /// with inidisplay. The flag is saved either way.
        /// </summary>
        private void CBmini_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CBmini.Checked==true)
            {
                mbon = "true";

                picBox1.Image = null;
            moveBTN.Visible=false;
            CBunall.Visible=false;
            reinstBTN.Visible=false;
            CBinall.Visible=false;
            selLBL.Visible=false;
            button2.Visible=false;
            urlBox.Text = isurl;

            minipan.Width=352;
            axWebBrowser1.Width=324;
            
            // Navigate takes its optional arguments as objects by reference, so locals are made
            // for them; Flags is 0 and the rest are all the empty string.
            Object Flags = 0;
            String TargetFrameName = "";
            Object PostData = TargetFrameName;
            Object Headers = PostData;
            Cursor.Current = Cursors.WaitCursor;
            this.axWebBrowser1.Navigate(homeurl, ref Flags, ref PostData, ref Headers, ref Headers);
            Cursor.Current = Cursors.Default;
            minipan.Visible=true;


            }
            else
            {
                mbon = "false";
                picBox1.Image = null;
                moveBTN.Visible=true;
            CBunall.Visible=true;
            reinstBTN.Visible=true;
            CBinall.Visible=true;
            selLBL.Visible=true;
            button2.Visible=true;
            minipan.Visible=false;

            inidisplay();
        }
            updtcfg();
        }

        /// <summary>
        /// Widens the browser to the full form width, stores the typed address as isurl and saves
        /// it, then navigates there. Home and turning the browser on go back to the narrow
        /// 352-pixel panel.
        /// </summary>
        private void BTNgourl_Click(object sender, System.EventArgs e)
        {
            minipan.Width=724;
            axWebBrowser1.Width=708;
            gourl=urlBox.Text;
            isurl = gourl;
            updtcfg();
            
            Object Flags = 0;
            String TargetFrameName = "";
            Object PostData = TargetFrameName;
            Object Headers = PostData;
            Cursor.Current = Cursors.WaitCursor;
            this.axWebBrowser1.Navigate(gourl, ref Flags, ref PostData, ref Headers, ref Headers);
            Cursor.Current = Cursors.Default;
        
        }

        /// <summary>
        /// Reloads the config, which redraws the whole display, then returns the browser to its
        /// narrow size and opens the saved home page.
        /// </summary>
        private void BTNhome_Click(object sender, System.EventArgs e)
        {
            rdcfg();
            urlBox.Text=isurl;
            minipan.Width=352;
            axWebBrowser1.Width=324;
            Object Flags = 0;
            String TargetFrameName = "";
            Object PostData = TargetFrameName;
            Object Headers = PostData;
            Cursor.Current = Cursors.WaitCursor;
            this.axWebBrowser1.Navigate(homeurl, ref Flags, ref PostData, ref Headers, ref Headers);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sets label and checkbox backgrounds at the current alpha: black when flplbl is "true",
        /// white otherwise, so alpha 128 gives a roughly half see-through tint over the skin. When
        /// Show Labels is off, a fully transparent color then replaces the tint on the checkboxes
        /// and the clock label, while selLBL, reinLBL and the three count labels keep it.
        /// </summary>
        public void cololbl()
        {
            if (flplbl == "true")
            {
                Color mycol = Color.FromArgb(alvalint, Color.Black);

                CBmini.BackColor = mycol;
                CBshoopt.BackColor = mycol;
                CBunall.BackColor = mycol;
                CBinall.BackColor = mycol;
                BTNshowpan.BackColor = mycol;
                timeLBL.BackColor = mycol;
                selLBL.BackColor = mycol;
                reinLBL.BackColor = mycol;
                unlbl.BackColor = mycol;
                totlbl.BackColor = mycol;
                fnumLBL.BackColor = mycol;
            }
            else
            {
                Color mycol = Color.FromArgb(alvalint, Color.White);

                CBmini.BackColor = mycol;
                CBshoopt.BackColor = mycol;
                CBunall.BackColor = mycol;
                CBinall.BackColor = mycol;
                BTNshowpan.BackColor = mycol;
                timeLBL.BackColor = mycol;
                selLBL.BackColor = mycol;
                reinLBL.BackColor = mycol;
                unlbl.BackColor = mycol;
                totlbl.BackColor = mycol;
                fnumLBL.BackColor = mycol;
            }
            if (CBcololbl.Checked==false)
            {
                Color norcol = Color.FromArgb(0, Color.Gray);

                CBmini.BackColor = norcol;
                CBshoopt.BackColor = norcol;
                CBtpic.BackColor = norcol;
                CBunall.BackColor = norcol;
                CBinall.BackColor = norcol;
                CBshwtots.BackColor = norcol;
                BTNshowpan.BackColor = norcol;
                timeLBL.BackColor = norcol;
            }
           

        }

        /// <summary>
        /// Variant of cololbl that applies the tint only when Show Labels is on and otherwise only
        /// the transparent color, so the two branches never both run.
        /// </summary>
        public void cololblx()
        {
            if (CBcololbl.Checked==true)
            {
                if (flplbl == "true")
                {
                    Color mycol = Color.FromArgb(alvalint, Color.Black);

                    CBmini.BackColor = mycol;
                    CBshoopt.BackColor = mycol;
                    CBunall.BackColor = mycol;
                    CBinall.BackColor = mycol;
                    BTNshowpan.BackColor = mycol;
                    timeLBL.BackColor = mycol;
                    selLBL.BackColor = mycol;
                    reinLBL.BackColor = mycol;
                    unlbl.BackColor = mycol;
                    totlbl.BackColor = mycol;
                    fnumLBL.BackColor = mycol;
                    
                }
                else
                {
                    Color mycol = Color.FromArgb(alvalint, Color.White);

                    CBmini.BackColor = mycol;
                    CBshoopt.BackColor = mycol;
                    CBunall.BackColor = mycol;
                    CBinall.BackColor = mycol;
                    BTNshowpan.BackColor = mycol;
                    timeLBL.BackColor = mycol;
                    selLBL.BackColor = mycol;
                    reinLBL.BackColor = mycol;
                    unlbl.BackColor = mycol;
                    totlbl.BackColor = mycol;
                    fnumLBL.BackColor = mycol;
                }
            }
            else
            {
                Color norcol = Color.FromArgb(0, Color.Gray);

                CBmini.BackColor = norcol;
                CBshoopt.BackColor = norcol;
                CBtpic.BackColor = norcol;
                CBunall.BackColor = norcol;
                CBinall.BackColor = norcol;
                CBshwtots.BackColor = norcol;
                BTNshowpan.BackColor = norcol;
                timeLBL.BackColor = norcol;
            }
        }

        /// <summary>
        /// Saves the labels flag and reapplies the label backgrounds.
        /// </summary>
        private void CBcololbl_CheckedChanged(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
            if (CBcololbl.Checked==true)
            {
                sholbl="true";

            }
            else
            sholbl="false";
			cololbl();
            updtcfg();
        }

        private void linkLabel5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.speedclub.example");
        }

        /// <summary>
        /// Turns the three stored ARGB ints back into colors: intcol for the text of buttons and
        /// labels, intpancol for both lists' background, intpantcol for their text. A ToArgb value
        /// from the color dialog passes unchanged through the config file and back through
        /// Color.FromArgb.
        /// </summary>
        public void txtcolors()
        {
            Color mycol = Color.FromArgb(intcol);
            Color pancol = Color.FromArgb(intpancol);
            Color pantcol = Color.FromArgb(intpantcol);
            listBox1.BackColor = pancol;
            listBox2.BackColor = pancol;
            listBox1.ForeColor = pantcol;
            listBox2.ForeColor = pantcol;
            CBshoopt.ForeColor=mycol;
            CBunall.ForeColor=mycol;
            moveBTN.ForeColor=mycol;
            selLBL.ForeColor=mycol;
            reinLBL.ForeColor=mycol;
            BTNshowpan.ForeColor=mycol;
            CBmini.ForeColor=mycol;
            button2.ForeColor=mycol;
            CBinall.ForeColor=mycol;
            reinstBTN.ForeColor=mycol;
            BTNhome.ForeColor=mycol;
            BTNgourl.ForeColor=mycol;
            fnumLBL.ForeColor=mycol;
            unlbl.ForeColor=mycol;
            totlbl.ForeColor=mycol;
            pflistBTN.ForeColor=mycol;
            timeLBL.ForeColor=mycol;
            himBTN.ForeColor=mycol;
            recBTN.ForeColor=mycol;
            mvaBTN.ForeColor=mycol;
        }

        /// <summary>
        /// Picks the text color. On OK the dialog's color is stored as its ARGB int, and on Cancel
        /// the old value stays; either way the config is saved and the colors redrawn.
        /// </summary>
        private void Bcolor_Click(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
            DialogResult result = cd1.ShowDialog();
            
            if (result == DialogResult.OK)
            { 
                try
                {
                    
                    intcol = cd1.Color.ToArgb();
                    

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
			updtcfg();
			
			txtcolors();
			setcolors();
            
        }

        /// <summary>
        /// Fires every second once Form1_Load starts the timer; the label updates even while it is
        /// hidden.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timeLBL.Text=System.DateTime.Now.ToLongTimeString();
        }

        /// <summary>
        /// Same effect as doclock, followed by a save.
        /// </summary>
        private void CBclock_CheckedChanged(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
            if (CBclock.Checked==true)
            {
                timeLBL.Visible=true;
                clock="true";
            }
            else
            {
                timeLBL.Visible=false;
                clock="false";
            }
			updtcfg();
      
        }

        /// <summary>
        /// Warns each time the pointer leaves the box while it holds text; an empty box stays
        /// silent.
        /// </summary>
        private void hmurlTB_MouseLeave(object sender, System.EventArgs e)
        {
            if (hmurlTB.Text == "")
            {
                return;
            }
            button5.Focus();
            MessageBox.Show("This will change the Mini Browser default Home URL\nDO NOT click Save URL\nunless you are sure you want to do this!",
                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            
        }

        private void hmurlTB_TextChanged(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Saves a non-empty home URL and confirms it, then reloads the config so the display
        /// matches the saved file, and empties the box.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            if (hmurlTB.Text == "")
            {
                MessageBox.Show("No URL was specified");
                return;
            }

            homeurl = hmurlTB.Text;
            updtcfg();
            MessageBox.Show("Mini Browser default Home URL\nhas been set to\n" + homeurl);
            rdcfg();
            hmurlTB.Text = null;
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            hmurlTB.Text = null;
        }

        /// <summary>
        /// Swaps the export and import buttons for the home-URL group, which sits over part of
        /// their area; unticking also drops any typed URL.
        /// </summary>
        private void CBsetho_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CBsetho.Checked==true)
            {
                explayBTN.Visible=false;
                implayBTN.Visible=false;
                groupBox3.Visible=true;
                MessageBox.Show("This will change the Mini Browser default Home URL\nDO NOT click Save URL\nunless you are sure you want to do this!",
                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                explayBTN.Visible=true;
                implayBTN.Visible=true;
                groupBox3.Visible=false;
                hmurlTB.Text = null;
            }
        }

        /// <summary>
        /// Same steps as Bcolor, for the list background color.
        /// </summary>
        private void pancolBTN_Click(object sender, System.EventArgs e)
        {
            DialogResult result = cd1.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {

                    intpancol = cd1.Color.ToArgb();


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            updtcfg();

            txtcolors();
            setcolors();

        }

        /// <summary>
        /// Same steps as pantBTN_Click_1, which is the handler wired to the Panel Text button.
        /// </summary>
        private void pantBTN_Click(object sender, System.EventArgs e)
        {
            DialogResult result = cd1.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {

                    intpantcol = cd1.Color.ToArgb();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            updtcfg();

            txtcolors();
            setcolors();
        }

        /// <summary>
        /// Picks the list text color, with the same OK and Cancel handling as Bcolor.
        /// </summary>
        private void pantBTN_Click_1(object sender, System.EventArgs e)
        {
            DialogResult result = cd1.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {

                    intpantcol = cd1.Color.ToArgb();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            updtcfg();

            txtcolors();
            setcolors();
        }

        /// <summary>
        /// Lets the user pick a jpg as the skin; on Cancel the old path stays. The path is saved
        /// and doskin shows the image at once, and it also sets the name of the next exported
        /// layout.
        /// </summary>
        private void nwskinBTN_Click(object sender, System.EventArgs e)
        {
            DialogResult result = ofd1.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    skinfile = ofd1.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            updtcfg();
            doskin();
        }

        /// <summary>
        /// Enter uninstalls the selected track like moveBTN_Click without the All option, and
        /// marking the key handled stops the list's own processing of it. Any other character only
        /// shows a prompt.
        /// </summary>
        private void listBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                int itm = this.listBox1.SelectedIndex;
                int itm2 = itm - 1;
                if (itm != -1)
                {

                    try
                    {
                        uninst();
                        listBox1.Items.Clear();
                        listBox2.Items.Clear();
                        doinlist();
                        doUnlist();
                        listBox1.SelectedIndex = itm2;
                        dorest();
                        getfnumber();
                        getUnumber();
                        dotot();

                        selLBL.Text = "" + curItem;
                        reinLBL.Text = "";
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        MessageBox.Show("No track selected");
                    }
                }
            }
            else
            {
                MessageBox.Show("Please hit Enter");
            }
            
        }

        /// <summary>
        /// Enter installs the selected held track, mirroring reinstBTN_Click without the All
        /// option.
        /// </summary>
        private void listBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                int itm = this.listBox2.SelectedIndex;
                int itm2 = itm - 1;

                if (itm != -1)
                {

                    try
                    {
                        reinst();
                        listBox1.Items.Clear();
                        listBox2.Items.Clear();
                        doinlist();
                        doUnlist();
                        listBox2.SelectedIndex = itm2;
                        dorest();
                        getfnumber();
                        getUnumber();
                        dotot();
                        selLBL.Text = "";
                        reinLBL.Text = "" + curItem2;
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        MessageBox.Show("No track selected");
                    }
                }
            }
            else
            {
                MessageBox.Show("Please hit Enter");
            }
        }

        /// <summary>
        /// Export replaces any layout of the same name without asking.
        /// </summary>
        private void explayBTN_Click(object sender, System.EventArgs e)
        {
            mklay();
            MessageBox.Show("Layout Exported");
        }

        /// <summary>
        /// Imports a chosen layout through rdlay, then redraws, reloads the skin and saves. If
        /// reading fails, the error is shown and nothing is redrawn; on Cancel the current settings
        /// are simply redrawn.
        /// </summary>
        private void implayBTN_Click(object sender, System.EventArgs e)
        {
            DialogResult result = ofd2.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    islay = ofd2.FileName;
                    rdlay();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            inidisplay();
            doskin();
            updtcfg();
        }

        private void linkLabel7_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.pixelworks.example");
        }

        /// <summary>
        /// Starts an external tool from its fixed install path if the file is there, otherwise
        /// reports it missing; the next two launch buttons and gimpBTN follow the same pattern.
        /// </summary>
        private void fogBTN_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(@"C:\Program Files\MVA Utilities\MVAFogEditor.exe") == true)
             {
            System.Diagnostics.Process prc = new System.Diagnostics.Process();
            prc.StartInfo.FileName = @"C:\Program Files\MVA Utilities\MVAFogEditor.exe";
            prc.Start();
            }
			else
			MessageBox.Show("No Fog Editor Found");
        }

        /// <summary>
        /// Shows or hides the three launch buttons and saves the flag.
        /// </summary>
        private void CBlau_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CBlau.Checked)
            {
                lau = "true";
                himBTN.Visible=true;
                recBTN.Visible=true;
                mvaBTN.Visible=true;
            }
            else
            {
                lau = "false";
                himBTN.Visible=false;
                recBTN.Visible=false;
                mvaBTN.Visible=false;
            }
            updtcfg();
        }

        private void himBTN_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(@"C:\Program Files\Hamachi\hamachi.exe") == true)
            {
                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                prc.StartInfo.FileName = @"C:\Program Files\Hamachi\hamachi.exe";
                prc.Start();
            }
			else
			MessageBox.Show("Hamachi Not Found");
        }

        private void recBTN_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(@"C:\MVATM\MvA_Recorder.exe") == true)
            {
                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                prc.StartInfo.FileName = @"C:\MVATM\MvA_Recorder.exe";
                prc.Start();
            }
			else
			MessageBox.Show("Please install recorder to C:\\MVATM");
        }

        /// <summary>
        /// Starts the game executable from the root of custpath, the raw game folder, not the
        /// expanded usedir.
        /// </summary>
        private void mvaBTN_Click(object sender, System.EventArgs e)
        {
                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                prc.StartInfo.FileName = custpath + "\\MXvsATV.exe";
                prc.Start();


        }

        /// <summary>
        /// Switches the label tint between black and white, redraws it and saves.
        /// </summary>
        private void CBflp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CBflp.Checked==true)
            {
                flplbl="true";
                cololbl();
            }
            else
            {
                flplbl="false";
                cololbl();
            }
			updtcfg();
        }

        private void gimpBTN_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(@"C:\MVATM\GimperSwitcher.exe") == true)
            {
                System.Diagnostics.Process prc = new System.Diagnostics.Process();
                prc.StartInfo.FileName = @"C:\MVATM\GimperSwitcher.exe";
                prc.Start();
            }
			else
			MessageBox.Show("Please place GimperSwitcher.exe in C:\\MVATM");
        }

        /// <summary>
        /// Ticking explains the reset and reveals the Reset button, and unticking hides it, so a
        /// reset takes two deliberate steps.
        /// </summary>
        private void CBreset_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CBreset.Checked==true)
            {
                MessageBox.Show("Clicking the Reset button will reset MVA Track Manager to its default installed settings\nif you DO NOT wish to reset to installed settings\nuncheck the Reset Defaults check box");
                resetBTN.Visible=true;
            }
            else
            {
               resetBTN.Visible=false;
            }
        }

        /// <summary>
        /// Puts every display setting back to its default and writes config.txt, keeping custpath
        /// so the game folder is not asked for again. The panel colors and alpha are reset only in
        /// their string forms, which this method writes; their int fields catch up only when rdcfg
        /// and setcolors parse them, so callers must read the config afterwards.
        /// </summary>
        public void resetcfg()
        {
                
                 shoskn = "true";
       shotots = "true";
       shotpic = "true";
       alvalst = "255";
       sholbl = "true";
       isurl = "trackportal.example";
       intcol = -16777216;
       clock = "false";
       homeurl = "http://home.example/manager/index.htm";
       pancolstr = "-1";
       pantcolstr = "-16777216";
       skinfile = "c:\\MVATM\\skins\\skin.jpg";
       mbon = "false";
       lau = "false";
       flplbl = "false";
	   
            FileInfo fi4 = new FileInfo(@"c:\MVATM\config.txt");
                StreamWriter sw = fi4.CreateText();
                sw.WriteLine(custpath);
                sw.WriteLine(custpath);
                sw.WriteLine(shoskn);
                sw.WriteLine(shotots);
                sw.WriteLine(shotpic);
                sw.WriteLine(alvalst);
                sw.WriteLine(sholbl);
                sw.WriteLine(isurl);
                sw.WriteLine(intcol);
                sw.WriteLine(clock);
                sw.WriteLine(homeurl);
                sw.WriteLine(pancolstr);
                sw.WriteLine(pantcolstr);
                sw.WriteLine(skinfile);
                sw.WriteLine(mbon);
                sw.WriteLine(lau);
                sw.WriteLine(flplbl);
                sw.Close();
				MessageBox.Show("Default settings restored");
        }

        /// <summary>
        /// Hides the Reset button again and restores the defaults; rdcfg then reloads them so the
        /// ints and the display match the file.
        /// </summary>
        private void resetBTN_Click(object sender, System.EventArgs e)
        {
            CBreset.Checked=false;
            resetcfg();
            rdcfg();
        }

        }
}
