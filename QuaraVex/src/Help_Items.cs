using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of items with their rates of the year, opened with F1 from ItemMaster, Sales,
    /// SalesReturn and PurchaseReturn. The caller reads v_KeyPressed and v_ItemCode, and Sales also
    /// the d_ fields of the picked rate, in its Closing handler.
    /// </summary>
    public partial class Help_Items : Help_List
    {
        public string v_ItemCode { get { return v_Key; } }
        public string d_ItemName = string.Empty;
        public string d_hsncode = string.Empty;
        public decimal d_Mrp, d_PurchRate, d_SaleRate, d_BasicRate, d_GST, d_CESS;

        decimal p_Mrp, p_PurchRate;

        /// <summary>
        /// The code typed in the caller's cell becomes the current row when it is in the list.
        /// </summary>
        public Help_Items(string p_itemcode) : base("Help Items", "ITEMCODE", p_itemcode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// As above; with a purchase rate other than 0 the row of that item, MRP and purchase rate
        /// becomes the current row.
        /// </summary>
        public Help_Items(string p_itemcode, decimal p_mrp, decimal p_purchrate) : this(p_itemcode)
        {
            p_Mrp = p_mrp;
            p_PurchRate = p_purchrate;
        }

        protected override DataTable Lov()
        {
            Property.FY = MyGlobals.G_FY;
            Property.SEARCHKEY = txtSearchStr.Text;
            return this.ObjSml.Lov_Items(Property);
        }

        protected override bool IsKeyRow(DataGridViewRow row)
        {
            return base.IsKeyRow(row)
                && (p_PurchRate == 0 || (Convert.ToDecimal(row.Cells["mrp"].Value) == p_Mrp
                                         && Convert.ToDecimal(row.Cells["PurchRate"].Value) == p_PurchRate));
        }

        protected override void Pick(DataGridViewRow row)
        {
            base.Pick(row);
            d_ItemName = row.Cells["ITEMNAME"].Value.ToString();
            d_hsncode = row.Cells["HSNCODE"].Value.ToString();
            d_Mrp = Convert.ToDecimal(row.Cells["mrp"].Value);
            d_PurchRate = Convert.ToDecimal(row.Cells["PurchRate"].Value);
            d_SaleRate = Convert.ToDecimal(row.Cells["SALERATE"].Value);
            d_BasicRate = Convert.ToDecimal(row.Cells["BASICRATE"].Value);
            d_GST = Convert.ToDecimal(row.Cells["gst"].Value);
            d_CESS = Convert.ToDecimal(row.Cells["cess"].Value);
        }
    }
}
