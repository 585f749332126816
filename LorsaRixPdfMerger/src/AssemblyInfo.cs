using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Pdf Merger")]
[assembly: AssemblyDescription("Combine multiple PDF, MS Office, HTML, TXT, RTF and Image files in a single PDF document")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("LORSARIX")]
[assembly: AssemblyProduct("Pdf Merger")]
[assembly: AssemblyCopyright("Copyright © LORSARIX 2019")]
[assembly: AssemblyTrademark("LORSARIX")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("0E86DEAB-5D0C-4052-A8C3-FD67F30417E3")]

[assembly: AssemblyVersion("1.0.405.0")]
