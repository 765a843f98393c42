/*
 * Reads a Shift_JIS text file once at construction, stores each line trimmed of surrounding
 * whitespace, and exposes the resulting list of lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    class CUserDefineAtr
    {
        List<string> m_UserDefineAtrList = new List<string>();

        public CUserDefineAtr(string UserDefineArtFilePath)
        {
            ReadUserDefineArtFile(UserDefineArtFilePath);
        }

        private void ReadUserDefineArtFile(string UserDefineArtFilePath)
        {
            // A missing path leaves the list empty instead of throwing.
            if (File.Exists(UserDefineArtFilePath))
            {
                using (StreamReader sr = new StreamReader(UserDefineArtFilePath, Encoding.GetEncoding("Shift_JIS")))
                {
                    //ユーザー定義属性リストをクリア
                    m_UserDefineAtrList.Clear();

                    string Line;
                    //1行ずつ読み込む
                    while ((Line = sr.ReadLine()) != null)
                    {
                        //リストに1行追加
                        m_UserDefineAtrList.Add(Line.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by callers alter it.
        /// </summary>
        public List<string> GetUserDefineArt
        {
            get
            {
                return m_UserDefineAtrList;
            }
        }
    }
}
