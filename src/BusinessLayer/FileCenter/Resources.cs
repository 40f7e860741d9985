/*
 * Defines enums describing network resources: how one is displayed, its scope and its type.
 */
using Rose.Common.BusinessLayer.Coding;

namespace Rose.Common.BusinessLayer.FileCenter
{
    public enum ResourceDisplaytype
    {
        Generic,
        Domain,
        Server,
        Share,
        File,
        Group,
        Network,
        Root,
        Shareadmin,
        Directory,
        Tree,
        Ndscontainer
    }
    /// <summary>
    /// Scope values begin at 1, with Context 5.
    /// </summary>
    public enum ResourceScope
    {
        Connected = 1,
        GlobalNetwork,
        Remembered,
        Recent,
        Context
    }

    /// <summary>
    /// Reserved is set to 8, while Any, Disk and Print take 0 to 2.
    /// </summary>
    public enum ResourceType
    {
        Any,
        Disk,
        Print,
        Reserved = 8
    }
}
