using System;
using System.Data;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

namespace QuaraVex
{
    public class MainMenu : System.Windows.Forms.Form
    {
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
      
        private string v_SqlQuery = string.Empty;
        private string v_FrmBackColor = string.Empty;
        private string v_ColorName = string.Empty;

        private QuaraVexPal.PropertyCls Property = new QuaraVexPal.PropertyCls();

        private SqlTransaction Tran = null;

        private DataSet ds = new DataSet();

        private QuaraVexBal.MenuAndRight objmenu = new QuaraVexBal.MenuAndRight();
        private SqlCommand cmd = new SqlCommand();
        private QuaraVexBal.SqlHelp ObjSqlHelp = new QuaraVexBal.SqlHelp();
        private SqlConnection Conn = new SqlConnection();
        private QuaraVexBal.SelectFromMasterList ObjSml = new QuaraVexBal.SelectFromMasterList();
        private ToolTip toolTip;
        private System.Windows.Forms.Form frmload = new Form();
        private Timer timer1;
        private ToolStripStatusLabel tssUserId;
        private ToolStripStatusLabel tssFirmName;
        private ToolStripStatusLabel tssFinancialYear;
        private ToolStripStatusLabel tssLastTransactionDate;
        private System.Windows.Forms.MenuStrip menuStrip;
        private ToolStripStatusLabel tssVersion;
        private BackgroundWorker backgroundWorker1;
        private System.ComponentModel.IContainer components = null;
        

        #region New, Load & Keydown

        public MainMenu()
        {
            InitializeComponent();
        }





        private void MainMenu_Load(object sender, EventArgs e)
        {
            this.Text = QuaraVexBal.MyGlobals.G_FIRMNAME + " - " + QuaraVexBal.MyGlobals.G_USERNAME;
            // The 80 spaces push the version towards the right end of the title bar.
            this.Text =  this.Text  + "".PadRight(80, ' ') + "Ver " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            tssUserId.Text = "Welcome - " + QuaraVexBal.MyGlobals.G_USERNAME;

            tssFirmName.Text = QuaraVexBal.MyGlobals.G_FIRMNAME;
            // G_FYFROM and G_FYTO must parse as dates, or Load throws before the menu is built.
            tssFinancialYear.Text = Convert.ToDateTime(QuaraVexBal.MyGlobals.G_FYFROM).ToString("dd.MMM.yyyy");
            tssFinancialYear.Text += " - " + Convert.ToDateTime(QuaraVexBal.MyGlobals.G_FYTO).ToString("dd.MMM.yyyy");
            tssVersion.Text = "Ver " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            bindmainmenu();



            // The daily mail starts only after the menu is built, so the database work runs off
            // the UI thread.
            this.backgroundWorker1.RunWorkerAsync();
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void MainMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even when a
            // child control has focus.
            if (e.KeyCode == Keys.Escape)//for show exit confirmation box on Escape key Pressed
            {
                DialogResult result1 = DialogResult.None;
                result1 = System.Windows.Forms.MessageBox.Show("Exit Application ?", "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    System.Windows.Forms.Application.Exit();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
             
            }
          
        }

        /// <summary>
        /// Closing this window ends the whole application, including any forms opened from the
        /// menu.
        /// </summary>
        private void MainMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }


        private void bindmainmenu()
        {
            menuStrip.ForeColor = Color.Black;
            DataSet ds = new DataSet();
            DataSet dso = new DataSet();
            dso = this.objmenu.MENU_POPULATE_MAINMENU_ADMIN();



            // The admin check ignores case, so any casing of ADMIN gets every top-level menu
            // without a rights lookup.
            if (QuaraVexBal.MyGlobals.G_USERID.ToUpper() == "ADMIN") //load all menu for admin
            {
                if (dso.Tables[0].Rows.Count > 0)
                {
                    int v_count_mainmenus;
                    v_count_mainmenus = dso.Tables[0].Rows.Count;
                    for (int i = 0; i < v_count_mainmenus; i++)
                    {
                        menuStrip.Items.Add(dso.Tables[0].Rows[i]["MenuText"].ToString(), null, this.MainMenu_OnClick);
                    }
                }
            }
            else
            {
                int i;
                for (i = 0; i < dso.Tables[0].Rows.Count; i++)
                {
                    Property.MENUNAME = dso.Tables[0].Rows[i][0].ToString();
                    Property.USERID = QuaraVexBal.MyGlobals.G_USERID;
                    ds = this.objmenu.GetSubMenu(Property);

                    // A non-admin user sees a top-level menu only when GetSubMenu returns rows for
                    // that user and menu.
                    if (QuaraVexBal.Utility.ValidateDataSet(ds))
                    {
                        menuStrip.Items.Add(dso.Tables[0].Rows[i]["MenuText"].ToString(), null, this.MainMenu_OnClick);
                    }
                }
                // After the loop, i equals the row count, so i - 1 is the last menu row. That row
                // is added whether or not GetSubMenu returned rights for it.
                menuStrip.Items.Add(dso.Tables[0].Rows[i - 1]["MenuText"].ToString(), null, this.MainMenu_OnClick);
            }
        }


        private void MainMenu_OnClick(object sender, EventArgs e)
        {
            ContextMenuStrip subMenu = new ContextMenuStrip();
            DataSet ds = new DataSet();
            // MENUNAME is the shared Property field, so it is overwritten on every click and read
            // by the submenu query.
            Property.MENUNAME = sender.ToString();
            Property.USERID = QuaraVexBal.MyGlobals.G_USERID;

            // sender.ToString() returns the item's Text, including the & mnemonic marker, so the
            // comparison includes the ampersand.
            if (sender.ToString().ToUpper() == "&LOGOUT")
            {
                DialogResult result1 = DialogResult.None;
                result1 = System.Windows.Forms.MessageBox.Show(" LogOut ?", "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    System.Windows.Forms.Application.Exit();
                }
            }
            else
            {
                if (QuaraVexBal.MyGlobals.G_USERID.ToUpper() == "ADMIN")
                {
                    // The drop-down is rebuilt from the database on every click of a top-level
                    // item. A menu whose query returns no rows keeps whatever drop-down it already
                    // had.
                    ds = objmenu.MENU_POPULATE_SUBMENU_ADMIN(Property);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        int v_count_submenus;
                        v_count_submenus = ds.Tables[0].Rows.Count;
                        for (int i = 0; i < v_count_submenus; i++)
                        {
                            subMenu.Items.Add(ds.Tables[0].Rows[i]["MenuText"].ToString(), null, SelectedChildMenu_OnClick);
                        }

                        // This cast holds because every top-level item comes from
                        // menuStrip.Items.Add(string, ...), which creates a ToolStripMenuItem.
                        ToolStripMenuItem setMenu = (ToolStripMenuItem)sender;
                        setMenu.DropDown = subMenu; //set drop-down of “File” menu i.e. Sender object
                    }
                }
                else
                    {
                    ds = objmenu.GetSubMenu(Property);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        int v_count_submenus;
                        v_count_submenus = ds.Tables[0].Rows.Count;
                        for (int i = 0; i < v_count_submenus; i++)
                        {
                            subMenu.Items.Add(ds.Tables[0].Rows[i]["MenuText"].ToString(), null, SelectedChildMenu_OnClick);
                        }

                        ToolStripMenuItem setMenu = (ToolStripMenuItem)sender;
                        setMenu.DropDown = subMenu; //set drop-down of “File” menu i.e. Sender object
                    }
                }

            }
        }
        

        private void SelectedChildMenu_OnClick(object sender, EventArgs e)
        {
            try
            {
                DataSet dschild = new DataSet();
                // The clicked item's text is the key used to look up the form name in the
                // database.
                Property.MENUNAME = sender.ToString();
                dschild = objmenu.OpenForm(Property);
                if (dschild.Tables[0].Rows.Count > 0)
                {
                    string v_frmname = dschild.Tables[0].Rows[0]["FORMNAME"].ToString();
                    if (v_frmname != "")
                    {
                        // These two FORMNAME values are commands rather than form types, so they
                        // must be checked before the dynamic load.
                        if (v_frmname == "QuaraVex.Close")
                        {
                            DialogResult result1 = DialogResult.None;
                            result1 = System.Windows.Forms.MessageBox.Show("Exit Application ?", "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                            if (result1 == DialogResult.Yes)
                            {
                                System.Windows.Forms.Application.Exit();
                            }
                        }
                        else if (v_frmname == "QuaraVex.UserManual")
                        {
                            Help.ShowHelp(this, "\\QuaraVex\\NanoStar_UserManual.chm", HelpNavigator.Index);
                        }
                        else
                        {
                            // dynamicload returns null when no type matches. Show on null then
                            // throws, and the catch below reports it in a message box.
                            frmload = (System.Windows.Forms.Form)dynamicload(v_frmname);
                            frmload.Show();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }


        private object dynamicload(string formname)
        {
            object ofrm = null;
            try
            {
                // formname must be the full type name, including its namespace, of a type in this
                // assembly. The type needs a public parameterless constructor for CreateInstance.
                Type frmtype = Assembly.GetExecutingAssembly().GetType(formname);
                if (frmtype != null) //done for dynamic load
                {
                    ofrm = Activator.CreateInstance(frmtype);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString());
                return ofrm;
            }
            return ofrm;
        }


        /// <summary>
        /// Static and touches no form controls, so it can run on the background worker thread.
        /// Every failure is swallowed, and the user sees nothing.
        /// </summary>
        public static void mailTotalTransactions()
        {
            int i;
            string sqlText;
            bool boolSendMail = true;
            QuaraVexBal.SqlHelp objSql = new QuaraVexBal.SqlHelp();
            QuaraVexBal.SelectFromMasterList objSml = new QuaraVexBal.SelectFromMasterList();
            QuaraVexPal.PropertyCls objProp = new QuaraVexPal.PropertyCls();          
            DateTime lastRunningDate = DateTime.Today;
            DataTable dtV = new DataTable();
            string transType = string.Empty;
            string strMailSubject = string.Empty;
            string strMailBody = string.Empty;
            try
            {
                dtV = objSql.U_ExecuteQueryDataTable("select * from DrarobexConfig where cfgvarname='LTD_TOTALTRANSACTION'");
                if (dtV.Rows.Count > 0)
                {
                    // lastRunningDate is still today at midnight here. A stored date equal to
                    // today means the mail has already gone out today, so nothing is sent.
                    if (lastRunningDate == Convert.ToDateTime(dtV.Rows[0]["cfgvarvalue"].ToString()))
                    {
                        boolSendMail = false;
                    }
                    else if (lastRunningDate > Convert.ToDateTime(dtV.Rows[0]["cfgvarvalue"].ToString()))
                    {
                        // When the last run was on an earlier day, the report covers yesterday,
                        // the last whole day. A stored date later than today leaves the report on
                        // today.
                        lastRunningDate = lastRunningDate.AddDays(-1);
                    }
                }
                else
                {
                    // On the first run the marker row is created with today's date, and the mail
                    // for today is still sent below.
                    sqlText = "Insert into DrarobexConfig values('LTD_TOTALTRANSACTION','" + DateTime.Today.ToString("yyyy.MM.dd") + "')";
                    i = objSql.U_ExecuteNonQuery(sqlText);
                }

                if (boolSendMail == true)
                {
                    strMailSubject = "Transaction - " + lastRunningDate.ToString("dd-MMM-yyyy");
                    DataSet dsCol = new DataSet();
                    objProp.FY = QuaraVexBal.MyGlobals.G_FY;
                    objProp.XDT1 = lastRunningDate;
                    objProp.XDT2 = lastRunningDate;
                    dsCol = objSml.Report_TotalTransactions(objProp);
                    dtV = objSml.Report_ItemWiseProfitSummary(objProp);
                    // Mail is sent only when purchases or sales exist for the day. Otherwise the
                    // stored date stays unchanged, and the next start tries again.
                    if ((dsCol.Tables[0].Rows.Count > 0) || (dsCol.Tables[1].Rows.Count > 0))
                    {
                        strMailBody = "Transaction details - " + lastRunningDate.ToString("dd-MMM-yyyy");
                        strMailBody += "\n\n"
                            + "PurType   " + "Purchamt   " + "Discamt    " + "CGSTAmt    " + "SGTAmt  " + "IGSTAMT   " + "Frtamt    " + "Othamt     " + "Invamt" + "\n";
                        strMailBody += "".PadRight(89, '-') + "\n";

                        foreach (DataRow dr in dsCol.Tables[0].Rows)
                        {
                            if (dr["bt"].ToString() == "Total") strMailBody += "".PadRight(89, '-') + "\n";
                            // bt "Y" prints as registered, "N" as non-registered, and any other
                            // value prints as Total. The Total row gets a separator line above it
                            // first.
                            strMailBody += (dr["bt"].ToString() == "Y" ? "RegPurch" : (dr["bt"].ToString() == "N" ? "NonRegis" : "Total")).PadRight(8, ' ')
                                + dr["purchamt"].ToString().PadLeft(10, ' ')
                                + dr["discamt"].ToString().PadLeft(10, ' ')
                                + dr["CGSTAMT"].ToString().PadLeft(10, ' ') + dr["SGSTAMT"].ToString().PadLeft(10, ' ') + dr["IGSTAMT"].ToString().PadLeft(10, ' ')
                                + dr["Frtamt"].ToString().PadLeft(10, ' ') + dr["Othamt"].ToString().PadLeft(10, ' ')
                                + dr["Invamt"].ToString().PadLeft(10, ' ') + "\n";
                        }

                        decimal tSaleamt = 0, tcGSTAMT = 0, tsGSTAMT = 0, tiGSTAMT = 0, tbillamt = 0, troundoff = 0, trndAmt = 0;

                        // j is advanced only by the inner loop, so each pass of this outer loop
                        // prints one group of rows that share a transtype, followed by that
                        // group's total. Grouping relies on rows arriving ordered by transtype.
                        // For example, rows Cash, Cash, Credit give two groups (2 rows, then 1
                        // row) with two Total lines.
                        for (int j = 0; j < dsCol.Tables[1].Rows.Count; )
                        {
                            if (j == 0)
                            {
                                strMailBody += "\n" + "TransactionType       " + "SaleAmt     " + "CGSTAmt    " + "SGTAmt  " + "IGSTAMT   " + "BillAmt  " + "RoundOff   " + "RndAmt" + "\n";
                                strMailBody += "".PadRight(89, '-') + "\n";
                            }
                            transType = dsCol.Tables[1].Rows[j]["transtype"].ToString();
                            // k and j move together, so when this loop breaks on a new transtype,
                            // j already points at the first row of the next group.
                            for (int k = j; k < dsCol.Tables[1].Rows.Count; k++, j++)
                            {
                                if (dsCol.Tables[1].Rows[k]["transtype"].ToString() != transType) break;

                                strMailBody += dsCol.Tables[1].Rows[k]["transtype"].ToString().PadRight(18, ' ')
                                    + dsCol.Tables[1].Rows[k]["saleamt"].ToString().PadLeft(11, ' ') + dsCol.Tables[1].Rows[k]["cGSTAMT"].ToString().PadLeft(10, ' ')
                                    + dsCol.Tables[1].Rows[k]["sGSTAMT"].ToString().PadLeft(10, ' ') + dsCol.Tables[1].Rows[k]["iGSTAMT"].ToString().PadLeft(10, ' ')
                                    + dsCol.Tables[1].Rows[k]["billamt"].ToString().PadLeft(10, ' ') + dsCol.Tables[1].Rows[k]["roundoff"].ToString().PadLeft(10, ' ')
                                    + dsCol.Tables[1].Rows[k]["rndamt"].ToString().PadLeft(10, ' ') + "\n";

                                // Each amount goes through Convert.ToDecimal on its text form. An
                                // empty or non-numeric cell throws, and that ends the whole mail
                                // run.
                                tSaleamt += Convert.ToDecimal(dsCol.Tables[1].Rows[k]["saleamt"].ToString());
                                tcGSTAMT += Convert.ToDecimal(dsCol.Tables[1].Rows[k]["cGSTAMT"].ToString());
                                tsGSTAMT += Convert.ToDecimal(dsCol.Tables[1].Rows[k]["sGSTAMT"].ToString());
                                tiGSTAMT += Convert.ToDecimal(dsCol.Tables[1].Rows[k]["iGSTAMT"].ToString());
                                tbillamt += Convert.ToDecimal(dsCol.Tables[1].Rows[k]["billamt"].ToString());
                                troundoff += Convert.ToDecimal(dsCol.Tables[1].Rows[k]["roundoff"].ToString());
                                trndAmt += Convert.ToDecimal(dsCol.Tables[1].Rows[k]["rndamt"].ToString());
                            }

                            strMailBody += "".PadRight(89, '-') + "\n";
                            strMailBody += "Total".PadRight(18, ' ')
                                + tSaleamt.ToString().PadLeft(11, ' ') + tcGSTAMT.ToString().PadLeft(10, ' ')
                                + tsGSTAMT.ToString().PadLeft(10, ' ') + tiGSTAMT.ToString().PadLeft(10, ' ')
                                + tbillamt.ToString().PadLeft(10, ' ') + troundoff.ToString().PadLeft(10, ' ')
                                + trndAmt.ToString().PadLeft(10, ' ') + "\n\n";

                            // Totals are reset so that each transtype group is summed on its own,
                            // not added to the groups before it.
                            tSaleamt = 0; tcGSTAMT = 0; tsGSTAMT = 0; tiGSTAMT = 0; tbillamt = 0; troundoff = 0; trndAmt = 0;
                        }

                        for (int j = 0; j < dtV.Rows.Count; j++)
                        {
                            if (j == 0)
                            {
                                strMailBody += "\n" + "TransDate   " + "PurchAmt   " + "SaleAmt " + "ProfitAmt " + "Profit%" + "\n";
                                strMailBody += "".PadRight(89, '-') + "\n";
                            }

                            // transdate text must be at least 10 characters long. A shorter value
                            // throws, and the whole mail is silently skipped by the outer catch.
                            strMailBody += dtV.Rows[j]["transdate"].ToString().Substring(0, 10)
                                + " " + dtV.Rows[j]["purchamt"].ToString().PadLeft(9, ' ')
                                + " " + dtV.Rows[j]["SaleAmt"].ToString().PadLeft(9, ' ')
                                + " " + dtV.Rows[j]["ProfitAmt"].ToString().PadLeft(9, ' ')
                                + " " + dtV.Rows[j]["Profitperc"].ToString().PadLeft(7, ' ') + "\n";
                        }


                        strMailBody += "\n";

                        if (dsCol.Tables[0].Rows.Count > 0)
                        {
                            // (78 - 13) / 2 = 32. There are 33 dashes before the text and 32
                            // after, so the line is 78 characters wide.
                            int fillSpace = (78 - "End of Report".Length) / 2;
                            strMailBody += "".PadRight(fillSpace + 1, '-') + "End of Report" + "".PadRight(fillSpace, '-');
                        }
                        strMailBody += "\n" + DateTime.Now.ToString() + "\n\n\n";


                        //sending Email
                        System.Net.Mail.MailMessage objMsg = new System.Net.Mail.MailMessage();
                        objMsg.To.Add("reports@retail.example");
                        objMsg.Subject = strMailSubject;
                        objMsg.From = new System.Net.Mail.MailAddress("reports@retail.example");
                        objMsg.Body += strMailBody;
                        // The mail server and its port come from App.config's system.net/mailSettings.
                        System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                        smtp.Credentials = new System.Net.NetworkCredential("support@retail.example", System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]);
                        smtp.Send(objMsg);

                        // The run date is stored only after Send returns. If sending throws, the
                        // outer catch skips this line, so the next start sends again.
                        sqlText = "Update DrarobexConfig set cfgvarvalue='" + DateTime.Today.ToString("yyyy.MM.dd") + "' where cfgvarname='LTD_TOTALTRANSACTION'";
                        i = objSql.U_ExecuteNonQuery(sqlText);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// This runs on a thread-pool thread, so nothing here may touch controls. The mail is
        /// attempted only when a connection is available.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if(QuaraVexBal.Utility.isConnectionAvailable())
                {
                    mailTotalTransactions();
                }
            }
            catch (Exception)
            {
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tssUserId = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssFirmName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssFinancialYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLastTransactionDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))); 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssUserId,
            this.tssFirmName,
            this.tssFinancialYear,
            this.tssLastTransactionDate,
            this.toolStripStatusLabel,
            this.tssVersion
            });
            this.statusStrip.Location = new System.Drawing.Point(0, 602);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(1183, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // tssUserId
            // 
            this.tssUserId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssUserId.ForeColor = System.Drawing.Color.Black;
            this.tssUserId.Name = "tssUserId";
            this.tssUserId.Size = new System.Drawing.Size(45, 17);
            this.tssUserId.Text = "UserId";
            // 
            // tssFirmName
            // 
            this.tssFirmName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssFirmName.ForeColor = System.Drawing.Color.Black;
            this.tssFirmName.Name = "tssFirmName";
            this.tssFirmName.Size = new System.Drawing.Size(64, 17);
            this.tssFirmName.Text = "FirmName";
            // 
            // tssFinancialYear
            // 
            this.tssFinancialYear.ActiveLinkColor = System.Drawing.Color.Olive;
            this.tssFinancialYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssFinancialYear.ForeColor = System.Drawing.Color.Black;
            this.tssFinancialYear.Name = "tssFinancialYear";
            this.tssFinancialYear.Size = new System.Drawing.Size(82, 17);
            this.tssFinancialYear.Text = "FinancialYear";
            // 
            // tssLastTransactionDate
            // 
            this.tssLastTransactionDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssLastTransactionDate.ForeColor = System.Drawing.Color.Black;
            this.tssLastTransactionDate.Name = "tssLastTransactionDate";
            this.tssLastTransactionDate.Size = new System.Drawing.Size(125, 17);
            this.tssLastTransactionDate.Text = "LastTransactionDate";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(239, 17);
            this.toolStripStatusLabel.Text = "    © 1998 -2025  Northwind Retail Co.";
            // 
            // tssVersion
            // 
            this.tssVersion.Name = "tssVersion";
            this.tssVersion.Size = new System.Drawing.Size(24, 17);
            this.tssVersion.Text = "Ver";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))); 
            this.menuStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(1183, 24);
            this.menuStrip.TabIndex = 6;
            this.menuStrip.Text = "menuStrip1";
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1183, 624);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "MainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Main Menu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainMenu_FormClosed);
            this.Load += new System.EventHandler(this.MainMenu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainMenu_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
