using Rose.Common.BusinessLayer.Coding;

namespace Rose.Common.BusinessLayer.Enums
{
    /// <summary>
    /// حالت امور مدترکی که در فرایند بازبینی تعیین شده اند
    /// </summary>
    public enum DocumentState : byte
    {
        /// <summary>
        /// در انتظار تایید سرپرست گروه
        /// </summary>
        [MemberTitle("Wait On PSL")] 
        WaitingForPSLApproval = 0x01,
        /// <summary>
        /// رد شده در سرپرست گروه
        /// </summary>
        [MemberTitle("Rejected By PSL")]
        RejectedByPSL = 0x02,
        /// <summary>
        /// در اتظار تایید گروه تضمین کیفیت
        /// </summary>
        [MemberTitle("Wait On QA")] 
        WaitingForQA = 0x03,
        /// <summary>
        /// رد شده در گروه تظمین کیفیت
        /// </summary>
        [MemberTitle("Rejected By QA")]
        RejectedByQA = 0x04,
        /// <summary>
        /// در انتظار تایید مدیر پروژه
        /// </summary>
        [MemberTitle("Wait On P.M.Approval")]
        WaitingForPMApproval = 0x05,
        /// <summary>
        /// رد شده در مدیر پروژه
        /// </summary>
        [MemberTitle("Rejected By P.M")]
        RejectedByPM = 0x06,
        /// <summary>
        /// در انتظار تایید مدیر طراحی
        /// </summary>
        [MemberTitle("Wait on E.M.Approval")]
        WaitingForEMApproval = 0x07,
        /// <summary>
        /// رد شده در مدیر طراحی
        /// </summary>
        [MemberTitle("Rejected By E.M")]
        RejectedByEM = 0x08,
        /// <summary>
        /// در انتظار بررسی مدارک در مدیر کنترل مدارک
        /// </summary>
        [MemberTitle("Wait On DCC")] 
        WaitDCC = 0x09,
        /// <summary>
        /// رد شده در کنترل مدارک
        /// </summary>
        [MemberTitle("Rejected By DCC")]
        RejectedByDCC = 0x0A,
        /// <summary>
        /// آماده جهت ارسال به کارفرما
        /// </summary>
        [MemberTitle("PostToClient")] 
        PostToClient = 0x0B,
    }
}
