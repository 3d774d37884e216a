/*
 * Result record for MdacChecker: both versions plus a flag that is set when the installed version
 * is at least the minimum.
 */
using System;

namespace IxriLin.PreRequisites
{
    public class MDACInformation
    {
        public Version MDACMinimumVersion { get; set; }

        public Version MDACInstalledVersion { get; set; }

        public bool MDACSufficientInstalled { get; set; }
    }
}
