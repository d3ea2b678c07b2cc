// Stand-in for MagicaCloth2 (the cloth simulation plugin): its namespace, which UITongTitle and UITitle import; nothing of it is called.
namespace MagicaCloth2
{
}
