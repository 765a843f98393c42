/*
 * Holds the settings for opening a file to read: path, encoding, newline kind, maximum line length
 * and separator. Both constructors apply the same defaults (Shift JIS, AUTO newline, 2048 and a
 * comma), and the parameterless one leaves FilePath null.
 */
namespace DRAVAVEX.DorriNia
{
    // STRUCT を使用したがプロパティを用いて外部公開状態するクラスに変更
    public class CReadFileInfo
    {
        public string FilePath;   // ファイルパス
        public SCFileDifine.EEncodeType EncodeType;     // ファイル文字コード
        public SCFileDifine.ENewLineCode NewLineCode;   // ファイル改行コード情報
        public int LineMaxSize;                       // 1行の文字数の最大数( WIDTH + NEW-LINE-CODE のサイズの最大値 )
        public char Separator;                        // セパレータ

        public CReadFileInfo()
        {
            Initialize();
        }

        public CReadFileInfo(string strFilePath)
        {
            this.FilePath = strFilePath;
            Initialize();
        }

        // STRUCTに関側についてパブリックの初期値は与えられないが、クラスに変更してもそのまま利用可能という認識
        private void Initialize()
        {
            EncodeType = SCFileDifine.EEncodeType.SHIFT_JIS;
            NewLineCode = SCFileDifine.ENewLineCode.AUTO;
            LineMaxSize = 2048;
            Separator = ',';
        }
    }
}
