/*
 * Defines the enums for the remaining business values: people, priorities, payments,
 * correspondence, IDC responses, travel, vacations, positions, tasks, vendor flows, transmittals,
 * page sizes, entity kinds and condition rules. Enums whose members carry MemberTitle can be
 * listed by StaticEnumFactory; the rest have no titles, so GetList returns null for them. Members
 * without an explicit value take the previous value plus one, so adding a member in the middle of
 * such an enum shifts the numbers of every member after it.
 */
using Rose.Common.BusinessLayer.Coding;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rose.Common.BusinessLayer.Enums
{
    /// <summary>
    /// Int-backed, with Female 4 and Male 5, so default(Gender), which is 0, is not a member.
    /// </summary>
    public enum Gender
    {
        [MemberTitle("مرد", null)]
        Male = 5,
        [MemberTitle("زن", null)]
        Female = 4
    }
    /// <summary>
    /// StatusType and MeasureType share member names but not values, Unknown 0 against 1 and
    /// Product 1 against 2, so their numbers cannot be moved between the two types.
    /// </summary>
    public enum StatusType : byte
    {
        Unknown = 0,
        Product = 1
    }

    /// <summary>
    /// Values rise with urgency from Low 1 to High 3, so comparing the numbers orders priorities.
    /// </summary>
    public enum Priority : byte
    {
        Low = 1,
        Medium = 2,
        High = 3
    }

    public enum MeasureType : byte
    {
        Unknown = 1,
        Product = 2
    }

    public enum PaymentType : byte
    {
        [MemberTitle("Pre Payment", null)]
        PrePayment = 1,
        [MemberTitle("Final Payment", null)]
        FinalPayment = 2,
        [MemberTitle("Payment", null)]
        Payment = 3
    }

    public enum TermsOfEffectivness : byte
    {
        [MemberTitle("None", null)]
        None = 0,
        [MemberTitle("Advanded Payment", null)]
        AdvandedPayment = 1
    }


    /// <summary>
    /// After None 0 the values count up implicitly: OF 1, TC 2, RFQ 3, CB 4, TBE 5, TQ 6.
    /// </summary>
    public enum CorrespondenceType : byte
    {
        [MemberTitle("None", null)]
        None = 0,
        [MemberTitle("OF", null)]
        OF,
        [MemberTitle("TC", null)]
        TC,
        [MemberTitle("RFQ", null)]
        RFQ,
        [MemberTitle("CB", null)]
        CB,
        [MemberTitle("TBE", null)]
        TBE,
        [MemberTitle("TQ", null)]
        TQ
    }

    /// <summary>
    /// Completed takes 2 implicitly.
    /// </summary>
    public enum IDCStatus : byte
    {
        Inprogress = 1,
        Completed
    }

    public enum IDCResponseStatus : byte
    {
        CommentApproved = 1,
        /// <summary>
        ///  For your information.
        /// </summary>
        ForInformation = 2,
    }

    public enum TransportType : byte
    {
        Airplan = 1,
        PersonalVehicle = 2,
        CompanyVehicle = 3,
        Taxi = 4
    }

    /// <summary>
    /// Every member is titled, so GetList returns four pairs, Deserving 1 to Agreement 4.
    /// </summary>
    public enum DailyVacationType : byte
    {
        [MemberTitle("استحقاقی", null)]
        Deserving = 1,
        [MemberTitle("بدون حقوق", null)]
        Nosalary = 2,
        [MemberTitle("استعلاجی", null)]
        Healing = 3,
        [MemberTitle("توافقی", null)]
        Agreement = 4
    }

    public enum DurationUnit : byte
    {
        [MemberTitle("None", null)]
        None = 0,
        [MemberTitle("Day", null)]
        Day = 1,
        [MemberTitle("Month", null)]
        Month = 2,
        [MemberTitle("Year", null)]
        Year = 3
    }

    /// <summary>
    /// Values are explicit and have gaps: 0, 1, 5 and 16 are unnamed. There are no titles, so
    /// StaticEnumFactory returns null for this enum.
    /// </summary>
    public enum Position : byte
    {
        Manager = 2,
        DesciplineHead = 3,
        Expert = 4,
        DCC = 6,
        PSL = 7,
        ProjectManager = 8,
        ProjectControlerPSL = 9,
        TenderCordinator = 10,
        DepartmentManager = 11,
        ProjectCordinator = 12,
        QA = 13,
        Consultant = 14,
        Secretary = 15,
        QC = 17,
        ProcurementCoordinator = 18,
        SystemAdmin = 19,
        EngineeringManager = 20,
        DataAnalyzer = 21,
        HumanResources = 22,
        DepartmtmentExpert=23,
        AVEVAAdmin=24
    }

    /// <summary>
    /// IdcTask is 15, leaving 6 to 14 unnamed.
    /// </summary>
    public enum TaskType : byte
    {
        Comment = 1,
        PlannedDoc = 2,
        UnplannedTask = 3,
        General = 4,
        Corresponding = 5,
        IdcTask = 15
    }

    /// <summary>
    /// Values are implicit, from Created 0 up to Canceled 13; for example WaitDCC is 10 and
    /// Completed is 12. Titles do not always match names: WaitPSL is titled "ManagerAssigned".
    /// </summary>
    public enum PlannedTaskStatus : byte
    {
        [MemberTitle("Created", null)]
        Created = 0,
        [MemberTitle("ManagerAssigned", null)]
        WaitPSL,
        [MemberTitle("Inprogress (Expert)", null)]
        InprogressExpert,
        [MemberTitle("Rejected By PSL", null)]
        RejectedByPSL,
        [MemberTitle("Wait On QA", null)]
        WaitingForQA,
        [MemberTitle("Rejected By QA", null)]
        RejectedByQA,
        [MemberTitle("Wait On P.M.Approval", null)]
        WaitingForPMApproval,
        [MemberTitle("Rejected By P.M", null)]
        RejectedByPM,
        [MemberTitle("Wait on E.M.Approval", null)]
        WaitingForEMApproval,
        [MemberTitle("Rejected By E.M", null)]
        RejectedByEM,
        [MemberTitle("Wait On DCC", null)]
        WaitDCC,
        [MemberTitle("Rejected By DCC", null)]
        RejectedByDCC, 
        [MemberTitle("Completed", null)]
        Completed,
        [MemberTitle("Canceled", null)]
        Canceled
    }



    public enum VendorFlowStatus : byte
    {
        [MemberTitle("None", null)]
        None = 0,
        [MemberTitle("InBidding", null)]
        InBidding = 1,
        [MemberTitle("Decline", null)]
        Decline = 2
    }
    /// <summary>
    /// Every value is explicit, so declaration order does not affect the numbers; WaitPSL is 0 and
    /// so is also default(VendorFlowState).
    /// </summary>
    public enum VendorFlowState : byte
    {
        [MemberTitle("ProcurementCordSubmit", null)]
        WaitPSL = 0,
        [MemberTitle("Inprogress (Expert)", null)]
        InprogressExpert = 1,
        [MemberTitle("Inprogress (PSL)", null)]
        WaitingForPSLApproval = 2,
        [MemberTitle("Waiting For P.M.Approval", null)]
        WaitingForPMApproval = 3,
        [MemberTitle("Rejected By P.M", null)]
        RejectedByPM = 4,
        [MemberTitle("Waiting For E.M.Approval", null)]
        WaitingForEMApproval = 5,
        [MemberTitle("Rejected By E.M", null)]
        RejectedByEM = 6,
        [MemberTitle("Approved By E.M", null)]
        ApprovedByEM = 7,
        [MemberTitle("Posted To Vendor", null)]
        PostedToVendor = 8,
        [MemberTitle("Rejected By PSL", null)]
        RejectedByPSL = 9
    }

    public enum TransmittalType : byte
    {
        ReceiveFromClient = 1,
        IssueForClient = 2,
        ReceiveFromContractor = 3,
        IssueForContractor = 4
    }

    public enum VendorTransmittalType : byte
    {
        ReceiveFromVendor = 1,
        IssueForVendor = 2
    }

    /// <summary>
    /// A0 to A4 take 1 to 5 implicitly; A0A4 is set to 6, which continues that run, so A1A4 is 7,
    /// A2A4 is 8 and A3A4 is 9.
    /// </summary>
    public enum PageType : byte
    {
        none = 0,
        A0,
        A1,
        A2,
        A3,
        A4,
        A0A4 = 6,
        A1A4,
        A2A4,
        A3A4
    }

    /// <summary>
    /// Implicit values run from MRPVendorFlow 1 to TaskApproval 7.
    /// </summary>
    public enum EntityType : byte
    {
        MRPVendorFlow = 1,
        VendorTransmittalDoc,
        MRPDocument,
        IDC,
        TransmittalDocument,
        Task,
        TaskApproval
    }

    public enum ConditionFeild : byte
    {
        DocumentStatus = 1,
        DocumentType = 2,
        Revision = 3
    }

    public enum ConditionOprand : byte
    {
        And = 1,
        OR = 2
    }
}
