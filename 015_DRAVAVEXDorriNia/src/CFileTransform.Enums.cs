/*
 * Enumerations shared by the job parameters and the processing steps. Most start with a NOTDEFINE
 * value at 0, the value a zero-initialised field takes.
 */
namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        // 構成ファイル定義
        public enum ECompareOpe
        {
            /// <summary>
            /// NOTDEFINE means no filter, so BuildReplica chooses every row.
            /// </summary>
            ECOMP_OPE_NOTDEFINE = 0,
            ECOMP_OPE_EQ,
            ECOMP_OPE_NE,
            ECOMP_OPE_GT,
            ECOMP_OPE_GE,
            ECOMP_OPE_LE,
            ECOMP_OPE_LT,
            ECOMP_OPE_BOTTOM
        };
        public enum ECompareType
        {
            ECOMP_TYPE_TEXT = 0,
            ECOMP_TYPE_NUMBER,
            ECOMP_TYPE_BOTTOM
        };
        public enum EJoinOperation
        {
            EJOINOP_TYPE_NOTDEFINE = 0,
            /// <summary>
            /// APPEND and APPEND_JOIN merge before the joins.
            /// FRONT_APPEND and REAR_APPEND merge after the sort.
            /// </summary>
            EJOINOP_TYPE_APPEND,
            EJOINOP_TYPE_JOIN,
            EJOINOP_TYPE_FRONT_APPEND,
            EJOINOP_TYPE_REAR_APPEND,
            EJOINOP_TYPE_APPEND_JOIN,
            EJOINOP_TYPE_BOTTOM
        }
        public enum EJoinType
        {
            /// <summary>
            /// In CJoinProc, LEFT (and NOTDEFINE) keeps every base record and links the matched
            /// ones. EQUAL keeps only matched records, and NOT_EQUAL keeps only unmatched ones.
            /// </summary>
            EJOIN_TYPE_NOTDEFINE = 0,
            EJOIN_TYPE_LEFT,
            EJOIN_TYPE_EQUAL,
            EJOIN_TYPE_NOT_EQUAL,
            EJOIN_TYPE_BOTTOM
        }
        public enum EMergeDirection
        {
            EMERGE_DIRECT_NOTDEFINE = 0,
            EMERGE_DIRECT_AFTERBASE,
            EMERGE_DIRECT_BEFOREBASE,
            EMERGE_DIRECT_BOTTOM
        }
        public enum EMergeFrom
        {
            EMERGE_FROM_NOTDEFINE = 0,
            EMERGE_FROM_FILE,
            EMERGE_FROM_FOLDER,
            EMERGE_FROM_BOTTOM
        }
        public enum EMergeType
        {
            EMERGE_TYPE_NOTDEFINE = 0,
            EMERGE_TYPE_BYPOSITION,
            EMERGE_TYPE_BYNAME,
            EMERGE_TYPE_BYCUSTOM,
            EMERGE_TYPE_BOTTOM
        }
        public enum EOuterJobType
        {
            EOTJOB_TYPE_NOTDEFINE = 0,
            EOTJOB_TYPE_SUMMARIZE,
            EOTJOB_TYPE_CLASSIFY,
            EOTJOB_TYPE_JOIN_APPEND,
            EOTJOB_TYPE_FIT_MERGE,
            EOTJOB_TYPE_BOTTOM
        }
        public enum ERecordOrder
        {
            /// <summary>
            /// CSortProc sorts only for BASE (file order) and MASTER (linked master order). The
            /// other values keep the order the joins left.
            /// </summary>
            ERECORD_TYPE_NOTDEFINE = 0,
            ERECORD_TYPE_DEFAULT,
            ERECORD_TYPE_BASE,
            ERECORD_TYPE_MASTER,
            ERECORD_TYPE_BOTTOM
        }
        public enum ESwitchRead
        {
            /// <summary>
            /// States of each side of the join's merge walk: read the next record, hold the current
            /// one, or input exhausted.
            /// </summary>
            ESW_READ_DONOT = 0,
            ESW_READ_DO,
            ESW_READ_EOF,
            ESW_READ_BOTTOM
        }
    }
}
