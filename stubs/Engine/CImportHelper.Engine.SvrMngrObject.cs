// Stands in for the native analysis engine: the CImportHelper static functions that 020 (dneSvrMngr) calls
// (dnhSvrMngr.dll's manager object). Plain stand-in: the object is a flag kept while the manager runs.
namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>CreateDnhSvrMngrObject (CDneSvrMngrFrm.cs:387): creates the manager's engine object</summary>
        public static void CreateDnhSvrMngrObject()
        {
            EngineStore.Set("DnhSvrMngrObject", true);
        }

        /// <summary>DestoryDnhSvrMngrObject (CDneSvrMngrFrm.cs:477): releases it</summary>
        public static void DestoryDnhSvrMngrObject()
        {
            EngineStore.Set("DnhSvrMngrObject", false);
        }
    }
}
