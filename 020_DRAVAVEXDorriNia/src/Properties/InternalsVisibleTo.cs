// The tests reach the form's internal helpers.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DorriNia.Tests")]
