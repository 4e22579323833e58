using System.Data;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of item groups, opened with F1 from ItemGroups. The caller reads v_KeyPressed and
    /// v_ItemGroup in its Closing handler.
    /// </summary>
    public partial class Help_ItemGroups : Help_List
    {
        public string v_ItemGroup { get { return v_Key; } }

        /// <summary>
        /// The group typed in the caller's field becomes the current row when it is in the list.
        /// </summary>
        public Help_ItemGroups(string p_itemgroup) : base("Help Item Groups", "ITEMGROUP", p_itemgroup)
        {
            InitializeComponent();
        }

        protected override DataTable Lov()
        {
            Property.SEARCHSTRING = txtSearchStr.Text;
            Property.SELECTALLYN = "N";
            return this.ObjSml.Lov_ItemGroups(Property);
        }
    }
}
