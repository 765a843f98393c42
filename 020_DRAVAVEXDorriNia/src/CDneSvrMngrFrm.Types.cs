/*
 * Helper types for the server manager form: a copied or cut tree node paired with its job info,
 * list column indices with display names, a toolbar position that sorts by row and then by left
 * edge, and a message ID that is turned into formatted text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public partial class CDneSvrMngrFrm
	{
		/// <summary>サービスにシステムファイルの再読込を要求するデリゲート（CSystemInfoDlgが呼ぶ）</summary>
		public delegate void DDemandSvcLoadSystemFileInfo();
	}

	/// <summary>
	/// Copy/Cut、Paste対象のTreeNodeとそのジョブ情報
	/// </summary>
	struct STreeNodeInfo
	{
		public TreeNode Node;
		public CJobInfo JobInfo;
		/// <summary>
		/// Emptiness depends only on Node, so a value with a JobInfo but a null Node still counts
		/// as empty.
		/// </summary>
		public bool IsEmpty { get { return Node == null; } }
	}

	/// <summary>
	/// listViewNodesの列
	/// </summary>
	enum EListVewNodesColumnIndex
	{
		[EnumDisplayName("名前")]
		NAME = 0,
		[EnumDisplayName("作成日時")]
		DATE_CREATE,
		[EnumDisplayName("更新日時")]
		DATE_UPDATE,
	}

	/// <summary>
	/// ツールバーの配置（行、左位置の順に並べる）
	/// </summary>
	class ToolStripInfo : IComparable<ToolStripInfo>
	{
		public ToolStrip tsTarget;
		public Point Location;
		public ToolStripInfo(ToolStrip ts)
		{
			tsTarget = ts;
			Location = ts.Location;
		}
		public int CompareTo(ToolStripInfo other)
		{
			// Y is compared first, so X only decides between toolbars on the same row; for
			// example, (100,0) sorts before (0,25).
			int n = Location.Y.CompareTo(other.Location.Y);
			return n != 0 ? n : Location.X.CompareTo(other.Location.X);
		}
	}

	/// <summary>
	/// メッセージID
	/// </summary>
	enum EMessageID
	{
		[EnumDisplayName("ファイルの保存に失敗しました。\r\n{0}")]
		_1100 = 1100,
	}

	/// <summary>
	/// メッセージIDからメッセージを作る
	/// </summary>
	static class CMessage
	{
		public static string GetMessage(EMessageID eID, params object[] args)
		{
			// The text for the ID comes from CCommon.GetEnumMessage and is used as the format
			// string, so for _1100 the first argument fills {0}.
			return string.Format(CCommon.GetEnumMessage(eID, typeof(EMessageID)), args);
		}
	}
}
