using Gardatra.Custom;

namespace Gardatra.Conto.Project
{
    // The case's project as free text (the projects themselves are not part of this program).
    public class ProjectEdit : TextEdit
    {
    }
}
