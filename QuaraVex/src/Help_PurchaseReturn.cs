using System.Data;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of the year's purchase returns, opened with F1 on PurchaseReturn's bill number.
    /// The caller reads v_KeyPressed and v_Billno in its Closing handler.
    /// </summary>
    public partial class Help_PurchaseReturn : Help_List
    {
        public string v_Billno { get { return v_Key; } }

        /// <summary>
        /// The bill number given becomes the current row when it is in the list.
        /// </summary>
        public Help_PurchaseReturn(string p_billno) : base("Help PurchaseReturn", "BILLNO", p_billno)
        {
            InitializeComponent();
        }

        protected override DataTable Lov()
        {
            Property.FY = MyGlobals.G_FY;
            Property.SEARCHKEY = txtSearchStr.Text;
            return this.ObjSml.Lov_PurchaseReturn(Property);
        }
    }
}
