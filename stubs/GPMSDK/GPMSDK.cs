// Stand-in for the publishing SDK's namespace GPMSDK (the channel SDK's types come with its own issue); VoiceModule names the namespace and uses none of its types.
namespace GPMSDK
{
}
