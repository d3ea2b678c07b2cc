// Stand-in for TextMesh Pro's namespace, which the bulletin imports but takes no type from.
namespace TMPro { }
