/*
 * Holds the package and command-set identifiers as constant strings for attribute use, plus the
 * command set parsed once into a Guid.
 */
using System;

namespace Elegant.Ui.ToolboxControlsInstallerVS2012
{
    static class GuidList
    {
        public const string guidToolboxControlsInstallerVS2012PkgString = "0647169D-31A2-4228-A5DE-C54920C2C7D3";
        public const string guidToolboxControlsInstallerVS2012CmdSetString = "DEB0E63E-691D-42AB-94C9-E9AD459293D5";

        public static readonly Guid guidToolboxControlsInstallerVS2012CmdSet = new Guid(guidToolboxControlsInstallerVS2012CmdSetString);
    };
}
