// The dialect classes (CPostgreSQL, CMySQL, ...) are internal; the suite's tests build SQL with them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DorriNia.Tests")]
