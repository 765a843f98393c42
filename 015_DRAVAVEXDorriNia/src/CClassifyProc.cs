namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        public class CClassifyProc : CTransformProc
        {
            public CClassifyProc() : base(ETrasformType.ETRANSFM_TYPE_CLASSIFY) { }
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
