// Stand-in for the Janus WinForms controls: namespaces that LE files import without using any of
// their types. A namespace exists for a "using" only if it holds a type, hence these placeholders.
namespace Janus.Data
{
	internal static class NamespacePlaceholder
	{
	}
}

namespace Janus.Windows.Common
{
	internal static class NamespacePlaceholder
	{
	}
}

namespace Janus.Windows.UI.Tab
{
	internal static class NamespacePlaceholder
	{
	}
}
