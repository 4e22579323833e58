/*
 * Groups a large set of unrelated values into one mutable object made only of public
 * auto-properties, with no constructor logic, methods or checks. Callers can set and read any
 * field in any order. Reference-type properties stay null and value-type ones keep their type
 * defaults until assigned, so a reader cannot assume a field was filled.
 */
using System;

namespace QuaraVexPal
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so an instance starts empty and is
    /// filled through setters or object initializers. Nothing links paired fields such as FIRMNO
    /// and FIRMNO2 or BLPC and BLPC2, so changing one leaves the other untouched.
    /// </summary>
    public class PropertyCls
    {
        /// <summary>
        /// Each string is stored exactly as given: no trimming, case folding or length check
        /// happens, so null, empty and whitespace values all pass through unchanged.
        /// </summary>
        public string BILLTYPE { get; set; }
        public string BT { get; set; }
        public string FY { get; set; }
        /// <summary>
        /// XDT1 and XDT2 hold DateTime.MinValue until set, and nothing compares them, so either may
        /// be the later one and code using both must handle that itself.
        /// </summary>
        public DateTime XDT1 { get; set; }
        public DateTime XDT2 { get; set; }
        public string FIRMNO { get; set; }  
        public string FIRMNO2 { get; set; }
        public string FIRNAME { get; set; } 
        public string UOM { get; set; }  
        /// <summary>
        /// MONTHVALUE is text rather than a number, so any numeric use needs parsing by its reader,
        /// and non-numeric text is not rejected here.
        /// </summary>
        public string MONTHVALUE { get; set; }  
        public string PRIMARY { get; set; }  
        public string SEARCHCOLUMN { get; set; } 
        public string MENUNAME { get; set; }  
        public string DEPTCODE { get; set; }  
        public string DEPTNAME { get; set; } 
        public string SALESMANCODE { get; set; } 
        public string SALESMANNAME { get; set; }
        public string ACTGROUPCODE { get; set; } 
        public string ACTGROUPNAME { get; set; } 
        public string ACCOUNTCODE { get; set; } 
        public string MAINITEMGROUP { get; set; } 
        public string ITEMCODE { get; set; } 
        public string ITEMGROUP { get; set; } 
        public string ACCOUNTNAME { get; set; } 
        public string ITEMNAME { get; set; } 
        public string CTYPE { get; set; } 
        public string SHOPNO { get; set; } 
        public string BILLNO { get; set; } 
        public string CHALLANNO { get; set; } 
        public string INVOICETYPE { get; set; } 
        public string SEARCHSTRING { get; set; } 
        public string SEARCHSTRING1 { get; set; } 
        public string SEARCHSTRING2 { get; set; } 
        /// <summary>
        /// SELECTALLYN and SUMMARYYN are strings rather than bool, so any text is accepted and the
        /// code reading them decides which values count as set.
        /// </summary>
        public string SELECTALLYN { get; set; } 
        public string SUMMARYYN { get; set; } 
        public string USERID { get; set; } 
        public string PASSWORD { get; set; } 
        public string RECEIPTNO { get; set; } 
        public string ACCOUNTGROUP { get; set; } 
        public string FIRSTNAME { get; set; } 
        public string MIDDLENAME { get; set; } 
        public string LASTNAME { get; set; } 
        public string PHONENUMBER { get; set; } 
        public string MOBILENO { get; set; } 
        public string EMAIL { get; set; } 
        public string ADDRESS { get; set; } 
        public string ADDRESS2 { get; set; } 
        public string ADDRESS3 { get; set; } 
        /// <summary>
        /// STATUS starts at 0, which cannot be told apart from an explicit assignment of 0.
        /// </summary>
        public int STATUS { get; set; } 
        public string USERTYPEID { get; set; } 
        public string CREATEDBY { get; set; } 
        /// <summary>
        /// System.DateTime is the same type as the other DateTime properties here, so PURCHDATE
        /// likewise defaults to DateTime.MinValue.
        /// </summary>
        public System.DateTime PURCHDATE { get; set; } 
        public string ACTIVEYN { get; set; } 
        /// <summary>
        /// MRP and PURCHRATE are decimal, so sums and products avoid binary floating-point
        /// rounding. Both start at 0 and may be negative because no range is enforced.
        /// </summary>
        public decimal MRP { get; set; } 
        public decimal PURCHRATE { get; set; } 
        /// <summary>
        /// These sale bill settings are all strings, so values that look like switches or counts
        /// are kept as text for their readers to interpret.
        /// </summary>
        public string PAYMENT_TYPE_IN_SALEBILL { get; set; } 
        public string DISCOUNT_ON_SALEBILL { get; set; } 
        public string CURSOR_IN_SALEBILL { get; set; } 
        public string LAST3RATES_IN_SALEBILL { get; set; } 
        public string COMMONSCHEME_IN_SALEBILL { get; set; } 
        public string OVERBILLING_IN_SALEBILL { get; set; } 
        public string BLANKLINE_IN_SALEBILL { get; set; } 
        public string SAVE_BLANK_SALEBILL { get; set; } 
        public string DEFAULT_PRN_FOR_SALEBILL { get; set; } 
        public string DEFAULT_PRN_FOR_REPORTS { get; set; } 
        /// <summary>
        /// TYPE_HELP_MIN_CHARATER is a string, so converting it with int.Parse throws on null or
        /// non-numeric text, while int.TryParse does not.
        /// </summary>
        public string TYPE_HELP_MIN_CHARATER { get; set; } 
        public string OTHER_PC_BILLING { get; set; } 
        public string PRINTIMEI { get; set; } 
        public string PURCHASE_TRANSFERED_TO { get; set; } 
        public string SALES_TRANSFERED_TO { get; set; } 
        public string SHORTAGE_TRANSFERED_TO { get; set; } 
        public string DAMAGE_TRANSFERED_TO { get; set; } 
        public string MISCAMT_TRANSFERED_TO { get; set; } 
        public string ROUNDOFF { get; set; } 
        public string SMPENDINGS_IN_SALEBILL { get; set; } 
        public string PRINTERPORT { get; set; }
        public string BACKUPDRIVE { get; set; }
        public string MAILINTERVAL { get; set; }
        public string SALESHEADING { get; set; }
        public string DEFAULTPRN { get; set; }
        public string DEFAULTPRNCOPIES { get; set; }
        public string BATCH_IN_SALEBILL { get; set; }
        public string DISCPERC_IN_SALEBILL { get; set; }
        public string PYMTDUEDAYS { get; set; }
        public string DRUGLIC1 { get; set; }
        public string DRUGLIC2 { get; set; }
        public string FOODLIC { get; set; }
        public string STATECODE { get; set; }
        public string FAXNO { get; set; }
        public string GSTIN { get; set; }
        public DateTime TINDATE { get; set; }
        public string PAN { get; set; }
        /// <summary>
        /// PRate is separate from PURCHRATE, and setting one does not change the other.
        /// </summary>
        public decimal PRate { get; set; }
        public string BATCHNO { get; set; }
        public int INVOICEAGE { get; set; }
        public string CMNO { get; set; }
        /// <summary>
        /// QTY is an int, so it cannot hold a fractional quantity.
        /// </summary>
        public int QTY { get; set; }
        public string ELDDAYS { get; set; }
        public int COMPUTEON { get; set; }
        public int BILLCOUNT { get; set; }
        public string SEARCHKEY { get; set; }
        public string HSNCODE { get; set; }
        public string HSNDESC { get; set; }
        public string BRANCHCODE { get; set; }
        public string TRANSFERNO { get; set; }
        public string FORMNAME { get; set; }
        public string CFGVARNAME { get; set; }
        public string MKTSEQNO { get; set; }
        public string BLPC { get; set; }
        public string BLPC2 { get; set; }
        public string BANKCODE { get; set; }
        public string BANKNAME { get; set; }
        public string HPSB { get; set; }
        /// <summary>
        /// BACKUPTYPE is the only char property, and when unset it holds '\0', not a space or a
        /// letter.
        /// </summary>
        public char BACKUPTYPE { get; set; }
        public string PATH { get; set; }
        public int DAYNO { get; set; }
        public string PASSEDFROM { get; set; }
        public string VOUCHERNO { get; set; }
        public string TTYPE { get; set; }
        public DateTime TRANSDATE { get; set; }
        /// <summary>
        /// TOPN defaults to 0 like the other int properties, so an unset value looks the same as an
        /// explicit zero.
        /// </summary>
        public int TOPN { get; set; }
        public string MYTINNO { get; set; }
        public string YRFT { get; set; }
        public string TAXPERIOD { get; set; }
        public string MONTHNO { get; set; }
        public string YEAR { get; set; }
        public string QUARTER { get; set; }
        public string COMPANYCODE { get; set; }
        /// <summary>
        /// The decimals from MAXLIMIT through SALE_WITHOUT_FORM_C all start at 0. Nothing here adds
        /// them up or checks their signs, so any total is left to callers.
        /// </summary>
        public decimal MAXLIMIT { get; set; }
        public decimal ITC_BROUGHT_FORWARD { get; set; }
        public decimal INSTALLOFITCONOPENSTOCK { get; set; }
        public decimal PURCH_AGAINST_TAX_INVOICE { get; set; }
        public decimal PURCH_FROM_UNREGISTERED { get; set; }
        public decimal PURCH_OF_EXEMPTED_GOODS { get; set; }
        public decimal PURCH_FROM_EXUP { get; set; }
        public decimal PURCH_IN_PRINCIPLS_ACT { get; set; }
        public decimal PURCH_ANY_OTHER_PURCHASE { get; set; }
        public decimal SALE_AGAINST_TAX_INVOICE { get; set; }
        public decimal SALE_OTHER_THAN_COLUMN1 { get; set; }
        public decimal SALE_OF_EXEMPTED_GOODS { get; set; }
        public decimal SALE_AGAINST_FORM_C { get; set; }
        /// <summary>
        /// All members are public auto-properties, so renaming or retyping any of them breaks every
        /// caller that uses it by name.
        /// </summary>
        public decimal SALE_WITHOUT_FORM_C { get; set; }
    }
}
