/*
 * Shows five read-only relation strings in a property grid, one per setting slot, from No1 to No5.
 * Each getter asks the parent CDataMatchingInfo through GetRelationString when the grid reads it.
 * Nothing is cached here, so the grid reflects the parent's state at the moment of reading.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 関連付け表示プロパティグリッド用クラス
	/// </summary>
	/// <remarks>
	/// プロパティグリッドにデータマッチングの関連付けの情報を表示するために利用する。<br />
	/// プロパティグリッド上で手動での入力は不可。
	/// </remarks>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CDataMatchingRelationInfo
	{
		/// <summary>
		/// Parent that supplies every relation string; it must be non-null because all five getters
		/// dereference it.
		/// </summary>
		private CDataMatchingInfo m_objParent;

		/// <summary>
		/// 関連付け設定1
		/// </summary>
		[ReadOnly(true)]
		[Category("関連付け")]
		[CPropertyDisplayNameAttribute("設定1")]
		[DefaultValue("")]
		public string RelationSetting1
		{
			// Slot No1 of the parent; the other four properties differ only in the ESettingOrder
			// value they pass.
			get { return (m_objParent.GetRelationString(CDataMatchingInfo.ESettingOrder.No1)); }
		}

		/// <summary>
		/// 関連付け設定2
		/// </summary>
		[ReadOnly(true)]
		[Category("関連付け")]
		[CPropertyDisplayNameAttribute("設定2")]
		[DefaultValue("")]
		public string RelationSetting2
		{
			get { return m_objParent.GetRelationString(CDataMatchingInfo.ESettingOrder.No2); }
		}

		/// <summary>
		/// 関連付け設定3
		/// </summary>
		[ReadOnly(true)]
		[Category("関連付け")]
		[CPropertyDisplayNameAttribute("設定3")]
		[DefaultValue("")]
		public string RelationSetting3
		{
			get { return m_objParent.GetRelationString(CDataMatchingInfo.ESettingOrder.No3); }
		}

		/// <summary>
		/// 関連付け設定4
		/// </summary>
		[ReadOnly(true)]
		[Category("関連付け")]
		[CPropertyDisplayNameAttribute("設定4")]
		[DefaultValue("")]
		public string RelationSetting4
		{
			get { return m_objParent.GetRelationString(CDataMatchingInfo.ESettingOrder.No4); }
		}

		/// <summary>
		/// 関連付け設定5
		/// </summary>
		[ReadOnly(true)]
		[Category("関連付け")]
		[CPropertyDisplayNameAttribute("設定5")]
		[DefaultValue("")]
		public string RelationSetting5
		{
			get { return m_objParent.GetRelationString(CDataMatchingInfo.ESettingOrder.No5); }
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="objParent">CDataMatchingInfoオブジェクト</param>
		public CDataMatchingRelationInfo(CDataMatchingInfo objParent)
		{
			// The reference is kept rather than copied, so later changes in the parent show up on
			// the next grid refresh.
			m_objParent = objParent;
		}
	}
}
