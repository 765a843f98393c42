/*
 * Holds a chart's annotations as a list and can deep-copy them, duplicating each CAnnotation
 * through its copy constructor.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 注釈データリスト
    /// </summary>
    [Serializable]
    public class CAnnotationList : ICloneable
    {
        private List<CAnnotation> m_annotations;

        //-----------------------------
        /// <summary>
        /// 空の注釈データリストを構築します
        /// </summary>
        public CAnnotationList()
        {
            m_annotations = new List<CAnnotation>();
        }

        //------------------------
        /// <summary>
        /// コピーコンストラクター
        /// </summary>
        /// <param name="src"></param>
        public CAnnotationList(CAnnotationList src)//copy constructor
        {
            //ディープコピー
            m_annotations = new List<CAnnotation>();
            // Each entry is copied, so changing a copied list's annotations leaves the source
            // untouched.
            for (int i = 0; i < src.m_annotations.Count; i++)
            {
                m_annotations.Add(new CAnnotation(src.m_annotations[i]));
            }
        }

        //---------------------
        /// <summary>
        /// 注釈データのリストを得る・設定する
        /// </summary>
        public List<CAnnotation> Annotations
        {
            get { return m_annotations; }
            // The setter stores the given list itself without copying, so the caller and this
            // object share it.
            set { m_annotations = value; }
        }

        //--------------------------------
        /// <summary>
        /// コピーを生成します
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return new CAnnotationList(this);
        }
    }
}
