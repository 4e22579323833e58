using System.Data;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of HSN codes, opened with F1 from CommodityMaster and ItemMaster. The caller reads
    /// v_KeyPressed and v_Commcode in its Closing handler.
    /// </summary>
    public partial class Help_CommCodes : Help_List
    {
        public string v_Commcode { get { return v_Key; } }

        /// <summary>
        /// The code typed in the caller's field becomes the current row when it is in the list.
        /// </summary>
        public Help_CommCodes(string p_commcode) : base("Help HSN Codes", "HSNCODE", p_commcode)
        {
            InitializeComponent();
        }

        protected override DataTable Lov()
        {
            Property.SEARCHSTRING = txtSearchStr.Text;
            return this.ObjSml.Lov_CommCodes(Property);
        }
    }
}
