using System.Reflection;

[assembly: AssemblyVersion("23.1.53.0")]
