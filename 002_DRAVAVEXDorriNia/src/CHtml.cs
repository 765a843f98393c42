/*
 * Collects header lines, body elements, a title, a body class and a frameset string, then writes
 * them out as a Shift_JIS HTML 4.01 Transitional document. WriteHTML and WriteFramesetHtml both go
 * through WriteCommon. WriteCommon opens the file, writes the doctype, the html tag and the head
 * built by WriteHeader, calls a WriteContents delegate for either the body or the frameset, and
 * ends with </html>. StartHTML and EndHTML instead write the same opening through the body start
 * tag, and then the closing tags, to a writer the caller owns. The caller writes the body content
 * between those two calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// HTMLの処理を管理するクラス
    /// </summary>
    public class CHtml
    {

        /// <summary>
        /// Lets WriteCommon write either WriteBody or WriteFrameset between the head and the
        /// closing html tag.
        /// </summary>
        private delegate void WriteContents(StreamWriter cWriter);

        /// <summary>
        /// メンバ変数
        /// </summary>
        public string CsvItemNameHtmlLinkFolder { get; set; }
        public string CsvItemNameHtmFolder { get; set; }
        /// <summary>
        /// When set, WriteHeader adds a stylesheet link with this path exactly as given.
        /// </summary>
        public string CSSLinkPath { get; set; }
        /// <summary>
        /// Written as-is by WriteFrameset; when null or empty, only CRLF is written.
        /// </summary>
        public string m_strFramesetData;

        /// <summary>
        /// Starts with the two meta lines added by the constructor; every line is written in order
        /// inside head, each followed by CRLF.
        /// </summary>
        private List<string> m_lstHeaderList = new List< string >();
        private List<ICBodyElement> m_lstBodyList = new List<ICBodyElement>();

        private string m_strTitle;
        private string m_strBodyClassName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CHtml()
        {
            //デフォルトヘッダー設定 
            m_lstHeaderList.Add("<meta http-equiv = \"content-type\" content = \"text/html; charset = Shift_JIS\">");
            // The charset meta declares Shift_JIS, matching the encoding WriteCommon uses for the
            // file; ClearHeader removes these defaults too.
            m_lstHeaderList.Add("<meta http-equiv = \"content-Style-Type\" content = \"text/css\">");
        }

        public void AddHeader(string strHeader)
        {
            m_lstHeaderList.Add(strHeader);
        }

        public void ClearHeader()
        {
            // Removes the default meta lines as well, so call this before AddHeader when replacing
            // them.
            m_lstHeaderList.Clear();
        }

        public void AddBody(ICBodyElement icBodyElement)
        {
            // Elements are written in insertion order; an element added twice is written twice.
            m_lstBodyList.Add(icBodyElement);
        }

        public void AddBodyString(string strBodyString)
        {
            // Wraps the text in a CBodyString, which writes it without encoding.
            CBodyString cBodyString = new CBodyString(strBodyString);
            m_lstBodyList.Add(cBodyString);
        }

        public void ClearBody()
        {
            m_lstBodyList.Clear();
        }

        /// <summary>
        /// フレーム情報追加
        /// </summary>
        /// <param name="strFramesetData"></param>
        public void AddFrameSetString(string strFramesetData)
        {
            this.m_strFramesetData = strFramesetData;
        }

        /// <summary>
        /// フレーム情報クリア
        /// </summary>
        public void ClearFrameset()
        {
            // Resets to empty rather than null; either way WriteFrameset writes nothing but CRLF.
            this.m_strFramesetData = "";
        }

        public void SetTitle(string strTitle)
        {
            m_strTitle = strTitle;
        }

        public void SetBodyClassName(string strBodyClassName)
        {
            m_strBodyClassName = strBodyClassName;
        }


        private void WriteCommon(string strHTMLPath, WriteContents delWriteContents)
        {
            try
            {
                // Passing false overwrites any existing file; the using block flushes and closes
                // the file even when a write throws.
                using (StreamWriter cWriter = new StreamWriter(strHTMLPath, false, Encoding.GetEncoding("shift_jis")))
                {
                    //ヘッダー部書き込み
                    StringBuilder writeHeader = new StringBuilder();
                    // Same doctype and html opening as StartHTML.
                    writeHeader.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");
                    writeHeader.Append("\r\n");
                    writeHeader.Append("<html lang=\"ja\">");
                    writeHeader.Append("\r\n");
                    // The head is built into the same StringBuilder and written in a single call.
                    WriteHeader(writeHeader);

                    cWriter.Write(writeHeader.ToString());

                    // 指定された内容を書き込み
                    if (delWriteContents != null)
                    {
                        // A null delegate still yields a document with a head and a closing html
                        // tag, but no body.
                        delWriteContents(cWriter);
                    }

                    // 終了タグ
                    cWriter.Write("</html>");
                }
            }
            catch (Exception e)
            {
                // Rethrows the exception unchanged, keeping its stack trace.
                throw;
            }
        }

        /// <summary>
        /// HTML書き込み
        /// </summary>
        /// <param name="strHTMLPath"></param>
        public void WriteHTML(string strHTMLPath)
        {
            try
            {
                // The body section is written by WriteBody between the head and </html>.
                WriteContents contents = new WriteContents( WriteBody);

                WriteCommon(strHTMLPath, contents);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// フレームセットHTMLを書き込む
        /// </summary>
        /// <param name="strHTMLPath"></param>
        public void WriteFramesetHtml(string strHTMLPath)
        {
            try
            {
                // Frameset documents get the same head, with the stored frameset string in place
                // of a body.
                WriteContents contents = new WriteContents(this.WriteFrameset);

                WriteCommon(strHTMLPath, contents);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        private void WriteHeader(StringBuilder strWriteHeader)
        {
            //ヘッダー開始タグ 
            strWriteHeader.Append("<head>");
            strWriteHeader.Append("\r\n");

            // Header lines are appended as given, without encoding.
            foreach (var strHeader in m_lstHeaderList)
            {
                strWriteHeader.Append(strHeader);
                strWriteHeader.Append("\r\n");
            }

            // 指定したCSSの記述
            if (!String.IsNullOrEmpty(this.CSSLinkPath))
            {
                // The stylesheet link comes after all header lines and before the title.
                strWriteHeader.AppendFormat("<link rel = \"stylesheet\" type = \"text/css\" href = \"{0}\">", this.CSSLinkPath);
                strWriteHeader.Append("\r\n");
            }

            //TITLE書く 
            if (!String.IsNullOrEmpty(m_strTitle))
            {
                strWriteHeader.Append("<title>");
                // Title text is written as given; a null or empty title omits the title element.
                strWriteHeader.Append(m_strTitle);
                strWriteHeader.Append("</title>");
                strWriteHeader.Append("\r\n");
            }

            //ヘッダー終わり 
            strWriteHeader.Append("</head>");
            strWriteHeader.Append("\r\n");

        }

        /// <summary>
        /// フレームセットを書く
        /// </summary>
        /// <param name="cWriter"></param>
        private void WriteFrameset(StreamWriter cWriter) 
        {
            cWriter.Write(this.m_strFramesetData);
            cWriter.Write("\r\n");
        }

        private void WriteBody(StreamWriter cWriter)
        {
            //ボディー開始タグ書き込み
            cWriter.Write("<");
            cWriter.Write("body");
            if (!String.IsNullOrEmpty(m_strBodyClassName))
            {
                cWriter.Write(String.Format(" class = \"{0}\"", m_strBodyClassName));
            }
            cWriter.Write(">");
            cWriter.Write("\r\n");

            //Body部書き込みを行う 
            foreach (var cBodyElement in m_lstBodyList)
            {
                // Each element is followed by an extra CRLF, so elements that already end with
                // CRLF, such as CBodyString, leave a blank line.
                cBodyElement.WriteHTML(cWriter);
                cWriter.Write("\r\n");
            }

            // 終了タグ
            cWriter.Write("</body>");
            cWriter.Write("\r\n");

        }

        /// <summary>
        /// Writes everything WriteHTML writes before the body content, including the body start
        /// tag, and closes nothing; EndHTML must be called on the same writer afterwards.
        /// </summary>
        public void StartHTML(StreamWriter cWriter)
        {
            try
            {
                //ヘッダー部各部整形 
                StringBuilder writeHeader = new StringBuilder();
                writeHeader.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");
                writeHeader.Append("\r\n");
                writeHeader.Append("<html lang=\"ja\">");
                writeHeader.Append("\r\n");

                //ヘッダー部書き込み 
                WriteHeader(writeHeader);

                //ボディー開始タグ整形 
                writeHeader.Append("<");
                writeHeader.Append("body");
                if (!String.IsNullOrEmpty(m_strBodyClassName))
                {
                    // Same body start tag as WriteBody.
                    writeHeader.Append(String.Format(" class = \"{0}\"", m_strBodyClassName));
                }
                writeHeader.Append(">");
                writeHeader.Append("\r\n");

                //ボディー開始タグ書き込み 
                cWriter.Write(writeHeader.ToString());
            }
            catch (Exception e)
            {
                throw;
            }
        }



        /// <summary>
        /// Closes the body and html opened by StartHTML; flushing and disposing the writer is left
        /// to the caller.
        /// </summary>
        public void EndHTML(StreamWriter cWriter)
        {
            try
            {
                //終了タグ整形 
                cWriter.Write("</body>");
                cWriter.Write("\r\n");
                cWriter.Write("</html>");
            }
            catch (Exception e)
            {
                throw;
            }
        }
    }
}
