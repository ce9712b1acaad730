/*
 * Script formulas for pets and plants, each a private static method on the partial ScriptM that
 * takes a level, a count or a Property and returns a boxed number, a string or an LPC array or
 * mapping. Pet fight value is split into two totals. CALC_PET_FIGHT_VALUE sums five helper scores
 * from attributes, lineage, skills, base stats and level. CALC_PET_GROWTH_FIGHT_VALUE adds either
 * miracle, totem and VIP scores or a color score, depending on whether the pet's rid equals
 * ME.GetRid(), and then adds an equipment score. Several methods call other named formulas through
 * Formula<int>. The plant methods clamp a level to 0–99, turn it into tiered percentages of the
 * max HP for a user level, and return lists of [id, value] pairs.
 */
using System;
using System.Collections.Generic;
using Logic;
using Logic.LPC;

public partial class ScriptM {
	// 计算宠物天赋等级描述
	private static object CALC_PET_EVALUATION_DESC(int evaluateLv)	{
		// Builds the text from L strings in a fixed order: a head, one DESC_2 per reached level
		// and one DESC_3 per remaining level up to 10, a tail, the level line, an optional
		// next-level cost line, then level-specific lines. For example, evaluateLv 3 gives three
		// DESC_2 and seven DESC_3.
		string a = string.Empty;

		a += L.CALC_PET_EVALUATION_DESC_1;
		for (int i=0; i<evaluateLv; i++) {
			a += L.CALC_PET_EVALUATION_DESC_2;
		}
		for (int i=evaluateLv; i<10; i++) {
			a += L.CALC_PET_EVALUATION_DESC_3;
		}
		a += L.CALC_PET_EVALUATION_DESC_4;

		a += string.Format(L.CALC_PET_EVALUATION_DESC_5, evaluateLv);
		// At level 10 or more no next-level cost is shown; below it, the cost of level
		// evaluateLv+1 comes from the CALC_PET_EVALUATION_COST formula.
		if (evaluateLv < 10) {
			a += string.Format(L.CALC_PET_EVALUATION_DESC_6, Formula<int>("CALC_PET_EVALUATION_COST", new object[]{ evaluateLv+1 }));
		}	
		
		// Levels 0 and 10 add one line each, and levels 1 to 9 add two; a value outside 0–10
		// matches no case and adds nothing here.
		switch(evaluateLv) {
			case 0: 
			a += L.CALC_PET_EVALUATION_DESC_7; 
			break;
			
			case 1: 
			a += L.CALC_PET_EVALUATION_DESC_8; 
			a += L.CALC_PET_EVALUATION_DESC_9; 
			break;
			
			case 2: 
			a += L.CALC_PET_EVALUATION_DESC_10; 
			a += L.CALC_PET_EVALUATION_DESC_11; 
			break;
			
			case 3: 
			a += L.CALC_PET_EVALUATION_DESC_12; 
			a += L.CALC_PET_EVALUATION_DESC_13;  
			break;
			
			case 4: 
			a += L.CALC_PET_EVALUATION_DESC_14; 
			a += L.CALC_PET_EVALUATION_DESC_15; 
			break;
			
			case 5: 
			a += L.CALC_PET_EVALUATION_DESC_16; 
			a += L.CALC_PET_EVALUATION_DESC_17; 
			break;
			
			case 6: 
			a += L.CALC_PET_EVALUATION_DESC_18; 
			a += L.CALC_PET_EVALUATION_DESC_19; 
			break;
			
			case 7: 
			a += L.CALC_PET_EVALUATION_DESC_20; 
			a += L.CALC_PET_EVALUATION_DESC_21; 
			break;
			
			case 8: 
			a += L.CALC_PET_EVALUATION_DESC_22; 
			a += L.CALC_PET_EVALUATION_DESC_23; 
			break;
			
			case 9: 
			a += L.CALC_PET_EVALUATION_DESC_24; 
			a += L.CALC_PET_EVALUATION_DESC_25; 
			break;
			
			case 10: 
			a += L.CALC_PET_EVALUATION_DESC_26; 
			break;
		}
		return a;
	}

	// 计算提取特技成功后返还的属性点
	private static object CALC_PET_EXTRACT_SP(Property pro) {
		// Color is read with the second argument true, while class_id is looked up in basic data
		// to get the level; the color alone picks which level table applies.
		int color = pro.Query<int>("color", true);

		int info_id = pro.Query<int>("class_id");
		int lv = PropertyM.BasicQuery(info_id, "level").AsInt;
		int sp_get = 0;
        // Color 197 gives a flat 7000 whatever the level; colors other than 193, 194, 195 and 197
        // leave sp_get at 0.
        if (color == 197) {
            sp_get = 7000;
        }
		//金
		if (color == 193) {
			// Steps of 700 per ten levels: levels 10–19 give 700, level 45 gives 2800 and level 99
			// gives 6300. Levels below 10 or above 99 match no branch and return 0.
			if (lv >= 10 && lv <= 19) {
				sp_get = 700;
			} else if (lv >= 20 && lv <= 29) {
				sp_get = 1400;
			} else if (lv >= 30 && lv <= 39) {
				sp_get = 2100;
			} else if (lv >= 40 && lv <= 49) {
				sp_get = 2800;
			} else if (lv >= 50 && lv <= 59) {
				sp_get = 3500;
			} else if (lv >= 60 && lv <= 69) {
				sp_get = 4200;
			} else if (lv >= 70 && lv <= 79) {
				sp_get = 4900;
			} else if (lv >= 80 && lv <= 89) {
				sp_get = 5600;
			} else if (lv >= 90 && lv <= 99) {
				sp_get = 6300;
			}
		}
		//银
        if (color == 194) {
			// Uneven bands in 700 steps: up to 25 gives 700, 50 gives 2100 and 90 gives 4900.
			// Above 95 no branch matches, so sp_get stays 0.
			if (lv <= 25) {
				sp_get = 700;
			} else if (lv > 25 && lv <= 40) {
				sp_get = 1400;
			} else if (lv > 40 && lv <= 55) {
				sp_get = 2100;
			} else if (lv > 55 && lv <= 65) {
				sp_get = 2800;
			} else if (lv > 65 && lv <= 75) {
				sp_get = 3500;
			} else if (lv > 75 && lv <= 85) {
				sp_get = 4200;
			} else if (lv > 85 && lv <= 95) {
				sp_get = 4900;
			}
		}
		//铜
        if (color == 195) {
			// Base 750 below level 60 and 1000 from level 60 on, plus 80% of the full upgrade
			// cost, truncated. For example, level 50 with a cost of 1000 gives 750 + 800 = 1550.
			if (lv < 60) {
				sp_get = 750 + (int)(0.8f * Formula<int>("EX_SKILLS_UPGRADE_ALL_COST", new object[]{pro}));
			} else { 
				sp_get = 1000 + (int)(0.8f * Formula<int>("EX_SKILLS_UPGRADE_ALL_COST", new object[]{pro}));
			}
		}

		return sp_get;
	}

	//计算现在宠物的战力
	private static object CALC_PET_FIGHT_VALUE(Property pet) {
		// A null pet returns a boxed 0; otherwise the five scores below are added with no
		// weighting between them.
		if (pet == null) {
			return 0;
		}
		int fightValue = 0;
		//计算宠物四维
		fightValue += CALC_4D_ATTRIBUTE_SCORE(pet);
		//计算宠物品系
		fightValue += CALC_LINEAGE_SCORE(pet);
		//计算技能
		fightValue += CALC_SKILL_SCORE(pet);
		//计算宠物基础属性
		fightValue += CALC_BASE_ATTRIBUTE_SCORE(pet);
		//计算等级
		fightValue += CALC_LEVEL_SCORE(pet);

		return fightValue;
	}


	//计算宠物四维的战力
	private static int CALC_4D_ATTRIBUTE_SCORE(Property ob){
		// Each of the four attributes is read through AttribM and the sum is scaled by 10, so
		// 20+30+25+25 gives 1000.
		int str = AttribM.GetAttribValue(ob, "str");
		int iqt = AttribM.GetAttribValue(ob, "int");
		int dex = AttribM.GetAttribValue(ob, "dex");
		int vit = AttribM.GetAttribValue(ob, "vit");
		return (str + iqt + dex + vit) * 10;
	}

	//计算宠物品系的战力
	private static int CALC_LINEAGE_SCORE(Property ob){
		int value = 0, rarity, curValue, maxValue;
		// Lineage is first looked up by rid and falls back to the Property itself when that lookup
		// returns null.
		LPCValue lineage = LineageM.GetLineage( ob.GetRid() );

		if( lineage == null )
            lineage = LineageM.GetLineage( ob );

		if ( lineage != null && lineage.IsMapping) {
			// Each entry maps a lineage id to its level; the current level is shifted by
			// START_LEVEL and the max level is converted by GetLineageRealLevel before use.
			foreach (int lineageID in lineage.AsMapping.Keys) {
				rarity = LineageM.GetLineageRarity(lineageID);
				curValue = lineage.AsMapping[lineageID].AsInt - LineageM.START_LEVEL;
				maxValue = LineageM.GetLineageRealLevel(LineageM.GetLineageMaxLevel(lineageID));
				// Entries with a max of 0 are skipped so nothing divides by zero. Otherwise
				// integer math gives 100*rarity*(cur+max)/max; for example, rarity 2, cur 5 and
				// max 10 give 300.
				if (maxValue != 0) {
                    value += 100 * rarity * (curValue + maxValue) / maxValue;
				}
			}
		}
		return value;
	}

	//计算宠物技能战力
	private static int CALC_SKILL_SCORE(Property ob) {
		int value = 0, level, rare;
		// Every skill in the pet's skill set counts, taking its level from GetSkill and its weight
		// from the rank field of its skill info.
		LPCMapping skill = ob.skill.GetAllSkills();
		foreach(int sid in skill.Keys) {
			level = ob.GetSkill(sid);
			rare = SkillM.GetSkillInfo(sid).Query("rank").AsInt;
            // Each level adds 10% over the rank base: rank 3 at level 5 gives 3*100*150/100 = 450.
            value += rare * 100 * (100 + level * 10) / 100;
        }
		return value;
	}

	//计算宠物基本属性的战力
	private static int CALC_BASE_ATTRIBUTE_SCORE(Property ob) {
		// Attack is read through AttribM while the other three use QueryAttrib. Integer division
		// by 10 drops the remainder, so a sum of 1234 adds 123.
		int attack = AttribM.GetAttribValue(ob,"attack");
		int defense = ob.QueryAttrib("defense");
		int magic_defense = ob.QueryAttrib("magic_defense");
		int speed = ob.QueryAttrib("speed");
		return (attack + defense + magic_defense + speed) / 10;
	}
	//计算等级的战力
	private static int CALC_LEVEL_SCORE(Property ob) {
		// Ten points per level, so level 40 adds 400.
		return ob.QueryAttrib("level") * 10;
	}

	//计算祭拜的亲密度
	private static object CALC_PET_FRIENDLY_VALUE(int times) {
		// Times 0 gives 10, times 1–2 give 15 and times 3–4 give 25; times 5, any higher count and
		// any negative count fall through to 30.
		switch(times) {
			case 0: return 10;
			case 1: return 15;
			case 2: return 15;
			case 3: return 25;
			case 4: return 25;
			case 5: return 30;
		}
		return 30;
	}

	//计算献祭的亲密度
	private static object CALC_PET_FRIENDLY_VALUE_ACT(int times) {
		// A flat 20 for every call.
		return 20;
	}

	//计算祭拜的银币消耗
	private static object CALC_PET_GIFTS_COST(int times) {
		// The cost for a given count comes from COST.GetPetGiftCost and is returned unchanged.
		return COST.GetPetGiftCost(times);
	}

	//计算献祭的银币消耗
	private static object CALC_PET_GIFTS_COST_ACT(int times) {
		// Times 0 costs 80000; every other count, including 1 and anything higher, costs 180000.
		int cost = 180000;
		switch(times) {
			case 0: cost = 80000; break;
			case 1: cost = 180000; break;
		}
		// The amount is wrapped in a mapping with type "money" and num set to the cost.
		LPCValue ret = LPCValueFactory.CreateMapping();
		ret.AsMapping.Add("type", LPCValueFactory.Create("money"));
		ret.AsMapping.Add("num", LPCValueFactory.Create(cost));
		return ret;
	}

	//计算宠物扩展战力
	private static object CALC_PET_GROWTH_FIGHT_VALUE(Property pet) {
		// A null pet gives a boxed 0.
		if (pet == null) {
			return 0;
		}
		int fightValue = 0;
		// When the pet's rid equals ME.GetRid(), miracle, totem and VIP scores are added; any
		// other rid gets the color score instead. The equipment score is added in both cases.
		if (pet.GetRid() == ME.GetRid()) {			
			//计算神迹
			fightValue+=CALC_MIRACLE_SCORE(pet);
			//计算图腾
			fightValue+=CALC_TOTRM_SCORE(pet);
			//计算VIP等级
			fightValue+=CALC_VIP_SCORE(pet);
		} else {
			//计算宠物阶别
			fightValue+=CALC_PET_COLOR_SCORE(pet);		
		}	
		// 计算装备分
		fightValue += CALC_EQUIPMENT_SCORE(pet);
		return fightValue;
	}

    private static int CALC_EQUIPMENT_SCORE(Property ob) {
        // The Property is cast to Container to reach its baggage. The three checks below run in
        // order, and the first two end the method early.
        Container cont = ob as Container;
        Property equip = null;

        // 加载宝典：宝典等级*20
        equip = cont.baggage.GetCarryByPos(EquipM.bookEquipPos);
        // An item in the book position makes the score book_level*20 alone (level 5 gives 100),
        // and no gem or equipment is counted.
        if (equip != null) {
            return equip.Query<int>("book_level") * 20;
        }

        // 加载宝石：阶数系数*50
        int co;	// 装备品质/阶数的系数
		// The coefficient comes from the owner's color, not the item's: 193 gives 2, 194 gives 5,
		// 195 gives 10 and any other color gives 20.
		switch (ob.Query<int>("color")) {
			case 193: co = 2; break;
			case 194: co = 5; break;
			case 195: co = 10; break;
			default: co = 20; break;
		}
        equip = cont.baggage.GetCarryByPos(EquipM.gemEquipPos);
        // An item in the gem position returns co*50 alone, for example 250 for color 194.
        if (equip != null) {
            return co * 50;
        }

        // 装备分：装备分=阶数系数*需求等级，再加上该装备的打造分
        int value = 0;
        int lv;
        // When ob's rid equals ME.GetRid(), every key of EquipM.pos2type is scanned; otherwise the
        // array is replaced by EquipM.petEquipPos.
        string[] POS_LIST = new string[EquipM.pos2type.Count];
        if (ob.GetRid() == ME.GetRid()) {
            EquipM.pos2type.Keys.CopyTo(POS_LIST, 0);
        } else {
            POS_LIST = EquipM.petEquipPos;
        }

		// Empty positions add nothing. Each filled one adds co times its level_request plus its
		// blacksmith score; for example, co 5 and level 50 give 250 before the blacksmith part.
		for (int i=0; i<POS_LIST.Length; ++i) {
            equip = cont.baggage.GetCarryByPos(POS_LIST[i]);
			if (equip == null) {
				continue;
			}

			lv = equip.Query<int>("level_request");
			value += co * lv;
			
            // 计算装备打造分
			value += CALC_EQUIP_BLACKSMITH_FIGHT_VALUE(equip);
		}

		return value;
    }

	private static int CALC_EQUIP_BLACKSMITH_FIGHT_VALUE(Property equip) {
		int value = 0;
		int lv, base_n;
		Dictionary<string, int> r2n;
		
		// 镶嵌分：需求等级*25*镶嵌孔系数*0.25
		if (equip.Query("enchase_cost", true) != null && equip.Query("enchase_cost", true).IsArray) {
			lv = equip.Query<int>("level_request");
			base_n = 25;
            r2n = new Dictionary<string, int>();
            // The three colors map to hole weights 1, 3 and 5, and any color not listed counts as
            // 1.
            r2n.Add("[46bfb8]", 1);
            r2n.Add("[ffc75a]", 3);
            r2n.Add("[e4751b]", 5);

            foreach (LPCValue cost in equip.Query("enchase_cost", true).AsArray.Values) {
                int n;    // 宝石的镶嵌孔系数
                if (!cost.IsArray || cost.AsArray.Count < 1) {
                    continue;
                }
				string color = BlackSmithUIM.GetEnchaseColor(cost.AsArray[0].AsInt);
                n = r2n.ContainsKey(color) ? r2n[color] : 1;
                // Each entry adds lv*25*n*0.25, truncated; for example, level_request 40 with
                // weight 3 gives 750.
                value += (int)(lv * (base_n * n) * 0.25f);
			}
		}

		// 合成分：2.5*品阶系数*属性数值*0.3
		if (equip.Query("enchant_cost", true) != null && equip.Query("enchant_cost", true).IsArray) {
			float base_value = 2.5f;
            Dictionary<string, int> r2n_e = new Dictionary<string, int>();
            // The four colors map to weights 1, 3, 6 and 10, and unknown colors count as 1.
            r2n_e.Add("[d9d9d9]", 1);
            r2n_e.Add("[46bfb8]", 3);
            r2n_e.Add("[ffc75a]", 6);
            r2n_e.Add("[e4751b]", 10);

            foreach (LPCValue cost in equip.Query("enchant_cost", true).AsArray.Values) {
                int n;    // 宝石的品阶系数值
                if (!cost.IsArray || cost.AsArray.Count < 2) {
                    continue;
                }
				string color = BlackSmithUIM.GetPropertyColor(cost.AsArray[0].AsInt);
                n = r2n_e.ContainsKey(color) ? r2n_e[color] : 1;
                // Each entry adds 2.5*n*value*0.3, truncated; for example, weight 6 and value 100
                // give 450.
                value += (int)(base_value * n * cost.AsArray[1].AsInt * 0.3f);
			}		
		}	
		
		return value;
	}

	//计算神迹战力值
	private static int CALC_MIRACLE_SCORE(Property ob) {
		// A missing or non-mapping miracle field scores 0.
		if(ob.Query("miracle") == null || !ob.Query("miracle").IsMapping) {
			return 0;
		}
		int value = 0, r;
		LPCMapping miracles = ob.Query("miracle").AsMapping;
		foreach(int miracle in miracles.Keys) {
			r = MiracleM.GetRarity(miracle);
            // Each miracle adds 100 per rarity and 50 per faith, so rarity 3 with faith 2 gives
            // 400. Every entry is read as a mapping with a faith key.
            value += r * 100 + miracles[miracle].AsMapping["faith"].AsInt * 50;
		}
		return value;
	}

	//计算图腾战力值
	private static int CALC_TOTRM_SCORE(Property ob) {
		// A missing or non-mapping totem field scores 0.
		if(ob.Query("totem") == null || !ob.Query("totem").IsMapping) {
			return 0;
		}
		int value = 0;
		LPCMapping totems = ob.Query("totem").AsMapping;
		List<string> ssr_list = new List<string>(){"0-0-0", "0-0-2", "0-0-3"};
		foreach(string totem in totems.Keys) {
			// Keys in ssr_list weigh 15 per level and all others weigh 10, so level 4 gives 60 or
			// 40.
			if (ssr_list.IndexOf(totem) >= 0) {
				value += totems[totem].AsInt * 15;
			} else {
				value += totems[totem].AsInt * 10;
			}
		}
		return value;
	}

	//计算VIP战力值, VIP1 100 - VIP10 3000
	private static int CALC_VIP_SCORE(Property ob) {
		int viplv = VipM.GetUserVipLevel();
		// The VIP level comes from VipM, not from ob. Level 11 and above gives 3000, and 0 or
		// below gives 0.
		if (viplv >= 11) {
			return 3000;
		} else if ((viplv > 0) && (viplv < 11)) {
			List<int> vip_score = new List<int>(){100,300,600,800,1000,1500,1700,2000,2500,3000};
			// Levels 1–10 index the table at viplv-1, so level 3 reads 600 and level 10 reads
			// 3000.
			return vip_score[viplv - 1];
		}

		return 0;
	}

	//计算宠物阶别的战力值
	private static int CALC_PET_COLOR_SCORE(Property ob) {
		// Colors 194, 195 and 197 give 2000, 5000 and 8000; any other color, including 193, gives
		// 0.
		switch(ob.Query<int>("color")) {
			case 194: return 2000;
			case 195: return 5000;
			case 197: return 8000;
			default : return 0000;
		}
	}

	//计算归元
	private static object CALC_PET_OTHER_DIMENSIONS(Property pet, string dimension) {
		int value = 0, d;
		LPCValue improvementConfig;
		// Three improvement entries share one rule. The value holds [start, diff], and the skill's
		// power coefficient d from CALC_SKILL_POWER_CO scales diff as a percent, so start 100,
		// diff 50 and d 200 add 200.
		improvementConfig = pet.Query(string.Format("improvement/skill_{0}_add", dimension));
		if (improvementConfig != null && improvementConfig.AsMapping["value"] != null) {
			int sid = improvementConfig.AsMapping["skill_id"].AsInt;
			int start = improvementConfig.AsMapping["value"].AsArray[0].AsInt;
			int diff = improvementConfig.AsMapping["value"].AsArray[1].AsInt;
			d = Formula<int>("CALC_SKILL_POWER_CO", new object[]{pet.GetFixedSkill(sid)});
			
			// Integer division truncates, so diff 7 with d 150 adds 10.
			value += start + (diff * d) / 100;
		}
		
		// The same rule applies to the annihilate_skill entry, and each matching entry adds to the
		// running total.
		improvementConfig = pet.Query(string.Format("improvement/annihilate_skill_{0}_add", dimension));
		if (improvementConfig != null && improvementConfig.AsMapping["value"] != null) {
			int sid = improvementConfig.AsMapping["skill_id"].AsInt;
			int start = improvementConfig.AsMapping["value"].AsArray[0].AsInt;
			int diff = improvementConfig.AsMapping["value"].AsArray[1].AsInt;
			d = Formula<int>("CALC_SKILL_POWER_CO", new object[]{pet.GetFixedSkill(sid)});
			
			value += start + (diff * d) / 100;
		}
		
		// The domain_skill entry follows the same [start, diff] rule.
		improvementConfig = pet.Query(string.Format("improvement/domain_skill_{0}_add", dimension));
		if (improvementConfig != null && improvementConfig.AsMapping["value"] != null) {
			int sid = improvementConfig.AsMapping["skill_id"].AsInt;
			int start = improvementConfig.AsMapping["value"].AsArray[0].AsInt;
			int diff = improvementConfig.AsMapping["value"].AsArray[1].AsInt;
			d = Formula<int>("CALC_SKILL_POWER_CO", new object[]{pet.GetFixedSkill(sid)});
			
			value += start + (diff * d) / 100;
		}
		
		// The plain skill_ entry holds a single number instead of a pair and must be a mapping
		// with a value key. It adds value*d/100, so 80 with d 150 gives 120.
		improvementConfig = pet.Query("improvement/skill_" + dimension);
		if (improvementConfig != null && improvementConfig.IsMapping && improvementConfig.AsMapping.ContainsKey("value")) {
			LPCValue assumeValue = improvementConfig.AsMapping["value"];
			int sid = improvementConfig.AsMapping["skill_id"].AsInt;
			
			d = Formula<int>("CALC_SKILL_POWER_CO", new object[]{pet.GetFixedSkill(sid)});
			
			value += assumeValue.AsInt * d / 100;
		}
		
		return value;
	}

	// 计算宠物最大可学习被动技能
	private static object CALC_PET_PASSIVE_SKILL_COUNT(Property pet) {
		// Six plus the passive_skill_can_learn_level attribute, so an attribute of 2 allows 8.
		return 6 + pet.QueryAttrib("passive_skill_can_learn_level");
	}

	private static object CALC_PET_SKILL_RECOMMEND_DESC(int style,bool evalualbe,List<string> learnedSkills,string petName) {
		// Starts from a header with the pet name, then fills up to four of five sections by style;
		// the last section is appended only when evalualbe is true.
		string a = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_1, petName);
		string[] recommendInStyle = new string[5]{L.CALC_PET_SKILL_RECOMMEND_DESC_22,
												  L.CALC_PET_SKILL_RECOMMEND_DESC_23,
												  L.CALC_PET_SKILL_RECOMMEND_DESC_24,
												  L.CALC_PET_SKILL_RECOMMEND_DESC_25,
												  L.CALC_PET_SKILL_RECOMMEND_DESC_26};
		string recommendA = string.Empty;
		string recommendD = string.Empty;
		string recommendAD = string.Empty;
		string recommendAH = string.Empty;
		string recommendDH = string.Empty;	
		
		string nColor = "[8e8e8e]";
		
		// Each style phrase is wrapped between "[-]" and nColor, the same wrapping later used for
		// learned skill names.
		for (int i = 0; i < recommendInStyle.Length; i++) {
			recommendInStyle[i] = string.Format("[-]{0}{1}",recommendInStyle[i],nColor);
		}
		
		// Styles 13, 12, 11 and 10 each fill four of the five sections, using different phrase
		// indexes. Any other style leaves all sections empty, so only the header is returned.
		switch(style) {
			case 13: 
			recommendA = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_2, recommendInStyle[0], nColor); 
			recommendD = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_3, recommendInStyle[1], nColor); 
			recommendAD = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_4, recommendInStyle[3], nColor); 
			recommendDH = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_5, recommendInStyle[4], nColor); 
			break;
			
			case 12: 
			recommendA = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_6, recommendInStyle[0], nColor);
			recommendD = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_7, recommendInStyle[1], nColor);
			recommendAH = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_8, recommendInStyle[3], nColor);
			recommendDH = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_9, recommendInStyle[4], nColor);
			break;
			
			case 11: 
			recommendA = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_10, recommendInStyle[0], nColor); 
			recommendD = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_11, recommendInStyle[2], nColor); 
			recommendAD = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_12, recommendInStyle[3], nColor); 
			recommendDH = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_13, recommendInStyle[4], nColor); 
			break;
			
			case 10: 
			recommendA = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_14, recommendInStyle[0], nColor);
			recommendAD = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_15, recommendInStyle[2], nColor);
			recommendAH = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_16, recommendInStyle[3], nColor);
			recommendDH = string.Format(L.CALC_PET_SKILL_RECOMMEND_DESC_17, recommendInStyle[4], nColor);
			break;
		}
		// Every non-empty learned name found in a section is replaced with the same wrapping, and
		// all occurrences in that section are replaced, not only the first.
		if(learnedSkills!=null&&learnedSkills.Count>0)
		{
			foreach(string skillName in learnedSkills)
			{
				if(!string.IsNullOrEmpty(skillName))
				{
					if(recommendA.IndexOf(skillName) > -1)
					{
						recommendA = recommendA.Replace(skillName,string.Format("[-]{0}{1}",skillName,nColor));
					}
					if(recommendD.IndexOf(skillName) > -1)
					{
						recommendD = recommendD.Replace(skillName,string.Format("[-]{0}{1}",skillName,nColor));
					}
					if(recommendAD.IndexOf(skillName) > -1)
					{
						recommendAD = recommendAD.Replace(skillName,string.Format("[-]{0}{1}",skillName,nColor));
					}
					if(recommendAH.IndexOf(skillName) > -1)
					{
						recommendAH = recommendAH.Replace(skillName,string.Format("[-]{0}{1}",skillName,nColor));
					}
					if(recommendDH.IndexOf(skillName) > -1)
					{
						recommendDH = recommendDH.Replace(skillName,string.Format("[-]{0}{1}",skillName,nColor));
					}
				}
			}
		}
		// Sections left empty by the switch add nothing; recommendDH goes last and only when
		// evalualbe is true.
		a += recommendA + recommendD + recommendAD + recommendAH;
		if(evalualbe)
		{
			a += recommendDH;
		}
		return a;
	}

	// PLANTS
	private static object CALC_PLANT_ALL_LIFE(int level, int user_level) {
		// Level is clamped to 0–99, and max HP for the user level comes from CALC_LEVEL_MAX_HP.
		// The result is two [id, value] pairs.
		LPCValue ret = LPCValueFactory.CreateArray();
		int mhp = Formula<int>("CALC_LEVEL_MAX_HP", new object[]{user_level});
		
		level = Math.Min(99, Math.Max(0, level));
		// Tiered rate: each band of 20 levels adds a higher per-level rate, and the last band
		// stops after 19 levels. Level 30 gives 0.0015*20 + 0.0020*10 = 0.05, and level 99 peaks
		// at 0.2465.
		float per1 = 0.0015f * Math.Min(20,     level) +
					 0.0020f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0025f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0030f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0035f * Math.Min(19, Math.Max(0, level - 80));
		// Same bands at lower rates, reaching 0.1479 at level 99.
		float per2 = 0.0009f * Math.Min(20,     level) +
					 0.0012f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0015f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0018f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0021f * Math.Min(19, Math.Max(0, level - 80));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2768) );
		// Values are truncated to int after scaling max HP, so 10000 HP at rate 0.05 gives 500.
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
	
		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2788) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per2)) );
		ret.AsArray.Add(chi);
		return ret;
	}
	
	private static object CALC_PLANT_ANCIENT_MEMORY(int level, int user_level) {
		// Same clamp, rates and bands as CALC_PLANT_ALL_LIFE; only the ids of the two pairs
		// differ.
		LPCValue ret = LPCValueFactory.CreateArray();
		int mhp = Formula<int>("CALC_LEVEL_MAX_HP", new object[]{user_level});
		
		level = Math.Min(99, Math.Max(0, level));
		float per1 = 0.0015f * Math.Min(20,     level) +
					 0.0020f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0025f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0030f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0035f * Math.Min(19, Math.Max(0, level - 80));
		float per2 = 0.0009f * Math.Min(20,     level) +
					 0.0012f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0015f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0018f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0021f * Math.Min(19, Math.Max(0, level - 80));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(10) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
	
		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2790) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per2)) );
		ret.AsArray.Add(chi);
		return ret;
	}
	
	private static object CALC_PLANT_AVISION_INJECTION(int level, int user_level) {
		LPCValue ret = LPCValueFactory.CreateArray();
		int mhp = Formula<int>("CALC_LEVEL_MAX_HP", new object[]{user_level});
		
		level = Math.Min(99, Math.Max(0, level));
		// Only the first rate is computed here, and both pairs take the same value.
		float per1 = 0.0015f * Math.Min(20,     level) +
					 0.0020f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0025f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0030f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0035f * Math.Min(19, Math.Max(0, level - 80));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(26) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
	
		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2866) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
		return ret;
	}
	
	private static object CALC_PLANT_FORCE_OF_NATURE(int level, int user_level) {
		LPCValue ret = LPCValueFactory.CreateArray();
		int mhp = Formula<int>("CALC_LEVEL_MAX_HP", new object[]{user_level});
		
		level = Math.Min(99, Math.Max(0, level));
		// As in CALC_PLANT_AVISION_INJECTION, one rate is used for both pairs.
		float per1 = 0.0015f * Math.Min(20,     level) +
					 0.0020f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0025f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0030f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0035f * Math.Min(19, Math.Max(0, level - 80));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(25) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);

		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2865) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
		return ret;
	}
	
	private static object CALC_PLANT_HUNTER(int level, int user_level) {
		LPCValue ret = LPCValueFactory.CreateArray();
		
		// Max HP is not used here. Both pairs are 10 per clamped level, so level 120 counts as 99
		// and gives 990.
		level = Math.Min(99, Math.Max(0, level));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2800) );
		chi.AsArray.Add( LPCValueFactory.Create(10 * level) );
		ret.AsArray.Add(chi);
		
		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2781) );
		chi.AsArray.Add( LPCValueFactory.Create(10 * level) );
		ret.AsArray.Add(chi);
		return ret;
	}
	
	private static object CALC_PLANT_JUJUBE_VINES(int level, int user_level) {
		LPCValue ret = LPCValueFactory.CreateArray();
		int mhp = Formula<int>("CALC_LEVEL_MAX_HP", new object[]{user_level});
		
		level = Math.Min(99, Math.Max(0, level));
		float per1 = 0.0015f * Math.Min(20,     level) +
					 0.0020f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0025f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0030f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0035f * Math.Min(19, Math.Max(0, level - 80));
		float per2 = 0.0009f * Math.Min(20,     level) +
					 0.0012f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0015f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0018f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0021f * Math.Min(19, Math.Max(0, level - 80));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		// The lower rate goes to the first pair and the higher rate to the second.
		chi.AsArray.Add( LPCValueFactory.Create(562) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per2)) );
		ret.AsArray.Add(chi);
	
		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(520) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
		return ret;
	}
	
	private static object CALC_PLANT_NUTRIENT_ABSORPTION(int level, int user_level) {
		LPCValue ret = LPCValueFactory.CreateArray();
		int mhp = Formula<int>("CALC_LEVEL_MAX_HP", new object[]{user_level});
		
		level = Math.Min(99, Math.Max(0, level));
		// This per1 uses the lower rate set, and both pairs share it.
		float per1 = 0.0009f * Math.Min(20,     level) +
					 0.0012f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0015f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0018f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0021f * Math.Min(19, Math.Max(0, level - 80));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(2790) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
	
		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(528) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
		return ret;
	}
	
	private static object CALC_PLANT_SPORE_SPLIT(int level, int user_level) {
		LPCValue ret = LPCValueFactory.CreateArray();
		int mhp = Formula<int>("CALC_LEVEL_MAX_HP", new object[]{user_level});
		
		level = Math.Min(99, Math.Max(0, level));
		// per1 uses double the usual rates, reaching 0.493 at level 99, while per2 keeps the lower
		// set.
		float per1 = 0.0030f * Math.Min(20,     level) +
					 0.0040f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0050f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0060f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0070f * Math.Min(19, Math.Max(0, level - 80));
		float per2 = 0.0009f * Math.Min(20,     level) +
					 0.0012f * Math.Min(20, Math.Max(0, level - 20)) +
					 0.0015f * Math.Min(20, Math.Max(0, level - 40)) +
					 0.0018f * Math.Min(20, Math.Max(0, level - 60)) +
					 0.0021f * Math.Min(19, Math.Max(0, level - 80));
		
		LPCValue chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(3) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per1)) );
		ret.AsArray.Add(chi);
	
		chi = LPCValueFactory.CreateArray();
		chi.AsArray.Add( LPCValueFactory.Create(527) );
		chi.AsArray.Add( LPCValueFactory.Create( (int) (mhp * per2)) );
		ret.AsArray.Add(chi);
		return ret;
	}	
	// end of PLANTS
}
