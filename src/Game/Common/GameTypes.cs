// The game's common types' namespace, which the bulletin's enums import; they take no type from it.
namespace Game.Common.GameTypes { }
