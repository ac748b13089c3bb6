using System.Reflection;
using System.Runtime.CompilerServices;

// Links and metadata name their objects by assembly-qualified type, and the stored queries look
// organisations up as "..., SYNEMEX.JALNEBEX.Organisations.Domain, Version=1.0.0.0, ...".
[assembly: AssemblyVersion("1.0.0.0")]
// The DAOs set the Id and Terminated of the organisations they read.
[assembly: InternalsVisibleTo("SYNEMEX.JALNEBEX.Organisations.DAO")]
