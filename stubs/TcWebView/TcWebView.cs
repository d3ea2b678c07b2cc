// Stand-in for the com.tc.webview plugin: its namespace, which UISeriesSetting imports; nothing of it is called.
namespace com.tc.webview
{
}
