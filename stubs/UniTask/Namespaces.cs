// Stand-in for UniTask's namespace, which the questionnaire handler imports but takes no type from.
namespace Cysharp.Threading.Tasks { }
