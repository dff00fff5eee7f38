/*
 * Stand-in for DevExpress: namespaces of the DevExpress suite that LE files import without using a
 * type from them (XtraEditors, XtraTreeList.Menu, XtraTreeList.Nodes.Iterator and
 * XtraTreeList.Nodes.Operations). A namespace exists for the compiler only through a type, so each
 * holds one empty internal class and nothing else.
 */
namespace DevExpress.XtraEditors
{
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraTreeList.Menu
{
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraTreeList.Nodes.Iterator
{
	internal static class NamespaceMarker { }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
	internal static class NamespaceMarker { }
}
