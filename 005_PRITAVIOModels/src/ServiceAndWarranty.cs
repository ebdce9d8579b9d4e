using System;
using System.Collections.Generic;
using System.Linq;

namespace PritaVio.Models
{
    /// <summary>
    /// Service and warranty claim record. It combines the claim details, the contact and delivery
    /// addresses, the technician and logistic assignment, and the document totals.
    /// </summary>
    public class ServiceAndWarranty
    {
        /// <summary>
        /// Key field. MemberId, further down, links the claim to MemberInfo.ID.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Automatic generated
        /// </summary>
        public string? DocumentNo { get; set; }
        /// <summary>
        /// FTP Upload Date
        /// </summary>
        public DateTime DocumentDate { get; set; }
        /// <summary>
        /// Reference
        /// Optional field belong specifically to each client introduce. Client may use for Reference/ Type/ Model/ Serial No...
        /// </summary>
        public string? DocumentReference { get; set; }
        /// <summary>
        /// Optional field belong specifically to each client introduce. Client may use for Reference/ Type/ Model/ Serial No...
        /// </summary>
        public string? DocumentReference2 { get; set; }
        /// <summary>
        /// Date of Invoice/ Warranty Start
        /// </summary>
        public DateTime? DateReference { get; set; }
        /// <summary>
        /// Warranty End
        /// </summary>
        public DateTime? DateReference2 { get; set; }
        /// <summary>
        /// Warranty Start / Warranty End
        /// </summary>
        public string? Action { get; set; }
        /// <summary>
        /// Refer to Membership (ID  in MemberInfo)
        /// </summary>
        public int MemberId { get; set; }
        /// <summary>
        /// Date of File Upload - this is a log, this is follow by date
        /// And type of document - Proof Of Purchase (1), Payment Information(2) or Complete Form in PDF (3)
        /// </summary>
        public string? ViewLog { get; set; }
        /// <summary>
        /// Action register by Admin/ Staff
        /// </summary>
        public string? ViewCase { get; set; }
        /// <summary>
        /// Additinal from 0- xx, if need to re-submit for more payment to admin to generate new invoice
        /// </summary>
        public decimal? Payment { get; set; }
        /// <summary>
        /// Below are 5 types of claim warranty. Need to generate as combobox options to for choosing. 
        /// 
        /// 1) Body Fit
        /// 2) LCD Display
        /// 3) Drive Roller
        /// 4) Pillow
        /// 5) PCB
        ///Certificate
        /// Images from camera 
        /// </summary>
        public string? Certificate { get; set; }

        /// <summary>
        /// Type Massage chair / Hirudo product / Others
        /// This drop down to pre-defined hardcode
        /// 1) Massage Chair
        /// 2) Hrurdo
        /// 3) Other Product
        /// </summary>
        public int? Type { get; set; }
        /// <summary>
        /// Brand
        /// Hardcoded 1 = Family Nature, 2 = Yuan... List out in dropbox
        ///Attachment - Proof Of Purchase Images from camera (2 images) 
        /// </summary>
        public int? SM_Brand { get; set; }
        /// <summary>
        /// Proof Of Purchase
        /// RMA
        /// Actioned by Admin
        /// </summary>
        public string? RMANumber { get; set; }
        /// <summary>
        /// Model
        /// </summary>
        public string? Model { get; set; }
        /// <summary>
        /// Serial No
        /// </summary>
        public string? SerialNo { get; set; }

        /// <summary>
        /// ServiceStatus ID
        /// 1 Open
        /// 2 Closed
        /// </summary>
        public short? DocumentStatusID { get; set; }

        /// <summary>
        /// Yes / Rejected
        /// nvarchar format
        /// </summary>
        public bool? Rejected { get; set; }
        /// <summary>
        /// Yes / NO
        /// nvarchar format
        /// </summary>
        public bool? Received { get; set; }
        /// <summary>
        /// Varchar format
        /// Confirmation (RMA)
        /// </summary>
        public string? Confirmation { get; set; }
        /// <summary>
        /// Device Type - Follow what defined in Device Management. 
        /// Automatically created when User Login. 
        /// Automatically Updated when  Desktop Admin Assigned to TECH. System will updated accordingly
        /// 
        /// How to determine what Device Type is assigned?
        /// After User register through Membership Form, assigned to which device? If reject in front back, to choose new device. 
        /// After it's passed to admin, then eligible to check claim record.
        /// 
        /// For reference only, tie together with Device Management by using Device Type primary key
        /// </summary>
        public int? DeviceTypeID { get; set; }
        /// <summary>
        /// Proof Of Purchase Images from camera - 3 imgs - Front / Back
        /// </summary>
        public string? ProofOfPurchaseImageURL { get; set; }
        /// <summary>
        /// Second and third image slots for the proof of purchase. All three slots are nullable, so
        /// any of them can be empty.
        /// </summary>
        public string? ProofOfPurchaseImageURL2 { get; set; }
        public string? ProofOfPurchaseImageURL3 { get; set; }
        /// <summary>
        /// Payment - 3 imgs - Front / Back
        /// </summary>
        public string? PaymentImageURL { get; set; }
        /// <summary>
        /// Second and third payment image slots, each nullable.
        /// </summary>
        public string? PaymentImageURL2 { get; set; }
        public string? PaymentImageURL3 { get; set; }
        /// <summary>
        /// Certificate - 3 imgs Front / Back / Both
        /// </summary>
        public string? CertificateURL { get; set; }
        /// <summary>
        /// Second and third certificate image slots, each nullable.
        /// </summary>
        public string? CertificateURL2 { get; set; }
        public string? CertificateURL3 { get; set; }
        /// <summary>
        /// Value provide by Customer
        /// </summary>
        public string? DealerNumber { get; set; }
        /// <summary>
        /// Checkbox type - 
        /// 1.Control Set
        /// 2.Component
        /// 3.Power Cord
        /// 4.Remote Control
        ///D Partment of Handling 
        ///1 Parts & Accessories
        ///2 Others
        /// </summary>
        public string? Accesories { get; set; }
        /// <summary>
        /// Nullable int that sits next to the Accesories notes on handling.
        /// </summary>
        public int? HandlingID { get; set; }
        /// <summary>
        /// Customer Problem
        /// </summary>
        public string? Problem { get; set; }
        /// <summary>
        /// Remarks
        /// Action to claim warranty
        /// </summary>
        public string? Remarks { get; set; }
        /// <summary>
        /// Remarks by admin - To input data after TECH got back to admin
        /// </summary>
        public string? AdminRemarks { get; set; }
        /// <summary>
        /// Customer Reply the remarks upload, close the case
        /// </summary>
        public string? CustomerReply { get; set; }
        /// <summary>
        /// Remarks by admin- To input data go back to Desktop show to TECH
        /// </summary>
        public string? RemarksToCustomer { get; set; }
        /// <summary>
        /// Progress star marks
        /// </summary>
        public string? Progress { get; set; }
        /// <summary>
        /// Tracking ⭐
        /// 
        /// Progres Index
        /// </summary>
        public string? Tracking { get; set; }
        /// <summary>
        /// Total payment for that period
        /// </summary>
        public decimal? TotalPayment { get; set; }
        /// <summary>
        /// Received from TECH to Logistic
        /// </summary>
        public DateTime? ReceivedDate { get; set; }
        /// <summary>
        /// Rejected from Admin, detail contain in Admin remerks
        /// </summary>
        public DateTime? RejectedDate { get; set; }


        /// <summary>
        /// Audit fields. The creator and updater IDs are non-nullable ints, while the deletion
        /// fields are nullable.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public int CreatedByUserID { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public int LastUpdatedByUserID { get; set; }
        /// <summary>
        /// Soft-delete flag. DeletedDate and DeletedUserID stay null while this flag is false.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime? DeletedDate { get; set; }
        public int? DeletedUserID { get; set; }

        /// <summary>
        /// Three nullable reference key slots.
        /// </summary>
        public int? ReferenceKeyID { get; set; }
        public int? ReferenceKeyID2 { get; set; }
        public int? ReferenceKeyID3 { get; set; }
        public int? WarehouseID { get; set; }
        /// <summary>
        /// Contact address block, which the Deliver fields below mirror field for field.
        /// </summary>
        public string? Name { get; set; }
        public string? Address { get; set; }
        public string? Address2 { get; set; }
        public string? Address3 { get; set; }
        public string? Address4 { get; set; }
        public string? Address5 { get; set; }
        public string? Attention { get; set; }
        public string? Contact { get; set; }
        public string? Phone { get; set; }
        public string? FaxNumber { get; set; }
        public string? EmailAddress { get; set; }
        /// <summary>
        /// Delivery address block with the same shape as the contact block above.
        /// </summary>
        public string? DeliverName { get; set; }
        public string? DeliverAddress { get; set; }
        public string? DeliverAddress2 { get; set; }
        public string? DeliverAddress3 { get; set; }
        public string? DeliverAddress4 { get; set; }
        public string? DeliverAddress5 { get; set; }
        public string? DeliverAttention { get; set; }
        public string? DeliverContact { get; set; }
        public string? DeliverPhone { get; set; }
        public string? DeliverFaxNumber { get; set; }
        public string? DeliverEmailAddress { get; set; }
        /// <summary>
        /// The current and previous assignee IDs are kept together with the date of the last
        /// assignment.
        /// </summary>
        public int? CurrentTechnicianID { get; set; }
        public int? PreviousTechnicianID { get; set; }
        public DateTime? LastAssignTechnicianDate { get; set; }
        /// <summary>
        /// Logistic assignment, tracked the same way as the technician fields above.
        /// </summary>
        public int? CurrentLogisticID { get; set; }
        public int? PreviousLogisticID { get; set; }
        public DateTime? LastAssignLogisticDate { get; set; }
        /// <summary>
        /// A nullable byte array carried with the record and not interpreted by this model.
        /// </summary>
        public byte[]? VersionHolder { get; set; }
        /// <summary>
        /// Nullable decimal amount for parts, stored separately from the other totals.
        /// </summary>
        public decimal? TotalPartAmount { get; set; }
        /// <summary>
        /// Generic numbered slots for amounts, quantities and rates, all nullable decimals.
        /// </summary>
        public decimal? AmtReference { get; set; }
        public decimal? AmtReference2 { get; set; }
        public decimal? AmtReference3 { get; set; }
        public decimal? AmtReference4 { get; set; }
        public decimal? AmtReference5 { get; set; }
        public decimal? QtyReference { get; set; }
        public decimal? QtyReference2 { get; set; }
        public decimal? QtyReference3 { get; set; }
        public decimal? QtyReference4 { get; set; }
        public decimal? QtyReference5 { get; set; }
        public decimal? RateReference { get; set; }
        public decimal? RateReference2 { get; set; }
        public decimal? RateReference3 { get; set; }
        public decimal? RateReference4 { get; set; }
        public decimal? RateReference5 { get; set; }
        /// <summary>
        /// A non-nullable byte, so it holds 0 when not set.
        /// </summary>
        public byte CreatedSourceType { get; set; }
        /// <summary>
        /// Batch and posting fields. Each posted, unposted or cancelled event keeps its own date
        /// and user ID.
        /// </summary>
        public string? POSCashFloatBatchNo { get; set; }
        public int? PostedBatchID { get; set; }
        public DateTime? LastPostedDate { get; set; }
        public int? LastPostedByUserID { get; set; }
        public DateTime? LastUnPostDate { get; set; }
        public int? LastUnPostByUserID { get; set; }
        public DateTime? LastCancelledDate { get; set; }
        public int? LastCancelledUserID { get; set; }
        /// <summary>
        /// Nullable total cost, stored next to the customer link.
        /// </summary>
        public decimal? TotalCost { get; set; }
        public int? CustomerID { get; set; }
        /// <summary>
        /// Nullable, so a null value is a separate state from explicitly exclusive tax.
        /// </summary>
        public bool? InclusiveTax { get; set; }
        public byte? TaxInvoiceType { get; set; }
        public int? DefaultSalesTaxID { get; set; }
        /// <summary>
        /// Three default discount rates, matching the three rates on BookingDTL.
        /// </summary>
        public decimal? DefaultDiscountRate { get; set; }
        public decimal? DefaultDiscountRate2 { get; set; }
        public decimal? DefaultDiscountRate3 { get; set; }
        /// <summary>
        /// Quantity ordered and quantity issued are stored separately.
        /// </summary>
        public decimal? TotalQty { get; set; }
        public decimal? TotalQtyIssued { get; set; }
        /// <summary>
        /// Each total has a Local counterpart, so update both of a pair together.
        /// </summary>
        public decimal? TotalTaxAmt { get; set; }
        public decimal? TotalLocalTaxAmt { get; set; }
        public decimal? TotalLineDiscountAmt { get; set; }
        public decimal? TotalLocalLineDiscountAmt { get; set; }
        /// <summary>
        /// The document-level discount sits next to the total line discount, and both feed into
        /// TotalDiscountAmt.
        /// </summary>
        public decimal? DocumentDiscount { get; set; }
        public decimal? LocalDocumentDiscount { get; set; }
        public decimal? TotalDiscountAmt { get; set; }
        public decimal? TotalLocalDiscountAmt { get; set; }
        /// <summary>
        /// Stored with and without tax, e.g. 106.00 and 100.00, giving 6.00 of tax.
        /// </summary>
        public decimal? TotalAmt { get; set; }
        public decimal? TotalLocalAmt { get; set; }
        public decimal? TotalAmtExcludeTax { get; set; }
        public decimal? TotalLocalAmtExcludeTax { get; set; }
        /// <summary>
        /// Nullable rounding type code that goes with the rounding adjustment amounts below.
        /// </summary>
        public byte? RoundingType { get; set; }
        public decimal? DocumentRoundAdjAmt { get; set; }
        public decimal? LocalDocumentRoundAdjAmt { get; set; }
        /// <summary>
        /// Document option totals, which also have a Local counterpart.
        /// </summary>
        public decimal? TotalDocOptionAmt { get; set; }
        public decimal? TotalLocalDocOptionAmt { get; set; }
    }
}
