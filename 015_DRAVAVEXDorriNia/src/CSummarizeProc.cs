namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        public class CSummarizeProc : CTransformProc
        {
            public CSummarizeProc() : base(ETrasformType.ETRANSFM_TYPE_SUMMARIZE) { }
            /// <summary>
            /// Does no work and always returns true, so the flow moves on.
            /// </summary>
            public override bool Execute(CFileTransform objFTMngr)
            {
                return true;
            }
        }
    }
}
