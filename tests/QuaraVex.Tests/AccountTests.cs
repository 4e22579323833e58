using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaraVexBal;
using QuaraVexPal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The account lookups, AccountMaster, the amount in words and the raw print path. The accounts
    /// these tests make have codes starting T4.
    /// </summary>
    [Collection("database")]
    public class AccountTests
    {
        /// <summary>
        /// Every test starts logged in as ADMIN with the Dialogs state reset, since the asserts
        /// below read Dialogs.Messages and queue Dialogs.Answers.
        /// </summary>
        public AccountTests()
        {
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
        }

        private static void Sql(string sql)
        {
            // For statements that must touch a row; the failing statement becomes the assert
            // message. DELETEs that may match nothing call ddlOperation directly.
            Assert.True(connect.ddlOperation(sql) > 0, sql);
        }

        private static void Account(string code, string name, string group)
        {
            // Dependent rows go first: the ledger's foreign key to AccountMaster would otherwise
            // refuse the delete, as the refusal test shows.
            connect.ddlOperation("DELETE FROM AccountDetails WHERE ACCOUNTCODE = '" + code + "'");
            connect.ddlOperation("DELETE FROM AccountLedger WHERE AccountCode = '" + code + "'");
            connect.ddlOperation("DELETE FROM AccountMaster WHERE AccountCode = '" + code + "'");
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('" + code + "', '" + name + "', '09', '" + group + "')");
        }

        private static string[] Codes(Form form, string column)
        {
            // A cell whose Value is null makes ToString throw, so the asserted column must be
            // filled on every row.
            return Dialogs.Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        private static DataTable AccountDetails(string code)
        {
            PropertyCls Property = new PropertyCls();
            Property.FY = MyGlobals.G_FY;
            Property.ACCOUNTCODE = code;
            return new SelectFromMasterList().Common_AccountDetails(Property);
        }

        [Fact]
        public void AccountLookupListsTheCallersGroupsNarrowsAsTypedAndReturnsThePick()
        {
            Account("T4BANK", "T4 STATE BANK", "100201");
            Account("T4CUST", "T4 RAMESH TRADERS", "100206");

            // Payments and Receipts quote their two groups, cash and bank, as one text.
            Help_AccountList lookup = new Help_AccountList("CA", "100201','100202");
            string picked = null;
            // Only Enter or a double click records a pick; any other close leaves picked null and
            // fails the assert below.
            lookup.Closing += delegate { if (lookup.v_KeyPressed == "ENTER" || lookup.v_KeyPressed == "DOUBLECLICK") picked = lookup.v_AccountCode; };
            // ShowDialog blocks until the form closes, so the handler that drives the form is
            // registered before it is shown.
            Dialogs.OnModal<Help_AccountList>(f =>
            {
                string[] codes = Codes(f, "ACCOUNTCODE");
                Assert.Contains("CASH", codes);
                Assert.Contains("CDCARD", codes);
                Assert.Contains("T4BANK", codes);
                Assert.DoesNotContain("T4CUST", codes);
                // The first constructor argument only positions the grid: "CA" lands on CASH, the
                // first code after it.
                Assert.Equal("CASH", f.v_AccountCode);
                Dialogs.Field<TextBox>(f, "txtSearchStr").Text = "T4 STATE";
                Assert.Equal(new[] { "T4BANK" }, Codes(f, "ACCOUNTCODE"));
                Dialogs.Call(f, "txtSearchStr_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            lookup.ShowDialog();
            Assert.Equal("T4BANK", picked);

            // Without a group every account is listed; letters typed on the grid go to the search.
            lookup = new Help_AccountList("T4CUST", null);
            Dialogs.OnModal<Help_AccountList>(f =>
            {
                Assert.Contains("SALE", Codes(f, "ACCOUNTCODE"));
                Assert.Equal("T4CUST", f.v_AccountCode);
                // D4 is the key for the digit 4, so these four keys type "T4 R".
                foreach (Keys key in new[] { Keys.T, Keys.D4, Keys.Space, Keys.R })
                    Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(key));
                Assert.Equal("T4 R", Dialogs.Field<TextBox>(f, "txtSearchStr").Text);
                Assert.Equal(new[] { "T4CUST" }, Codes(f, "ACCOUNTCODE"));
                Dialogs.Call(f, "dataGridView1_MouseDoubleClick", f, null);
            });
            lookup.ShowDialog();
            Assert.Equal("DOUBLECLICK", lookup.v_KeyPressed);
            Assert.Equal("T4CUST", lookup.v_AccountCode);
        }

        [Fact]
        public void PurchaseBillPickerListsTheSuppliersUnpaidBillsAndReturnsBillAndYear()
        {
            Account("T4SUPP", "T4 WHOLESALERS", "500102");
            connect.ddlOperation("DELETE FROM PurchaseMaster WHERE Accountcode = 'T4SUPP'");
            connect.ddlOperation("DELETE FROM AccountPendings WHERE AccountCode = 'T4SUPP'");
            Sql("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Invamt) VALUES ('20', 'T4P001', '20200501', 'T4SUPP', 'INV1', '20200430', 1000)");
            Sql("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Invamt) VALUES ('20', 'T4P002', '20200502', 'T4SUPP', 'INV2', '20200501', 2000)");
            Sql("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Invamt) VALUES ('20', 'T4P003', '20200503', 'T4SUPP', 'INV3', '20200502', 3000)");
            Sql("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Invamt) VALUES ('20', 'T4P004', '20200601', 'T4SUPP', 'INV4', '20200601', 4000)");
            Sql("INSERT INTO AccountPendings (FY, AccountCode, Billno, Invoiceno, InvoiceDate, TransDate, BillAmt, UserID) VALUES ('19', 'T4SUPP', 'T4OLD1', 'OLD1', '20200301', '20200301', 500, 'ADMIN')");
            // Payment voucher 7 has taken T4P002 already.
            Sql("INSERT INTO AccountLedger (FY, TRANSDATE, VOUCHERNO, PAccountCode, AccountCode, TType, Amount, PassedFrom, TransID) VALUES ('20', '20200510', '7', 'CASH', 'T4SUPP', 'D', 2000, 'PAYMENTS', 'T4P002')");

            // Voucher 8 of 15/05/2020 already holds T4P003 on another row.
            Help_AccountLedgerPurchaseList picker = new Help_AccountLedgerPurchaseList("8", "T4P003", "T4SUPP", "", new DateTime(2020, 5, 15));
            Dialogs.OnModal<Help_AccountLedgerPurchaseList>(f =>
            {
                // T4P002 is taken by payment voucher 7, T4P003 is held by voucher 8 itself, and
                // T4P004 of 01/06/2020 falls after the voucher date of 15/05/2020; T4OLD1 comes
                // from AccountPendings.
                Assert.Equal(new[] { "T4OLD1", "T4P001" }, Codes(f, "BILLNO"));
                Dialogs.Field<DataGridView>(f, "dataGridView1").CurrentCell = Dialogs.Field<DataGridView>(f, "dataGridView1")["BILLNO", 0];
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            picker.ShowDialog();
            Assert.Equal("ENTER", picker.v_KeyPressed);
            Assert.Equal("T4OLD1", picker.v_Billno);
            // The bill from AccountPendings carries FY 19, so the year comes from the row picked,
            // not from the bills in PurchaseMaster.
            Assert.Equal("19", picker.v_fy);

            // Reopening voucher 7 itself offers its own bill again.
            picker = new Help_AccountLedgerPurchaseList("7", "", "T4SUPP", "T4P002", new DateTime(2020, 5, 15));
            Dialogs.OnModal<Help_AccountLedgerPurchaseList>(f =>
            {
                // With voucher 7 reopened its own T4P002 is offered again, and T4P003 returns
                // because no bill is held on another row; T4P004 stays out by its date.
                Assert.Equal(new[] { "T4OLD1", "T4P001", "T4P002", "T4P003" }, Codes(f, "BILLNO"));
                Dialogs.Call(f, "dataGridView1_MouseDoubleClick", f, null);
            });
            picker.ShowDialog();
            Assert.Equal("T4P002", picker.v_Billno);
            Assert.Equal("20", picker.v_fy);
        }

        [Fact]
        public void AccountMasterFromTheMenuAddsFindsUpdatesAndDeletesAnAccount()
        {
            connect.ddlOperation("DELETE FROM AccountDetails WHERE ACCOUNTCODE = 'T4NEW'");
            connect.ddlOperation("DELETE FROM AccountMaster WHERE AccountCode = 'T4NEW'");
            Form form = Dialogs.OpenFromMenu<Form>("&Account Master");

            // A new code: the screen asks, and Yes keeps the entry for an insert.
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "T4NEW";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            // The message ends in a space, which the exact match needs.
            Assert.Equal("Account Code not found. Add ? ", Dialogs.Messages.Last());
            Dialogs.Field<TextBox>(form, "txtAccountName").Text = "T4 NEW CUSTOMER";
            Dialogs.Field<TextBox>(form, "txtAddress1").Text = "12 MG ROAD";
            Dialogs.Field<TextBox>(form, "txtAddress3").Text = "BENGALURU";
            Dialogs.Field<ComboBox>(form, "ddlStateCode").SelectedValue = "29";
            Dialogs.Field<ComboBox>(form, "ddlActGroupCode").SelectedValue = "100206";
            Dialogs.Field<TextBox>(form, "txtGSTIN").Text = "29ABCDE1234F1Z5";
            Dialogs.Field<TextBox>(form, "txtMobileno").Text = "9876500001";
            Dialogs.Field<TextBox>(form, "txtEmailid").Text = "t4@example.com";
            Dialogs.Field<TextBox>(form, "txtCD1").Text = "2.5";
            Dialogs.Field<DateTimePicker>(form, "dtpStartDate").Value = new DateTime(2020, 6, 1);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Account created successfully", Dialogs.Messages.Last());

            DataTable dt = AccountDetails("T4NEW");
            Assert.Equal("T4 NEW CUSTOMER", dt.Rows[0]["ACCOUNTNAME"]);
            Assert.Equal("BENGALURU", dt.Rows[0]["ADDRESS3"]);
            // STATENAME is looked up from state code 29, not typed on the screen.
            Assert.Equal("Karnataka", dt.Rows[0]["STATENAME"]);
            Assert.Equal("29ABCDE1234F1Z5", dt.Rows[0]["GSTIN"]);
            Assert.Equal("100206", dt.Rows[0]["ACTGROUPCODE"]);
            Assert.Equal(2.5m, Convert.ToDecimal(dt.Rows[0]["CD1"]));
            Assert.Equal("9876500001", dt.Rows[0]["mobileno"]);
            // CCNO is empty after the insert; after the update that sets the credit limit it holds
            // the account code.
            Assert.Equal("", dt.Rows[0]["CCNO"]);
            // Sales finds the customer by the mobile number.
            PropertyCls Property = new PropertyCls();
            Property.MOBILENO = "9876500001";
            Assert.Equal("T4NEW", new SelectFromMasterList().Common_MobileDetails(Property).Rows[0]["accountcode"]);

            // The code found again fills the screen; Update writes the change and the credit limit.
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "T4NEW";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Assert.Equal("T4 NEW CUSTOMER", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            Assert.Equal("29", Dialogs.Field<ComboBox>(form, "ddlStateCode").SelectedValue);
            Assert.Equal(new DateTime(2020, 6, 1), Dialogs.Field<DateTimePicker>(form, "dtpStartDate").Value);
            // The button caption shows the screen has switched to editing an existing account.
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            Dialogs.Field<TextBox>(form, "txtAccountName").Text = "T4 NEW CUSTOMER AND SONS";
            Dialogs.Field<TextBox>(form, "txtMaxCrdAmt").Text = "50000";
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Account updated successfully", Dialogs.Messages.Last());
            dt = AccountDetails("T4NEW");
            Assert.Equal("T4 NEW CUSTOMER AND SONS", dt.Rows[0]["ACCOUNTNAME"]);
            Assert.Equal("T4NEW", dt.Rows[0]["CCNO"]);
            Assert.Equal("9876500001", dt.Rows[0]["mobileno"]);

            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "T4NEW";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal("Account deleted successfully", Dialogs.Messages.Last());
            Assert.Equal(0, AccountDetails("T4NEW").Rows.Count);
            form.Dispose();
        }

        [Fact]
        public void AccountMasterRefusesAnEmptyCodeOrNameAndAnAccountWithLedgerEntries()
        {
            Account("T4USED", "T4 USED ACCOUNT", "400200");
            // The entry names T4USED as both party and account, so the foreign key binds it.
            Sql("INSERT INTO AccountLedger (FY, TRANSDATE, VOUCHERNO, PAccountCode, AccountCode, TType, Amount, PassedFrom) VALUES ('20', '20200510', '9', 'T4USED', 'T4USED', 'D', 100, 'JOURNAL')");
            AccountMaster form = new AccountMaster();
            form.Show();

            Dialogs.Field<TextBox>(form, "txtAccountName").Text = "NO CODE";
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Enter Account Code", Dialogs.Messages.Last());

            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "T4NONAME";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            // A name of only a space is refused like an empty one.
            Dialogs.Field<TextBox>(form, "txtAccountName").Text = " ";
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Contains("Enter Account Name", Dialogs.Messages);
            Assert.Equal(0, AccountDetails("T4NONAME").Rows.Count);

            // The ledger's foreign key keeps an account that has entries.
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "T4USED";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Dialogs.Raise(form, "btnDelete_Click");
            // The delete shows the SQL Server foreign key error text as its message, and the
            // account row stays.
            Assert.Contains(Dialogs.Messages, m => m.Contains("REFERENCE constraint \"accountledger_accountcode_fk\""));
            Assert.DoesNotContain("Account deleted successfully", Dialogs.Messages);
            Assert.Equal(1, AccountDetails("T4USED").Rows.Count);
            form.Dispose();
        }

        [Fact]
        public void AmountsInIndianWords()
        {
            // Every result starts with a space and ends with " Only".
            Assert.Equal(" Zero Only", Utility.Number2WordsConverter(0m));
            Assert.Equal(" One Hundred Five Only", Utility.Number2WordsConverter(105m));
            Assert.Equal(" Twelve Thousand Three Hundred Forty Five and Sixty Paise Only", Utility.Number2WordsConverter(12345.60m));
            // With no whole rupees only the paise are spoken, without "Zero".
            Assert.Equal(" Fifty Paise Only", Utility.Number2WordsConverter(0.5m));
            // 150050.75 = 1 lakh (100,000) + 50 thousand + 50, and 75 paise.
            Assert.Equal(" One Lakh Fifty Thousand Fifty and Seventy Five Paise Only", Utility.Number2WordsConverter(150050.75m));
            // 123,456,789 = 12 crore (10,000,000 each) + 34 lakh + 56 thousand + 789.
            Assert.Equal(" Twelve Crore Thirty Four Lakh Fifty Six Thousand Seven Hundred Eighty Nine Only", Utility.Number2WordsConverter(123456789m));
            // Crore is the largest unit, so 1,000,000,000 reads as one hundred crore.
            Assert.Equal(" One Hundred Crore Only", Utility.Number2WordsConverter(1000000000m));
        }

        [Fact]
        public void APrintFileReachesTheSpoolerByteForByte()
        {
            // A fresh folder per run, so the count of two jobs is not spoiled by earlier runs.
            string spool = Path.Combine(Path.GetTempPath(), "quaravex-spool-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(Path.GetTempPath(), "quaravex-print-" + Guid.NewGuid().ToString("N") + ".txt");
            // Control codes, a NUL, 0xA9 and 0xFF are not plain text, so any text conversion on
            // the way would change them.
            byte[] bytes = new byte[] { 0x0F, (byte)'L', (byte)'e', (byte)'d', (byte)'g', (byte)'e', (byte)'r', 0x0D, 0x0A, 0x00, 0xA9, 0xFF, 0x0C, 0x12 };
            File.WriteAllBytes(file, bytes);
            Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", spool);
            try
            {
                Assert.True(RawPrinterHelper.SendFileToPrinter("EPSON LX-300", file));
                // An empty printer name still prints; its job file is named with the "QuaraVex-"
                // prefix.
                Assert.True(RawPrinterHelper.SendFileToPrinter("", file));
                // Sorted by name, the "EPSON" job comes before the "QuaraVex" one.
                string[] jobs = Directory.GetFiles(spool).OrderBy(f => f).ToArray();
                Assert.Equal(2, jobs.Length);
                Assert.StartsWith("EPSON LX-300-", Path.GetFileName(jobs[0]));
                Assert.StartsWith("QuaraVex-", Path.GetFileName(jobs[1]));
                Assert.Equal(bytes, File.ReadAllBytes(jobs[0]));
                Assert.Equal(bytes, File.ReadAllBytes(jobs[1]));
            }
            finally
            {
                // Cleared in finally so the spool setting does not outlast this test even when an
                // assert fails.
                Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", null);
                File.Delete(file);
                if (Directory.Exists(spool))
                    Directory.Delete(spool, true);
            }
        }
    }
}
