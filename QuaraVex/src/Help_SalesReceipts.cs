using System.Data;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of the year's sales receipts, opened with F1 on SalesReceipts' receipt number. The
    /// caller reads v_KeyPressed and v_Receiptno in its Closing handler.
    /// </summary>
    public partial class Help_SalesReceipts : Help_List
    {
        public string v_Receiptno { get { return v_Key; } }

        /// <summary>
        /// The receipt number given becomes the current row when it is in the list.
        /// </summary>
        public Help_SalesReceipts(string p_receiptno) : base("Help SalesReceipts", "RECEIPTNO", p_receiptno)
        {
            InitializeComponent();
        }

        protected override DataTable Lov()
        {
            Property.FY = MyGlobals.G_FY;
            Property.SEARCHKEY = txtSearchStr.Text;
            return this.ObjSml.Lov_SalesReceipts(Property);
        }
    }
}
