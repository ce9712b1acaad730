/// <summary>
/// 游戏中显示给玩家的文字
/// </summary>
public class L
{
    /// <summary>
    /// These are plain static fields rather than const or readonly, so any text can be reassigned
    /// at run time. The first group holds UI and startup messages, such as the quit confirmation
    /// and the server-list and connection failures.
    /// </summary>
    public static string ACTIVITYUI_MENU_1 = "活动中心";
    public static string App_1 = "确定要退出游戏吗？";
    public static string CmdLoginAAA_1 = "正在登录，请稍候……";
    public static string GameInitCtr_1 = "获取服务器列表失败";
    public static string GameInitCtr_2 = "无法连接服务器，请检查网络后重新启动游戏。";
    /// <summary>
    /// The two update texts: a prompt that offers the update, and the notice that declining it ends
    /// the game.
    /// </summary>
    public static string VER_UPDATE_CLUE2 = "发现新版本，是否立即更新？";
    public static string VER_CANCEL = "必须更新到最新版本才能继续游戏，游戏即将退出。";

    /// <summary>
    /// Pieces for a pet's talent description: a label, a filled and an empty star, a newline, and
    /// two templates whose {0} takes the current level and the requirement for the next level.
    /// </summary>
    public static string CALC_PET_EVALUATION_DESC_1 = "天赋：";
    public static string CALC_PET_EVALUATION_DESC_2 = "★";
    public static string CALC_PET_EVALUATION_DESC_3 = "☆";
    public static string CALC_PET_EVALUATION_DESC_4 = "\n";
    public static string CALC_PET_EVALUATION_DESC_5 = "当前天赋等级：{0}\n";
    public static string CALC_PET_EVALUATION_DESC_6 = "提升到下一级需要：{0}\n";
    /// <summary>
    /// The phrases from here on run from no talent up to perfect. The odd-numbered ones from 9 to
    /// 25 close a sentence that the preceding opening began, so _8 is followed by _9.
    /// </summary>
    public static string CALC_PET_EVALUATION_DESC_7 = "尚未觉醒天赋。";
    public static string CALC_PET_EVALUATION_DESC_8 = "天赋初显，";
    public static string CALC_PET_EVALUATION_DESC_9 = "成长略有提升。";
    public static string CALC_PET_EVALUATION_DESC_10 = "天赋渐露，";
    public static string CALC_PET_EVALUATION_DESC_11 = "成长小幅提升。";
    public static string CALC_PET_EVALUATION_DESC_12 = "天赋不俗，";
    public static string CALC_PET_EVALUATION_DESC_13 = "成长有所提升。";
    public static string CALC_PET_EVALUATION_DESC_14 = "天赋良好，";
    public static string CALC_PET_EVALUATION_DESC_15 = "成长明显提升。";
    public static string CALC_PET_EVALUATION_DESC_16 = "天赋出众，";
    public static string CALC_PET_EVALUATION_DESC_17 = "成长大幅提升。";
    public static string CALC_PET_EVALUATION_DESC_18 = "天赋优秀，";
    public static string CALC_PET_EVALUATION_DESC_19 = "全面提升成长。";
    public static string CALC_PET_EVALUATION_DESC_20 = "天赋卓越，";
    public static string CALC_PET_EVALUATION_DESC_21 = "成长远超同类。";
    public static string CALC_PET_EVALUATION_DESC_22 = "天赋超群，";
    public static string CALC_PET_EVALUATION_DESC_23 = "成长极为可观。";
    public static string CALC_PET_EVALUATION_DESC_24 = "天赋非凡，";
    public static string CALC_PET_EVALUATION_DESC_25 = "成长接近极限。";
    public static string CALC_PET_EVALUATION_DESC_26 = "天赋已臻完美。";

    /// <summary>
    /// Header for skill recommendations; {0} takes a name.
    /// </summary>
    public static string CALC_PET_SKILL_RECOMMEND_DESC_1 = "{0}的技能推荐：\n";
    /// <summary>
    /// In these lines {1} comes before {0}, so string.Format's second argument is printed first.
    /// The wording repeats across numbers, so the number, not the text, selects the entry.
    /// </summary>
    public static string CALC_PET_SKILL_RECOMMEND_DESC_2 = "{1}推荐{0}攻击技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_3 = "{1}推荐{0}防御技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_4 = "{1}推荐{0}攻防技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_5 = "{1}推荐{0}防御回复技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_6 = "{1}推荐{0}攻击技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_7 = "{1}推荐{0}防御技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_8 = "{1}推荐{0}攻击回复技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_9 = "{1}推荐{0}防御回复技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_10 = "{1}推荐{0}攻击技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_11 = "{1}推荐{0}防御技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_12 = "{1}推荐{0}攻防技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_13 = "{1}推荐{0}防御回复技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_14 = "{1}推荐{0}攻击技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_15 = "{1}推荐{0}攻防技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_16 = "{1}推荐{0}攻击回复技能\n";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_17 = "{1}推荐{0}防御回复技能\n";
    /// <summary>
    /// Type names for the five recommendation styles.
    /// </summary>
    public static string CALC_PET_SKILL_RECOMMEND_DESC_22 = "攻击型";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_23 = "防御型";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_24 = "均衡型";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_25 = "攻击回复型";
    public static string CALC_PET_SKILL_RECOMMEND_DESC_26 = "防御回复型";
}
