// Stand-in for the XG SDK's namespaces that the channel code imports but takes no type from in this build.
namespace Cs { }
namespace XGSDKEnum { }
namespace XGSDKResponse { }
namespace XGSDKBuilder { }
namespace ProjectPublic { }
