/*
 * Defines numeric status codes for documents, and a separate enum for the kinds of change made to
 * a document entry. The status values fall into ranges: 0–7 for point-of-sale table and order
 * states, 100–150 for processing, shipping and repair workflow states, 2000–2008 mostly for
 * bookings, and 30000 upward for voided or cancelled documents. Every member has an explicit
 * value, so code that stores or compares the numbers is not affected by reordering members.
 */
namespace PritaVio.Common
{
    public enum DocumentStatusEnum
    {
        POSTableEmpty = 0,
        POSDocumentOnOrder = 1,
        POSTableOnCleaning = 2,
        POSTableReserve = 3,
        Completed = 4,
        POSSalesOrderOnPaymentMode = 5,
        POSCompletedAndUpdatedToHQ = 6,
        POSDocumentSuspended = 7,


        Entry = 100,
        Printed = 101,
        Posted = 102,
        PartialReceived = 103,
        PartialIssued = 104,
        FullyReceived = 105,
        FullyIssued = 106,
        OnPicking = 107,
        Picked = 108,
        Instransit = 109,
        AccountVerified = 110,
        PostedToAccounting = 111,
        PendingVerify = 112,
        Unpaid = 113,
        Pending = 114,
        ReadyToShip = 115,
        Delivered = 116,
        Returned = 117,
        Shipped = 118,
        Failed = 119,
        Approved = 120,
        HQTransferPendingLoading = 121,
        HQTransferOnLoading = 122,
        POSTransferUnLoading = 123,
        POSTransferItemOnVerify = 124,
        PartialPicking = 125,
        OnRequest = 126,
        Submitted = 127,
        Received = 128,
        DiagnoseInProgress = 129,
        WarrantyAccepted = 130,
        WarrantyDeclined = 131,
        FixingInProgress = 132,
        TestingInProgress = 133,
        FinalTest = 134,
        SearchingForParts = 135,
        WaitingForParts = 136,
        RepairCompleted = 137,
        AwaitingPayment = 138,
        PaymentAccepted = 139,
        CNReplacement = 140,
        PartArrived = 141,
        AwaitingConfirmationToRepair = 142,
        AwaitingQuotationApproval = 143,
        RepairConfirmationApproved = 144,
        RepairConfirmationDecline = 145,
        ReadyForReturn = 146,
        CaseClosed = 147,
        ACSAssigned = 148,
        PendingTechnician = 149,
        JobCancelled = 150,
        OnBooking = 2000,
        CheckInBooking = 2001,
        ExpiredBooking = 2002,
        ForfeitBooking = 2003,
        CancelBooking = 2004,
        SystemAutoCancelBooking = 2005,
        EndTimeBooking = 2006,
        Withdrew = 2007,
        NoVariance = 2008,

        /// <summary>
        /// The values from 30000 upward are set far apart from the working states.
        /// </summary>
        DocumentVoided = 30000,
        DocumentCancelled = 30001,
        DocumentCancelBySystemExit = 30002,
        DocumentCancelledOrder = 30003
    }

    /// <summary>
    /// Values 0–2 act on single items, while 3 and 4 act on the header and on the whole document.
    /// </summary>
    public enum DocumentEntryUpdateTypeEnum
    {
        NewItemInsert = 0,
        ItemUpdate = 1,
        ItemRemove = 2,
        UpdateDetailsToHeader = 3,
        DocumentDelete = 4,
    }
}
