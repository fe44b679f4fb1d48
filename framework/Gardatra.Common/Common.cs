// Gardatra.Common holds nothing that the forms call; the namespace is here for their using directives.
namespace Gardatra.Common { }
