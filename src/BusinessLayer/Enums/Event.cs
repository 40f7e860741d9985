/*
 * Defines byte-backed enums for the kinds of timesheet events and the states of a timesheet's
 * approval; every member carries a MemberTitle, so StaticEnumFactory can list each as a value and
 * title pair.
 */
using Rose.Common.BusinessLayer.Coding;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rose.Common.BusinessLayer.Enums
{
    /// <summary>
    /// Values start at 1, so default(EventType), which is 0, matches no member and has no title.
    /// </summary>
    public enum EventType : byte
    {
        [MemberTitle("Activity", null)]
        Activity = 1,
        [MemberTitle("Task", null)]
        Task = 2,
        [MemberTitle("Hourly Mission", null)]
        HourlyMission = 3,
        [MemberTitle("Daily Mission", null)]
        DailyMission = 4,
        [MemberTitle("Overtime", null)]
        Overtime = 5, //اضافه کاری
        [MemberTitle("Hourly Leave", null)]
        HourlyLeave = 6,
        [MemberTitle("Daily Leave", null)]
        DailyLeave = 7

    }
    /// <summary>
    /// Values 0 to 7 run without gaps, then DailyVacationHRComment jumps to 10, leaving 8 and 9
    /// unnamed. Titles differ from member names, so ConfirmedByPSL lists as (1, "Confirm By PSL").
    /// </summary>
    public enum TimesheetStatus : byte
    {
        [MemberTitle("Registered", null)]
        Registered = 0,
        [MemberTitle("Confirm By PSL", null)]
        ConfirmedByPSL = 1,
        [MemberTitle("Confirm By DesiplineHead", null)]
        ConfirmedByDesiplineHead = 2,
        [MemberTitle("Confirm By ProjectManager", null)]
        ConfirmedByProjectManager = 3,
        [MemberTitle("Confirm By Depatrment", null)]
        ConfirmedByDepatrment = 4,
        [MemberTitle("Confirm By HR", null)]
        ConfirmedByHR = 5,
        [MemberTitle("Rejected", null)]
        Rejected = 6,
        [MemberTitle("Edited", null)]
        Edited = 7,
        [MemberTitle("HR Comment Daily Vacation", null)]
        DailyVacationHRComment = 10
    }
}
