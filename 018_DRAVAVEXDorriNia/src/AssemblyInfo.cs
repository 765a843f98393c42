// The tests speak the protocol through SCProtocol's internal members, as a client built from it does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DorriNia.Tests")]
