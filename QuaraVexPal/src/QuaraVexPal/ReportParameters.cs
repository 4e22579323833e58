/*
 * Holds string constants that name report parameters, so every caller spells each parameter key
 * the same way.
 */
namespace QuaraVexPal
{
    public class ReportParameters
    {
        /// <summary>
        /// Each value matches its constant's name exactly, so renaming a constant means the key
        /// text must change too.
        /// </summary>
        public const string firmname = "firmname";
        public const string address1 = "address1";
        public const string address2 = "address2";
        public const string address3 = "address3";
        public const string statecode = "statecode";
        public const string gstin = "gstin";
        public const string phoneno = "phoneno";
        public const string username = "username";
        public const string amtinwords = "amtinwords";
        public const string lineperpage = "lineperpage";        
    }
}
