// Stand-in for the RapidJson binding's namespace, which the bulletin's enums import but take no type from.
namespace RapidJson { }
