using System.Data;
using QuaraVexBal;

namespace QuaraVex
{
    public partial class Help_Purchase : Help_List
    {
        public string v_Billno { get { return v_Key; } }

        /// <summary>
        /// "BILLNO" matches the designer's BILLNO column Name and DataPropertyName.
        /// </summary>
        public Help_Purchase(string p_billno) : base("Help PurchaseMaster", "BILLNO", p_billno)
        {
            InitializeComponent();
        }

        protected override DataTable Lov()
        {
            Property.FY = MyGlobals.G_FY;
            // Search text is always uppercase because txtSearchStr sets CharacterCasing.Upper.
            Property.SEARCHKEY = txtSearchStr.Text;
            return this.ObjSml.Lov_Purchase(Property);
        }
    }
}
