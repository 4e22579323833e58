using System.Data;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of the year's sales returns, opened with F1 on SalesReturn's bill number. The
    /// caller reads v_KeyPressed and v_Billno in its Closing handler.
    /// </summary>
    public partial class Help_SalesReturn : Help_List
    {
        public string v_Billno { get { return v_Key; } }

        /// <summary>
        /// The bill number given becomes the current row when it is in the list. Lov_SalesReturn
        /// takes only the year and the search text, so the shop and the row count are not sent.
        /// </summary>
        public Help_SalesReturn(string p_shopno, int p_topn, string p_billno) : base("Help SalesReturn", "BILLNO", p_billno)
        {
            InitializeComponent();
        }

        protected override DataTable Lov()
        {
            Property.FY = MyGlobals.G_FY;
            Property.SEARCHKEY = txtSearchStr.Text;
            return this.ObjSml.Lov_SalesReturn(Property);
        }
    }
}
