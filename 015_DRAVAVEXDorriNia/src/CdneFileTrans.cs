/*
 * Program entry point: runs one transformation job described by the parameter file named in the
 * first argument. An optional "wait:N" second argument sets WaitClose. Depending on ShowProgress,
 * the job runs inside a progress form or directly. The error report and the result are then
 * written back into the same file, and the error code becomes the exit code.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
  static class CdneFileTrans
  {
    // コマンドライン引数
    // 引数1:コマンドパラメータファイル 
    // 引数2:wait:##
    static int Main( string[] args )
    {
      int nRetCode = 0;
      if ( args.Count() > 0 ) {
	CFileTransform objTransform = null;
	try {
	  // データの変換
	  objTransform = new CFileTransform( args[0] );
	  // waitの取得
	  if ( args.Count() > 1 ) {
	    // The first five characters are compared without regard to case, so "WAIT:30" sets
	    // WaitClose to 30.
	    if ( String.Compare( args[1], 0, "wait:", 0, 5, true ) == 0 ) {
	      objTransform.WaitClose = CCommon.ConvertString2int( args[1].Substring(5), 0 );
	    }
	  }
	  // プログレスダイアログ表示
	  if ( objTransform.ShowProgress ) {
	    // ビジュアルコントロールの有効化
	    Application.EnableVisualStyles();
	    Application.SetCompatibleTextRenderingDefault(false);
	    Application.Run( new CFormProgress( objTransform ) );
	  } else {
	    objTransform.Execute( true );
	  }
	  // 処理報告状況の保存
	  CFileTransform.SCErrorInfo.WriteReport( args[0] );
	  objTransform.WriteResult( args[0] );
	  Environment.ExitCode = CFileTransform.SCErrorInfo.ErrorCode();
          nRetCode = Environment.ExitCode;
	} catch( Exception ) {
	  // On an exception only the error report is written, not the result.
	  CFileTransform.SCErrorInfo.WriteReport( args[0] );
          Environment.ExitCode = CFileTransform.SCErrorInfo.ErrorCode();
          nRetCode = Environment.ExitCode;
	}
      } else {
	// 引数なし
        nRetCode = -1;
      }
      return nRetCode;
    }
  }
}
