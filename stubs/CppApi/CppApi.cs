// Stand-in for CppApi, the game's native core (not here): it keeps the callbacks the game sets and makes the core's calls into them when a try or a test drives it; it decides nothing of the game.
public static partial class CppApi
{
}
