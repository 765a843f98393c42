/*
 * Keeps cloned chart specs in a list with a cursor, m_index. Add appends a clone, Undo returns the
 * entry at the cursor and steps back, and Redo steps forward and returns that entry. Each of Undo
 * and Redo returns null at its end.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    class CUndoManager
    {
        public void Clear()
        {
            // Clear resets m_index, so after clearing there is nothing to undo.
            m_undoList.Clear();
            m_index = -1;
        }

        List<CChartSpec> m_undoList = new List<CChartSpec>();
        int m_index = -1;

        public void Add(CChartSpec spec)
        {
            // The clone is stored, not the caller's spec instance.
            m_undoList.Add((CChartSpec)spec.Clone());
            if (m_undoList.Count == 1)
            {
                // The cursor moves only when the list goes from empty to one entry, so later Adds
                // leave it where it is.
                m_index++;
            }
        }

        public int Count
        {
            get { return m_undoList.Count; }
        }

        public CChartSpec Undo()
        {
            if (m_index == -1) return null;

            CChartSpec returnValue = m_undoList[m_index];
            m_index--;
            
            return returnValue;
        }

        public CChartSpec Redo()
        {
            if (m_index == m_undoList.Count-1) return null;

            m_index++;

            return m_undoList[m_index];
        }
    }
}
