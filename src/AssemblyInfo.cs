using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Il2CppDummyDll;

[assembly: AssemblyTitle("Assembly-CSharp")]
[assembly: AssemblyTrademark("")]
[assembly: ComVisible(false)]
[assembly: Guid("df10021b-1ad5-4faf-9a74-906cbb106134")]
[assembly: AssemblyFileVersion("0.0.0.0")]
[assembly: AssemblyVersion("0.0.0.0")]
