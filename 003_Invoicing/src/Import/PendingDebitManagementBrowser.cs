using System.Windows.Forms;
using Gardatra.Base;

namespace Gardatra.Conto.DebitManagement
{
    // TEMPORARY: the import forms' case lookup needs DebitManagementBrowser, which another issue brings into the build.
    // Delete this file when 002's DebitManagementBrowser.cs leaves the Compile Remove list.
    public class DebitManagementBrowser : BaseForm
    {
        public DebitManagementBrowser(bool AIsArchive, bool AIsSuspended) { }
        public int PartnerId { get; set; }
        public string DebitIdent { get; set; }
        public int DebitFileId { get; set; }
        public int ContoUserId { get; set; }
        public int DebitId { get; set; }
    }
}
