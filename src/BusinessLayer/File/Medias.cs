/*
 * Defines int-backed enums for the media kind of a file, the area that owns it and the kind of
 * record that owns it; each member has a MemberTitle, so StaticEnumFactory can list them.
 */
using Rose.Common.BusinessLayer.Coding;
using System.Threading.Tasks;

namespace Rose.Common.BusinessLayer.File
{
    /// <summary>
    /// File is 1 and Image is 2, counting on from UnKnown 0.
    /// </summary>
    public enum MediaTypes
    {
        [MemberTitle("UnKnowns", null)]
        UnKnown = 0,
        [MemberTitle("Files", null)]
        File,
        [MemberTitle("Images", null)]
        Image
    }


    /// <summary>
    /// Values are explicit, from UnKnown 0 to Task 3.
    /// </summary>
    public enum OwnerTypes
    {
        [MemberTitle("UnKnowns", null)]
        UnKnown = 0,
        [MemberTitle("Procurement", null)]
        Procurement = 1,
        [MemberTitle("Engineering", null)]
        Engineering = 2,
        [MemberTitle("Task", null)]
        Task = 3
    }

    /// <summary>
    /// After VendorFlow 1 the values count up implicitly: Document 2, CBE 3, TBE 4, IDC 5,
    /// VendorTransmittal 6, VendorTransmittalApproval 7, TransmittalDocument 8, TaskApproval 9 and
    /// Task 10.
    /// </summary>
    public enum Owners
    {
        [MemberTitle("UnKnowns", null)]
        UnKnown = 0,
        [MemberTitle("VendorFlow", null)]
        VendorFlow = 1,
        [MemberTitle("Document", null)]
        Document,
        [MemberTitle("CBE", null)]
        CBE,
        [MemberTitle("TBE", null)]
        TBE,
        [MemberTitle("IDC", null)]
        IDC,
        [MemberTitle("VendorTransmittal", null)]
        VendorTransmittal,
        [MemberTitle("VendorTransmittalApproval", null)]
        VendorTransmittalApproval,
        [MemberTitle("TransmittalDocument", null)]
        TransmittalDocument,
        [MemberTitle("TaskApproval", null)]
        TaskApproval,
        [MemberTitle("Task", null)]
        Task
    }

}
