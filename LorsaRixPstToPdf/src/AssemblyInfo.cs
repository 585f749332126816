using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information.
[assembly: AssemblyTitle("PstProcessor")]
[assembly: AssemblyDescription("This application will scan the given PST file and export ALL email messages to the defined output folder and generate one PDF file per email.  All attachments will also be saved.  Supported attachment types are MSword, MSExcel, and MSPowerPoint including OpenOffice and HTML.  SignatureImages can also be included in the Email message")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("LorsaRix")]
[assembly: AssemblyProduct("PstProcessor")]
[assembly: AssemblyCopyright("Copyright © LorsaRix 2010-2023")]
[assembly: AssemblyTrademark("")]

[assembly: System.Resources.NeutralResourcesLanguageAttribute("en-US")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.

[assembly: ComVisible(false)]
