using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaraVexBal;
using QuaraVexPal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The program's start: the database it creates, the user it signs in and the menus MainMenu
    /// builds from the database.
    /// </summary>
    [Collection("database")]
    public class StartTests
    {
        private readonly SqlServerFixture server;

        public StartTests(SqlServerFixture server)
        {
            this.server = server;
        }

        private static int Count(string sql)
        {
            // The cast holds because COUNT(*) yields an int and always exactly one row; a
            // COUNT_BIG query would fail here.
            return (int)connect.selectQryDt(sql).Rows[0][0];
        }

        private static string[] MenuTexts(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
        }

        private static MenuStrip ShowMainMenu(out MainMenu form)
        {
            form = new MainMenu();
            form.Show();
            // menuStrip is private, so it is read by reflection; renaming the designer field makes
            // GetField return null and these tests fail with a NullReferenceException.
            return (MenuStrip)typeof(MainMenu).GetField("menuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void StartCreatesTheDatabaseAndSignsInTheUserTwice()
        {
            // The database is reset first so the counts below describe what the first Start
            // creates, not rows left by other tests.
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));

            Assert.Equal(34, Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES"));
            Assert.Equal(55, Count("SELECT COUNT(*) FROM MenuMaster"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM AccountMaster WHERE AccountCode = 'CASH' AND ActGroupCode = '100202'"));
            Assert.Equal("Uttar Pradesh", connect.selectQryDt("SELECT STATENAME FROM StateMaster WHERE STATECODE = '09'").Rows[0][0]);
            Assert.Equal("ADMIN", MyGlobals.G_USERID);
            Assert.Equal("Y", MyGlobals.G_ADMINYN);
            Assert.Equal("Northwind Retail Co.", MyGlobals.G_FIRMNAME);
            // These bounds are the 2020-21 financial year, which the voucher tests rely on through
            // FY '20' and the 31 March 2021 date.
            Assert.Equal(new DateTime(2020, 4, 1), Convert.ToDateTime(MyGlobals.G_FYFROM));
            Assert.Equal(new DateTime(2021, 3, 31), Convert.ToDateTime(MyGlobals.G_FYTO));
            // The keys of G_InsertUpdateMasterTable hold: a second menu row with MenuId 1 is refused.
            Assert.Equal(0, connect.ddlOperation("Insert into MenuMaster(MenuID,MainMenuId,MenuOrder,MenuText,FormName,IsActive) Values('1','0','0','X','NULL','1')"));

            // A second start finds everything there and, with UserRights keeping the menus, still
            // brings a changed menu row back to the list's.
            connect.ddlOperation("INSERT INTO UserRights (USERID, MENUID) VALUES ('ADMIN', 27)");
            // MenuID 27 is granted in UserRights and then renamed, so the next Start has to
            // overwrite a menu row a user still refers to.
            connect.ddlOperation("UPDATE MenuMaster SET MenuText = 'Old' WHERE MenuID = 27");
            Assert.True(Program.Start("ADMIN"));
            Assert.Equal(55, Count("SELECT COUNT(*) FROM MenuMaster"));
            Assert.Equal("&Item Groups", connect.selectQryDt("SELECT MenuText FROM MenuMaster WHERE MenuID = 27").Rows[0][0]);
            // The counts must not change on the second Start: states and the user are not inserted
            // twice.
            Assert.Equal(38, Count("SELECT COUNT(*) FROM StateMaster"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM UserMaster"));
        }

        [Fact]
        public void AnUnknownUserIsRefused()
        {
            Assert.False(Program.Start("NOBODY"));
        }

        [Fact]
        public void AdminSeesEveryMenuAndTheSubmenuFromTheDatabase()
        {
            // Tests in a class run in no fixed order, so each one calls Start itself.
            Assert.True(Program.Start("ADMIN"));
            MainMenu form;
            MenuStrip menuStrip = ShowMainMenu(out form);
            Assert.Equal(new[] { "&Master", "&Transactions", "&Reports", "&Accounts", "&E-Filling", "&Admin", "&Help", "&LogOut" }, MenuTexts(menuStrip.Items));

            ToolStripMenuItem master = (ToolStripMenuItem)menuStrip.Items[0];
            // The drop-down is read only after the click, when the menu items are expected to be
            // filled from the database.
            master.PerformClick();
            Assert.Equal(new[] { "Account &Groups", "&Account Master", "&Item Groups", "&HSN Master", "Item Mas&ter", "Update item with Barcode", "&Year Transfer", "&Close" },
                         MenuTexts(master.DropDownItems));
            form.Dispose();
        }

        [Fact]
        public void MenuOpenFormGivesTheFormOfAMenuText()
        {
            Assert.True(Program.Start("ADMIN"));
            PropertyCls Property = new PropertyCls();
            Property.MENUNAME = "&Item Groups";
            // The menu text is matched with its ampersand, exactly as stored in MenuMaster.
            Assert.Equal("QuaraVex.ItemGroups", new MenuAndRight().OpenForm(Property).Tables[0].Rows[0]["FORMNAME"]);
        }

        [Fact]
        public void AUserSeesOnlyTheMenusUserRightsGrants()
        {
            Assert.True(Program.Start("ADMIN"));
            connect.ddlOperation("INSERT INTO UserMaster (UserID, UserName, adminyn, ActiveYN) VALUES ('CLERK', 'Counter clerk', 'N', 'Y')");
            connect.ddlOperation("INSERT INTO UserRights (USERID, MENUID) VALUES ('CLERK', 27)");
            Assert.True(Program.Start("CLERK"));
            Assert.Equal("N", MyGlobals.G_ADMINYN);

            MainMenu form;
            MenuStrip menuStrip = ShowMainMenu(out form);
            // The last top menu, LogOut, is always there.
            Assert.Equal(new[] { "&Master", "&LogOut" }, MenuTexts(menuStrip.Items));
            ToolStripMenuItem master = (ToolStripMenuItem)menuStrip.Items[0];
            master.PerformClick();
            // CLERK holds only MenuID 27, so even the Close entry that ADMIN sees is absent.
            Assert.Equal(new[] { "&Item Groups" }, MenuTexts(master.DropDownItems));
            form.Dispose();
        }
    }
}
