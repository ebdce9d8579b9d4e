using System;
using System.Linq;

namespace PritaVio.Models
{
    public class MemberTran
    {
        public int ID { get; set; }
        /// <summary>
        /// The outlet which enact this member change.
        /// </summary>
        public int? WarehouseID { get; set; }
        /// <summary>
        /// Member ID
        /// </summary>
        public int MemberID { get; set; }
        /// <summary>
        /// ReferenceValueType for delimit between transaction type.
        /// 
        /// e.g. Sales Reference KeyID, Adjustment in StockTran.
        /// </summary>
        public int? ReferenceKeyID { get; set; }
        /// <summary>
        /// Value Type (Point or E-cash)
        /// 1 for Point, 2 for Ecash
        /// </summary>
        public byte? ValueType { get; set; }
        /// <summary>
        /// Tran Type:
        /// X1 Sales Earned
        /// X11 Manual Update (Aft Day Sales)
        /// X2 Adjustment
        /// X3 Redemption
        /// X9 Reset Balance
        /// </summary>
        public int? TransType { get; set; }
        /// <summary>
        /// Transaction Value (Earn xx point)
        /// </summary>
        public decimal TransValue { get; set; }
        /// <summary>
        /// Transaction Date (Can apply back to previous day)
        /// </summary>
        public DateTime? TransDate { get; set; }
        /// <summary>
        /// ReferenceValueType for TaxInvoiceID, etc (Transaction date, Remarks, etc)
        /// </summary>
        public string? ReferenceValue { get; set; }
        /// <summary>
        /// Extra free-text reference slots that sit next to ReferenceValue.
        /// </summary>
        public string? ReferenceValue2 { get; set; }
        public string? ReferenceValue3 { get; set; }
        /// <summary>
        /// Last Update Date is exists. Otherwise Creation Date.
        /// </summary>
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// VarChar to generate Invoice No, Auto generate No or key in manually. 
        /// </summary>
        public string? DocumentNo { get; set; }
        /// <summary>
        /// SyncType and SyncDate are nullable, so records that were never synced leave them null.
        /// </summary>
        public byte? SyncType { get; set; }
        public DateTime? SyncDate { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? DeletedDate { get; set; }

        /// <summary>
        /// Available balance to use for point transaction type. Default values currently in System Setup Parameter
        /// </summary>
        public decimal? OpenningPoint { get; set; }
        /// <summary>
        /// Add on (+++) amount from points value of entry, calculated from purchase amount
        /// </summary>
        public decimal? SalesEarnedPoint { get; set; }
        /// <summary>
        /// Manual update
        /// </summary>
        public decimal? AdjustmentPoint { get; set; }
        /// <summary>
        /// Less (---) the amount from points value of entry, used to offset the cost of sales
        /// </summary>
        public decimal? RedemptionPoint { get; set; }
        /// <summary>
        /// This field has no documented role in the balance formula below.
        /// </summary>
        public decimal? CurrentOrderPoint { get; set; }
        /// <summary>
        /// Forfeited Point due to will never reach zero, or terminated
        /// </summary>
        public decimal? ForfeitedPoint { get; set; }
        /// <summary>
        /// Member Credit Balance for PointValueType / E-cashValueType
        /// 
        /// Calculation flow: ((TransValue + CollectPoint) - (RedeemPoint + VoidOrder) - ForfeitPoint)
        /// </summary>
        public decimal? BalancePoint { get; set; }
    }
}
