using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Automate Recurring Entries")]
[assembly: AssemblyDescription("Creates and posts recurring A/R, A/P and G/L batches for Sage 300 companies.")]
[assembly: AssemblyCompany("Larkspur")]
[assembly: AssemblyProduct("Automate Recurring Entries")]
[assembly: AssemblyCopyright("Copyright © Larkspur")]
[assembly: ComVisible(false)]
// The build and revision numbers give the build date (see Helper.BuildDate).
[assembly: AssemblyVersion("1.0.*")]
