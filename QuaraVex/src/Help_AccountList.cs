using System.Data;
using System.Windows.Forms;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of accounts, opened with F1 on an account code. The caller reads v_KeyPressed and
    /// v_AccountCode in its Closing handler.
    /// </summary>
    public partial class Help_AccountList : Help_List
    {
        public string v_AccountCode { get { return v_Key; } }

        string p_ActGroupCode;

        /// <summary>
        /// p_actgroupcode limits the list to one account group ("100206"), to several written as
        /// the callers quote them ("100201','100202"), or to none when it is null.
        /// </summary>
        public Help_AccountList(string p_accountcode, string p_actgroupcode) : base("Help Accounts", "ACCOUNTCODE", p_accountcode)
        {
            InitializeComponent();

            p_ActGroupCode = p_actgroupcode;
        }

        protected override DataTable Lov()
        {
            Property.ACTGROUPCODE = p_ActGroupCode;
            Property.SEARCHKEY = txtSearchStr.Text;
            return this.ObjSml.Lov_Accounts(Property);
        }

        /// <summary>
        /// The first code that starts with the caller's text, ignoring case, is selected.
        /// </summary>
        protected override bool IsKeyRow(DataGridViewRow row)
        {
            return row.Cells["ACCOUNTCODE"].Value.ToString().ToUpper().StartsWith(p_Key.ToUpper());
        }
    }
}
