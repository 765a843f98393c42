/*
 * Base class of the processing steps. Each step overrides Execute, and this default returns false,
 * which stops the flow.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        public class CTransformProc
        {
            private ETrasformType m_ProcType;
            public CTransformProc(ETrasformType proctype) { m_ProcType = proctype; }
            public ETrasformType Type { get { return m_ProcType; } }
            public virtual bool Execute(CFileTransform objFTMngr) { return false; }
        }
    }
}
