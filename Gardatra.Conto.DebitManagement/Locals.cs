/*
 * Holds one read-only string in a static class, which is never instantiated.
 */
using Gardatra.Conto.Data;
using Gardatra.Custom;
using Gardatra.Profile;

namespace Gardatra.Conto.DebitManagement {
	internal static class Locals  {
		static internal readonly string DataSpaceName = "Project";
	}

}
