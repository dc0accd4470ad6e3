/*
 * Two fixed lookup tables of XBRL role definitions, each keyed by a six-digit code string. The CAS
 * table gives, for each code, the full role URI under the xbrl.mof.gov.cn CAS role namespace and a
 * Chinese title; the bank table gives, for each of its own codes, a RefKey and a title instead of
 * a URI. Many RefKeys are codes from the CAS table, which is how a bank role can be tied back to a
 * CAS role. Both tables are rebuilt from literals on every property read, so no state is kept or
 * shared between callers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
	/// <summary>
	/// Only static properties and no fields, so nothing here needs creating or initializing before
	/// use, and no call order matters.
	/// </summary>
	internal class RoleTypeValidMgr
	{
		/// <summary>
		/// Declared as RoleTypeValid values, but every value is a CasRoleTypeValid, so a caller who
		/// needs members that only CasRoleTypeValid has must cast the looked-up value.
		/// </summary>
		public static Dictionary<string, RoleTypeValid> CasRoleDic
		{
			// Each read builds a new dictionary with fresh entry objects. Two reads return
			// separate instances, so adding, removing or editing entries through one result never
			// shows up in another or in later reads. The cost is the full build of roughly one
			// hundred twenty entries every time; a caller that looks up many codes in a loop can
			// read the property once into a local and reuse it.
			get
			{
				// In every entry the dictionary key, the Key property and the number after "role-"
				// at the end of RoleURI are the same code. For example, "233000" maps to a URI
				// ending in role-233000. Keep all three in step when adding or changing an entry.
				// The segment before the date ("cas_30", "cas_33", "cas_1" and so on) varies per
				// entry, so a URI cannot be built from the key alone. The three 90x000 entries use
				// the shorter "cas_dim_role-" form. The collection initializer calls Add, so a
				// repeated key would throw ArgumentException the moment this getter runs. Lookups
				// use the default ordinal comparer and need the exact six-digit string with no
				// padding or spaces.
				return new Dictionary<string, RoleTypeValid>
				{
					{
						"130000",
						new CasRoleTypeValid
						{
							Key = "130000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-130000",
							Title = "财务报表一般信息"
						}
					},
					{
						"230005",
						new CasRoleTypeValid
						{
							Key = "230005",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-230005",
							Title = "个别资产负债表"
						}
					},
					{
						"230105",
						new CasRoleTypeValid
						{
							Key = "230105",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-230105",
							Title = "个别资产负债表_商业银行"
						}
					},
					{
						"230225",
						new CasRoleTypeValid
						{
							Key = "230225",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-230225",
							Title = "个别资产负债表_证券公司"
						}
					},
					{
						"230335",
						new CasRoleTypeValid
						{
							Key = "230335",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-230335",
							Title = "个别资产负债表_保险公司"
						}
					},
					{
						"233000",
						new CasRoleTypeValid
						{
							Key = "233000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_33_2010-09-30_role-233000",
							Title = "合并资产负债表"
						}
					},
					{
						"330005",
						new CasRoleTypeValid
						{
							Key = "330005",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-330005",
							Title = "个别利润表"
						}
					},
					{
						"330105",
						new CasRoleTypeValid
						{
							Key = "330105",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-330105",
							Title = "个别利润表_商业银行"
						}
					},
					{
						"330205",
						new CasRoleTypeValid
						{
							Key = "330205",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-330205",
							Title = "个别利润表_证券公司"
						}
					},
					{
						"330335",
						new CasRoleTypeValid
						{
							Key = "330335",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-330335",
							Title = "个别利润表_保险公司"
						}
					},
					{
						"333000",
						new CasRoleTypeValid
						{
							Key = "333000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_33_2010-09-30_role-333000",
							Title = "合并利润表"
						}
					},
					{
						"431005",
						new CasRoleTypeValid
						{
							Key = "431005",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_31_2010-09-30_role-431005",
							Title = "个别现金流量表"
						}
					},
					{
						"431105",
						new CasRoleTypeValid
						{
							Key = "431105",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_31_2010-09-30_role-431105",
							Title = "个别现金流量表_商业银行"
						}
					},
					{
						"431205",
						new CasRoleTypeValid
						{
							Key = "431205",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_31_2010-09-30_role-431205",
							Title = "个别现金流量表_证券公司"
						}
					},
					{
						"431335",
						new CasRoleTypeValid
						{
							Key = "431335",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_31_2010-09-30_role-431335",
							Title = "个别现金流量表_保险公司"
						}
					},
					{
						"433000",
						new CasRoleTypeValid
						{
							Key = "433000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_33_2010-09-30_role-433000",
							Title = "合并现金流量表"
						}
					},
					{
						"530005",
						new CasRoleTypeValid
						{
							Key = "530005",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-530005",
							Title = "个别所有者权益变动表"
						}
					},
					{
						"530115",
						new CasRoleTypeValid
						{
							Key = "530115",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-530115",
							Title = "个别所有者权益变动表_金融行业"
						}
					},
					{
						"533000",
						new CasRoleTypeValid
						{
							Key = "533000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_33_2010-09-30_role-533000",
							Title = "合并所有者权益变动表"
						}
					},
					{
						"710100",
						new CasRoleTypeValid
						{
							Key = "710100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_10_2010-09-30_role-710100",
							Title = "资产负债表_企业年金基金"
						}
					},
					{
						"710110",
						new CasRoleTypeValid
						{
							Key = "710110",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_10_2010-09-30_role-710110",
							Title = "企业年金基金净资产变动表"
						}
					},
					{
						"710120",
						new CasRoleTypeValid
						{
							Key = "710120",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_10_2010-09-30_role-710120",
							Title = "附注_企业年金基金"
						}
					},
					{
						"801110",
						new CasRoleTypeValid
						{
							Key = "801110",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_1_2010-09-30_role-801110",
							Title = "附注_存货（一般工商业）"
						}
					},
					{
						"801120",
						new CasRoleTypeValid
						{
							Key = "801120",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_1_2010-09-30_role-801120",
							Title = "附注_存货（房地产行业）"
						}
					},
					{
						"802100",
						new CasRoleTypeValid
						{
							Key = "802100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_2_2010-09-30_role-802100",
							Title = "附注_长期股权投资"
						}
					},
					{
						"803100",
						new CasRoleTypeValid
						{
							Key = "803100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_3_2010-09-30_role-803100",
							Title = "附注_投资性房地产"
						}
					},
					{
						"804100",
						new CasRoleTypeValid
						{
							Key = "804100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_4_2010-09-30_role-804100",
							Title = "附注_固定资产"
						}
					},
					{
						"805100",
						new CasRoleTypeValid
						{
							Key = "805100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_5_2010-09-30_role-805100",
							Title = "附注_生产性生物资产和公益性生物资产"
						}
					},
					{
						"806100",
						new CasRoleTypeValid
						{
							Key = "806100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_6_2010-09-30_role-806100",
							Title = "附注_无形资产"
						}
					},
					{
						"807100",
						new CasRoleTypeValid
						{
							Key = "807100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_7_2010-09-30_role-807100",
							Title = "附注_非货币性资产交换"
						}
					},
					{
						"808110",
						new CasRoleTypeValid
						{
							Key = "808110",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_8_2010-09-30_role-808110",
							Title = "附注_资产减值准备"
						}
					},
					{
						"808120",
						new CasRoleTypeValid
						{
							Key = "808120",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_8_2010-09-30_role-808120",
							Title = "附注_资产减值损失净额"
						}
					},
					{
						"809100",
						new CasRoleTypeValid
						{
							Key = "809100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_9_2010-09-30_role-809100",
							Title = "附注_应付职工薪酬"
						}
					},
					{
						"811100",
						new CasRoleTypeValid
						{
							Key = "811100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_11_2010-09-30_role-811100",
							Title = "附注_股份支付"
						}
					},
					{
						"812100",
						new CasRoleTypeValid
						{
							Key = "812100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_12_2010-09-30_role-812100",
							Title = "附注_债务重组"
						}
					},
					{
						"813100",
						new CasRoleTypeValid
						{
							Key = "813100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_13_2010-09-30_role-813100",
							Title = "附注_或有事项"
						}
					},
					{
						"814100",
						new CasRoleTypeValid
						{
							Key = "814100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_14_2010-09-30_role-814100",
							Title = "附注_收入"
						}
					},
					{
						"815100",
						new CasRoleTypeValid
						{
							Key = "815100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_15_2010-09-30_role-815100",
							Title = "附注_建造合同"
						}
					},
					{
						"816100",
						new CasRoleTypeValid
						{
							Key = "816100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_16_2010-09-30_role-816100",
							Title = "附注_政府补助"
						}
					},
					{
						"817100",
						new CasRoleTypeValid
						{
							Key = "817100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_17_2010-09-30_role-817100",
							Title = "附注_借款费用"
						}
					},
					{
						"818200",
						new CasRoleTypeValid
						{
							Key = "818200",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_18_2010-09-30_role-818200",
							Title = "附注_所得税"
						}
					},
					{
						"819100",
						new CasRoleTypeValid
						{
							Key = "819100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_19_2010-09-30_role-819100",
							Title = "附注_外币折算"
						}
					},
					{
						"820100",
						new CasRoleTypeValid
						{
							Key = "820100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_20_2010-09-30_role-820100",
							Title = "附注_企业合并_本期通过企业合并取得的子公司"
						}
					},
					{
						"821100",
						new CasRoleTypeValid
						{
							Key = "821100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_21_2010-09-30_role-821100",
							Title = "附注_租赁"
						}
					},
					{
						"826100",
						new CasRoleTypeValid
						{
							Key = "826100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_25_26_2010-09-30_role-826100",
							Title = "附注_保险公司合并财务报表"
						}
					},
					{
						"827100",
						new CasRoleTypeValid
						{
							Key = "827100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_27_2010-09-30_role-827100",
							Title = "附注_油气资产"
						}
					},
					{
						"828700",
						new CasRoleTypeValid
						{
							Key = "828700",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_28_2010-09-30_role-828700",
							Title = "附注_会计政策、会计估计变更和差错更正"
						}
					},
					{
						"829100",
						new CasRoleTypeValid
						{
							Key = "829100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_29_2010-09-30_role-829100",
							Title = "附注_资产负债表日后事项"
						}
					},
					{
						"830100",
						new CasRoleTypeValid
						{
							Key = "830100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830100",
							Title = "重要会计政策和会计估计"
						}
					},
					{
						"830210",
						new CasRoleTypeValid
						{
							Key = "830210",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830210",
							Title = "附注_一年内到期的非流动资产"
						}
					},
					{
						"830220",
						new CasRoleTypeValid
						{
							Key = "830220",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830220",
							Title = "附注_其他流动资产"
						}
					},
					{
						"830230",
						new CasRoleTypeValid
						{
							Key = "830230",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830230",
							Title = "附注_在建工程"
						}
					},
					{
						"830240",
						new CasRoleTypeValid
						{
							Key = "830240",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830240",
							Title = "附注_工程物资"
						}
					},
					{
						"830250",
						new CasRoleTypeValid
						{
							Key = "830250",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830250",
							Title = "附注_商誉"
						}
					},
					{
						"830260",
						new CasRoleTypeValid
						{
							Key = "830260",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830260",
							Title = "附注_长期待摊费用"
						}
					},
					{
						"830270",
						new CasRoleTypeValid
						{
							Key = "830270",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830270",
							Title = "附注_其他非流动资产"
						}
					},
					{
						"830280",
						new CasRoleTypeValid
						{
							Key = "830280",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830280",
							Title = "附注_所有权受限制的资产"
						}
					},
					{
						"830290",
						new CasRoleTypeValid
						{
							Key = "830290",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830290",
							Title = "附注_应交税费"
						}
					},
					{
						"830300",
						new CasRoleTypeValid
						{
							Key = "830300",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830300",
							Title = "附注_其他流动负债"
						}
					},
					{
						"830310",
						new CasRoleTypeValid
						{
							Key = "830310",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830310",
							Title = "附注_其他非流动负债"
						}
					},
					{
						"830320",
						new CasRoleTypeValid
						{
							Key = "830320",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830320",
							Title = "附注_实收资本或股本"
						}
					},
					{
						"830330",
						new CasRoleTypeValid
						{
							Key = "830330",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830330",
							Title = "附注_资本公积"
						}
					},
					{
						"830340",
						new CasRoleTypeValid
						{
							Key = "830340",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830340",
							Title = "附注_库存股"
						}
					},
					{
						"830350",
						new CasRoleTypeValid
						{
							Key = "830350",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830350",
							Title = "附注_盈余公积"
						}
					},
					{
						"830360",
						new CasRoleTypeValid
						{
							Key = "830360",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830360",
							Title = "附注_专项储备"
						}
					},
					{
						"830370",
						new CasRoleTypeValid
						{
							Key = "830370",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830370",
							Title = "附注_未分配利润"
						}
					},
					{
						"830380",
						new CasRoleTypeValid
						{
							Key = "830380",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830380",
							Title = "附注_少数股东权益"
						}
					},
					{
						"830390",
						new CasRoleTypeValid
						{
							Key = "830390",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830390",
							Title = "附注_营业税金及附加"
						}
					},
					{
						"830400",
						new CasRoleTypeValid
						{
							Key = "830400",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830400",
							Title = "附注_销售费用和管理费用及财务费用"
						}
					},
					{
						"830410",
						new CasRoleTypeValid
						{
							Key = "830410",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830410",
							Title = "附注_公允价值变动收益"
						}
					},
					{
						"830420",
						new CasRoleTypeValid
						{
							Key = "830420",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830420",
							Title = "附注_投资收益"
						}
					},
					{
						"830430",
						new CasRoleTypeValid
						{
							Key = "830430",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830430",
							Title = "附注_营业外支出"
						}
					},
					{
						"830440",
						new CasRoleTypeValid
						{
							Key = "830440",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830440",
							Title = "附注_终止经营"
						}
					},
					{
						"830450",
						new CasRoleTypeValid
						{
							Key = "830450",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830450",
							Title = "附注_其他综合收益"
						}
					},
					{
						"830460",
						new CasRoleTypeValid
						{
							Key = "830460",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830460",
							Title = "财务报表的批准报出"
						}
					},
					{
						"830600",
						new CasRoleTypeValid
						{
							Key = "830600",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830600",
							Title = "附注_商业银行合并财务报表"
						}
					},
					{
						"830700",
						new CasRoleTypeValid
						{
							Key = "830700",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830700",
							Title = "附注_证券公司合并财务报表"
						}
					},
					{
						"830770",
						new CasRoleTypeValid
						{
							Key = "830770",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830770",
							Title = "附注_营业收入及营业成本"
						}
					},
					{
						"830790",
						new CasRoleTypeValid
						{
							Key = "830790",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_30_2010-09-30_role-830790",
							Title = "附注_营业外收入"
						}
					},
					{
						"831600",
						new CasRoleTypeValid
						{
							Key = "831600",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_31_2010-09-30_role-831600",
							Title = "附注_合并现金流量表"
						}
					},
					{
						"833600",
						new CasRoleTypeValid
						{
							Key = "833600",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_33_2010-09-30_role-833600",
							Title = "附注_母公司和子公司信息"
						}
					},
					{
						"834600",
						new CasRoleTypeValid
						{
							Key = "834600",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_34_2010-09-30_role-834600",
							Title = "附注_每股收益"
						}
					},
					{
						"835600",
						new CasRoleTypeValid
						{
							Key = "835600",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_35_2010-09-30_role-835600",
							Title = "附注_合并报表分部报告"
						}
					},
					{
						"836600",
						new CasRoleTypeValid
						{
							Key = "836600",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_36_2010-09-30_role-836600",
							Title = "附注_关联方关系及其交易"
						}
					},
					{
						"837000",
						new CasRoleTypeValid
						{
							Key = "837000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837000",
							Title = "附注_金融工具及其风险"
						}
					},
					{
						"837100",
						new CasRoleTypeValid
						{
							Key = "837100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837100",
							Title = "附注_资产证券化业务"
						}
					},
					{
						"837200",
						new CasRoleTypeValid
						{
							Key = "837200",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837200",
							Title = "附注_货币资金"
						}
					},
					{
						"837210",
						new CasRoleTypeValid
						{
							Key = "837210",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837210",
							Title = "附注_交易性金融资产"
						}
					},
					{
						"837220",
						new CasRoleTypeValid
						{
							Key = "837220",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837220",
							Title = "附注_应收票据"
						}
					},
					{
						"837230",
						new CasRoleTypeValid
						{
							Key = "837230",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837230",
							Title = "附注_应收账款"
						}
					},
					{
						"837240",
						new CasRoleTypeValid
						{
							Key = "837240",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837240",
							Title = "附注_预付账款"
						}
					},
					{
						"837250",
						new CasRoleTypeValid
						{
							Key = "837250",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837250",
							Title = "附注_应收利息"
						}
					},
					{
						"837260",
						new CasRoleTypeValid
						{
							Key = "837260",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837260",
							Title = "附注_应收股利"
						}
					},
					{
						"837270",
						new CasRoleTypeValid
						{
							Key = "837270",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837270",
							Title = "附注_其他应收账款"
						}
					},
					{
						"837280",
						new CasRoleTypeValid
						{
							Key = "837280",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837280",
							Title = "附注_可供出售的金融资产"
						}
					},
					{
						"837290",
						new CasRoleTypeValid
						{
							Key = "837290",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837290",
							Title = "附注_持有至到期投资"
						}
					},
					{
						"837300",
						new CasRoleTypeValid
						{
							Key = "837300",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837300",
							Title = "附注_长期应收款"
						}
					},
					{
						"837310",
						new CasRoleTypeValid
						{
							Key = "837310",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837310",
							Title = "附注_交易性金融负债"
						}
					},
					{
						"837320",
						new CasRoleTypeValid
						{
							Key = "837320",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837320",
							Title = "附注_应付票据"
						}
					},
					{
						"837390",
						new CasRoleTypeValid
						{
							Key = "837390",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837390",
							Title = "附注_短期借款"
						}
					},
					{
						"837400",
						new CasRoleTypeValid
						{
							Key = "837400",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837400",
							Title = "附注_应付账款"
						}
					},
					{
						"837410",
						new CasRoleTypeValid
						{
							Key = "837410",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837410",
							Title = "附注_预收账款"
						}
					},
					{
						"837420",
						new CasRoleTypeValid
						{
							Key = "837420",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837420",
							Title = "附注_应付利息"
						}
					},
					{
						"837430",
						new CasRoleTypeValid
						{
							Key = "837430",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837430",
							Title = "附注_应付股利"
						}
					},
					{
						"837440",
						new CasRoleTypeValid
						{
							Key = "837440",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837440",
							Title = "附注_其他应付款"
						}
					},
					{
						"837450",
						new CasRoleTypeValid
						{
							Key = "837450",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837450",
							Title = "附注_一年内到期的非流动负债"
						}
					},
					{
						"837470",
						new CasRoleTypeValid
						{
							Key = "837470",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837470",
							Title = "附注_长期借款"
						}
					},
					{
						"837490",
						new CasRoleTypeValid
						{
							Key = "837490",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837490",
							Title = "附注_应付债券"
						}
					},
					{
						"837500",
						new CasRoleTypeValid
						{
							Key = "837500",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837500",
							Title = "附注_长期应付款"
						}
					},
					{
						"837550",
						new CasRoleTypeValid
						{
							Key = "837550",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_37_2010-09-30_role-837550",
							Title = "附注_专项应付款"
						}
					},
					{
						"838100",
						new CasRoleTypeValid
						{
							Key = "838100",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_38_2010-09-30_role-838100",
							Title = "附注_首次执行企业会计准则"
						}
					},
					{
						"901000",
						new CasRoleTypeValid
						{
							Key = "901000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_dim_role-901000",
							Title = "维度_追溯应用和追溯重述"
						}
					},
					{
						"902000",
						new CasRoleTypeValid
						{
							Key = "902000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_dim_role-902000",
							Title = "维度_创建日期"
						}
					},
					{
						"904000",
						new CasRoleTypeValid
						{
							Key = "904000",
							RoleURI = "http://xbrl.mof.gov.cn/role/cas/cas_dim_role-904000",
							Title = "维度_合并和个别财务报表"
						}
					}
				};
			}
		}

		/// <summary>
		/// Every value is a BnkRoleTypeValid carrying Key, RefKey and Title but no RoleURI.
		/// Resolving a bank role to a URI therefore takes a second lookup of its RefKey in another
		/// table such as CasRoleDic.
		/// </summary>
		public static Dictionary<string, RoleTypeValid> BnkRoleDic
		{
			// As with CasRoleDic, each read allocates a new dictionary and new entry objects.
			// Changes made to a returned dictionary are not seen by any other caller or by later
			// reads.
			get
			{
				// Dictionary key and Key always match, but RefKey is many-to-one. Sixteen bank
				// codes share RefKey "830600", the ten codes 901701 to 901710 share "837000", and
				// pairs share "813100", "818200" and "890090". For example, "900802" gives RefKey
				// "830600", which CasRoleDic titles as the commercial-bank consolidated statements
				// note. Reversing the map from RefKey to bank code therefore gives a list of
				// codes, not a single one. Bank titles may differ from the CAS title of the same
				// RefKey, as "900820" against "808110" shows. Entries are written in RefKey order,
				// not Key order, and Dictionary enumeration order is not a documented guarantee.
				// Add throws on a repeated key.
				return new Dictionary<string, RoleTypeValid>
				{
					{
						"900102",
						new BnkRoleTypeValid
						{
							Key = "900102",
							RefKey = "230105",
							Title = "本行资产负债表"
						}
					},
					{
						"900101",
						new BnkRoleTypeValid
						{
							Key = "900101",
							RefKey = "233000",
							Title = "合并资产负债表"
						}
					},
					{
						"900103",
						new BnkRoleTypeValid
						{
							Key = "900103",
							RefKey = "333000",
							Title = "合并利润表"
						}
					},
					{
						"900106",
						new BnkRoleTypeValid
						{
							Key = "900106",
							RefKey = "431105",
							Title = "本行现金流量表"
						}
					},
					{
						"900105",
						new BnkRoleTypeValid
						{
							Key = "900105",
							RefKey = "433000",
							Title = "合并现金流量表"
						}
					},
					{
						"900108",
						new BnkRoleTypeValid
						{
							Key = "900108",
							RefKey = "530115",
							Title = "本行所有者权益变动表"
						}
					},
					{
						"900107",
						new BnkRoleTypeValid
						{
							Key = "900107",
							RefKey = "533000",
							Title = "合并所有者权益变动表"
						}
					},
					{
						"900813",
						new BnkRoleTypeValid
						{
							Key = "900813",
							RefKey = "802100",
							Title = "附注_长期股权投资"
						}
					},
					{
						"900814",
						new BnkRoleTypeValid
						{
							Key = "900814",
							RefKey = "803100",
							Title = "附注_投资性房地产"
						}
					},
					{
						"900815",
						new BnkRoleTypeValid
						{
							Key = "900815",
							RefKey = "804100",
							Title = "附注_固定资产"
						}
					},
					{
						"900817",
						new BnkRoleTypeValid
						{
							Key = "900817",
							RefKey = "806100",
							Title = "附注_无形资产"
						}
					},
					{
						"900820",
						new BnkRoleTypeValid
						{
							Key = "900820",
							RefKey = "808110",
							Title = "附注_资产减值准备的增减变动"
						}
					},
					{
						"900849",
						new BnkRoleTypeValid
						{
							Key = "900849",
							RefKey = "808120",
							Title = "附注_资产减值损失"
						}
					},
					{
						"900827",
						new BnkRoleTypeValid
						{
							Key = "900827",
							RefKey = "809100",
							Title = "附注_应付职工薪酬"
						}
					},
					{
						"900830",
						new BnkRoleTypeValid
						{
							Key = "900830",
							RefKey = "813100",
							Title = "附注_预计负债"
						}
					},
					{
						"901200",
						new BnkRoleTypeValid
						{
							Key = "901200",
							RefKey = "813100",
							Title = "附注_或有事项及承诺"
						}
					},
					{
						"900832",
						new BnkRoleTypeValid
						{
							Key = "900832",
							RefKey = "818200",
							Title = "附注_递延所得税资产和负债"
						}
					},
					{
						"900853",
						new BnkRoleTypeValid
						{
							Key = "900853",
							RefKey = "818200",
							Title = "附注_所得税费用"
						}
					},
					{
						"900300",
						new BnkRoleTypeValid
						{
							Key = "900300",
							RefKey = "830100",
							Title = "重要会计政策和会计估计"
						}
					},
					{
						"900816",
						new BnkRoleTypeValid
						{
							Key = "900816",
							RefKey = "830230",
							Title = "附注_在建工程"
						}
					},
					{
						"900818",
						new BnkRoleTypeValid
						{
							Key = "900818",
							RefKey = "830250",
							Title = "附注_商誉"
						}
					},
					{
						"900828",
						new BnkRoleTypeValid
						{
							Key = "900828",
							RefKey = "830290",
							Title = "附注_应交税费"
						}
					},
					{
						"900834",
						new BnkRoleTypeValid
						{
							Key = "900834",
							RefKey = "830320",
							Title = "附注_实收资本或股本"
						}
					},
					{
						"900836",
						new BnkRoleTypeValid
						{
							Key = "900836",
							RefKey = "830330",
							Title = "附注_资本公积"
						}
					},
					{
						"900837",
						new BnkRoleTypeValid
						{
							Key = "900837",
							RefKey = "830350",
							Title = "附注_盈余公积"
						}
					},
					{
						"900839",
						new BnkRoleTypeValid
						{
							Key = "900839",
							RefKey = "830370",
							Title = "附注_未分配利润"
						}
					},
					{
						"900844",
						new BnkRoleTypeValid
						{
							Key = "900844",
							RefKey = "830410",
							Title = "附注_公允价值变动收益"
						}
					},
					{
						"900843",
						new BnkRoleTypeValid
						{
							Key = "900843",
							RefKey = "830420",
							Title = "附注_投资收益"
						}
					},
					{
						"900852",
						new BnkRoleTypeValid
						{
							Key = "900852",
							RefKey = "830430",
							Title = "附注_营业外支出"
						}
					},
					{
						"900801",
						new BnkRoleTypeValid
						{
							Key = "900801",
							RefKey = "830600",
							Title = "附注_现金及存放中央银行款项"
						}
					},
					{
						"900802",
						new BnkRoleTypeValid
						{
							Key = "900802",
							RefKey = "830600",
							Title = "附注_存放同业款项"
						}
					},
					{
						"900803",
						new BnkRoleTypeValid
						{
							Key = "900803",
							RefKey = "830600",
							Title = "附注_拆出资金"
						}
					},
					{
						"900805",
						new BnkRoleTypeValid
						{
							Key = "900805",
							RefKey = "830600",
							Title = "附注_衍生工具"
						}
					},
					{
						"900806",
						new BnkRoleTypeValid
						{
							Key = "900806",
							RefKey = "830600",
							Title = "附注_买入返售金融资产"
						}
					},
					{
						"900808",
						new BnkRoleTypeValid
						{
							Key = "900808",
							RefKey = "830600",
							Title = "附注_发放贷款和垫款"
						}
					},
					{
						"900819",
						new BnkRoleTypeValid
						{
							Key = "900819",
							RefKey = "830600",
							Title = "附注_其他资产"
						}
					},
					{
						"900821",
						new BnkRoleTypeValid
						{
							Key = "900821",
							RefKey = "830600",
							Title = "附注_向中央银行借款"
						}
					},
					{
						"900822",
						new BnkRoleTypeValid
						{
							Key = "900822",
							RefKey = "830600",
							Title = "附注_同业及其他金融机构存放款项"
						}
					},
					{
						"900823",
						new BnkRoleTypeValid
						{
							Key = "900823",
							RefKey = "830600",
							Title = "附注_拆入资金"
						}
					},
					{
						"900825",
						new BnkRoleTypeValid
						{
							Key = "900825",
							RefKey = "830600",
							Title = "附注_卖出回购金融资产款"
						}
					},
					{
						"900826",
						new BnkRoleTypeValid
						{
							Key = "900826",
							RefKey = "830600",
							Title = "附注_吸收存款"
						}
					},
					{
						"900833",
						new BnkRoleTypeValid
						{
							Key = "900833",
							RefKey = "830600",
							Title = "附注_其他负债"
						}
					},
					{
						"900841",
						new BnkRoleTypeValid
						{
							Key = "900841",
							RefKey = "830600",
							Title = "附注_利息净收入"
						}
					},
					{
						"900842",
						new BnkRoleTypeValid
						{
							Key = "900842",
							RefKey = "830600",
							Title = "附注_手续费及佣金净收入"
						}
					},
					{
						"900848",
						new BnkRoleTypeValid
						{
							Key = "900848",
							RefKey = "830600",
							Title = "附注_业务及管理费"
						}
					},
					{
						"900851",
						new BnkRoleTypeValid
						{
							Key = "900851",
							RefKey = "830790",
							Title = "附注_营业外收入"
						}
					},
					{
						"900856",
						new BnkRoleTypeValid
						{
							Key = "900856",
							RefKey = "831600",
							Title = "附注_现金流量表注释"
						}
					},
					{
						"901001",
						new BnkRoleTypeValid
						{
							Key = "901001",
							RefKey = "835600",
							Title = "附注_分部报告"
						}
					},
					{
						"901300",
						new BnkRoleTypeValid
						{
							Key = "901300",
							RefKey = "836600",
							Title = "附注_关联方关系及其交易"
						}
					},
					{
						"901701",
						new BnkRoleTypeValid
						{
							Key = "901701",
							RefKey = "837000",
							Title = "附注_金融风险管理概述"
						}
					},
					{
						"901702",
						new BnkRoleTypeValid
						{
							Key = "901702",
							RefKey = "837000",
							Title = "附注_信用风险（一）"
						}
					},
					{
						"901703",
						new BnkRoleTypeValid
						{
							Key = "901703",
							RefKey = "837000",
							Title = "附注_信用风险（二）"
						}
					},
					{
						"901704",
						new BnkRoleTypeValid
						{
							Key = "901704",
							RefKey = "837000",
							Title = "附注_市场风险"
						}
					},
					{
						"901705",
						new BnkRoleTypeValid
						{
							Key = "901705",
							RefKey = "837000",
							Title = "附注_流动性风险"
						}
					},
					{
						"901706",
						new BnkRoleTypeValid
						{
							Key = "901706",
							RefKey = "837000",
							Title = "附注_金融资产和金融负债的公允价值（一）"
						}
					},
					{
						"901707",
						new BnkRoleTypeValid
						{
							Key = "901707",
							RefKey = "837000",
							Title = "附注_金融资产和金融负债的公允价值（二）"
						}
					},
					{
						"901708",
						new BnkRoleTypeValid
						{
							Key = "901708",
							RefKey = "837000",
							Title = "附注_金融资产和金融负债的公允价值（三）"
						}
					},
					{
						"901709",
						new BnkRoleTypeValid
						{
							Key = "901709",
							RefKey = "837000",
							Title = "附注_资本管理"
						}
					},
					{
						"901710",
						new BnkRoleTypeValid
						{
							Key = "901710",
							RefKey = "837000",
							Title = "附注_套期保值"
						}
					},
					{
						"900804",
						new BnkRoleTypeValid
						{
							Key = "900804",
							RefKey = "837210",
							Title = "附注_交易性金融资产"
						}
					},
					{
						"900807",
						new BnkRoleTypeValid
						{
							Key = "900807",
							RefKey = "837250",
							Title = "附注_应收利息"
						}
					},
					{
						"900810",
						new BnkRoleTypeValid
						{
							Key = "900810",
							RefKey = "837280",
							Title = "附注_可供出售金融资产"
						}
					},
					{
						"900811",
						new BnkRoleTypeValid
						{
							Key = "900811",
							RefKey = "837290",
							Title = "附注_持有至到期投资"
						}
					},
					{
						"900809",
						new BnkRoleTypeValid
						{
							Key = "900809",
							RefKey = "837300",
							Title = "附注_应收融资租赁款"
						}
					},
					{
						"900824",
						new BnkRoleTypeValid
						{
							Key = "900824",
							RefKey = "837310",
							Title = "附注_交易性金融负债"
						}
					},
					{
						"900829",
						new BnkRoleTypeValid
						{
							Key = "900829",
							RefKey = "837420",
							Title = "附注_应付利息"
						}
					},
					{
						"900831",
						new BnkRoleTypeValid
						{
							Key = "900831",
							RefKey = "837490",
							Title = "附注_应付债券"
						}
					},
					{
						"900500",
						new BnkRoleTypeValid
						{
							Key = "900500",
							RefKey = "890000",
							Title = "附注_重要会计政策的确定依据以及会计估计中所采用的关键假设和不确定因素"
						}
					},
					{
						"900600",
						new BnkRoleTypeValid
						{
							Key = "900600",
							RefKey = "890010",
							Title = "附注_税项"
						}
					},
					{
						"900812",
						new BnkRoleTypeValid
						{
							Key = "900812",
							RefKey = "890020",
							Title = "附注_应收款项类投资"
						}
					},
					{
						"900838",
						new BnkRoleTypeValid
						{
							Key = "900838",
							RefKey = "890030",
							Title = "附注_一般风险准备"
						}
					},
					{
						"900845",
						new BnkRoleTypeValid
						{
							Key = "900845",
							RefKey = "890040",
							Title = "附注_汇兑损益"
						}
					},
					{
						"900846",
						new BnkRoleTypeValid
						{
							Key = "900846",
							RefKey = "890050",
							Title = "附注_其他业务收入"
						}
					},
					{
						"900850",
						new BnkRoleTypeValid
						{
							Key = "900850",
							RefKey = "890060",
							Title = "附注_其他业务成本"
						}
					},
					{
						"901100",
						new BnkRoleTypeValid
						{
							Key = "901100",
							RefKey = "890070",
							Title = "附注_受托业务"
						}
					},
					{
						"901711",
						new BnkRoleTypeValid
						{
							Key = "901711",
							RefKey = "890080",
							Title = "附注_保险风险"
						}
					},
					{
						"901901",
						new BnkRoleTypeValid
						{
							Key = "901901",
							RefKey = "890090",
							Title = "附注_其他重要事项（一）"
						}
					},
					{
						"901902",
						new BnkRoleTypeValid
						{
							Key = "901902",
							RefKey = "890090",
							Title = "附注_其他重要事项（二）"
						}
					}
				};
			}
		}
	}
}
