/*
 * Fills LanguageManager's public static string fields with Chinese text. There is one method for
 * each group: five story scripts, the shop and the help screens. Nothing is returned or kept in
 * this class, and each method only assigns fields directly. LanguageManager.Initialize calls all
 * seven methods in its Chinese branch, then copies each story's clear, health-over, shame-over and
 * bonus-item fields into its lists. The methods write separate fields, so their order among
 * themselves does not matter, but all of them must finish before those lists are built.
 */
using UnityEngine;

/// <summary>
/// Has no fields of its own. Together, the seven methods assign every story, shop and help field
/// declared in LanguageManager, so none is left null after the Chinese branch of Initialize runs.
/// </summary>
public static class CHINA  {

    /// <summary>
    /// Sets story 1's dialogue WORD_1 to WORD_14 in the order they are numbered, then the four end
    /// fields. Each assignment names its field directly, so the number of lines written here must
    /// match the fields LanguageManager declares for story 1, or the code will not compile.
    /// </summary>
    public static void Init_Stroy_1() {
        LanguageManager.STR_STORY_1_WORD_1      = "周六下午，没别的事自己走在路上。";
        LanguageManager.STR_STORY_1_WORD_2      = "哦？这不是新来的实习老师吗？";
        LanguageManager.STR_STORY_1_WORD_3      = "您好！您要去哪里呢？";
        LanguageManager.STR_STORY_1_WORD_4      = "天啊，你好？嗯...我就是一个人逛逛。";
        LanguageManager.STR_STORY_1_WORD_5      = "一个人的话会很无聊的...我能陪您一起吗？";
        LanguageManager.STR_STORY_1_WORD_6      = "真的吗？那我得谢谢你啊。";
        LanguageManager.STR_STORY_1_WORD_7      = "噢噢！这是约会吗？好幸运！！";
        LanguageManager.STR_STORY_1_WORD_8      = "就这样愉快地聊着天，转眼间就到了一个人迹罕至幽静的地方。";
        LanguageManager.STR_STORY_1_WORD_9      = "啊！又出现了！";
        LanguageManager.STR_STORY_1_WORD_10     = "什么事啊？";
        LanguageManager.STR_STORY_1_WORD_11     = "很奇怪我周围总是有很多蚊子。严重的时候被吸了很多血还晕倒过。";
        LanguageManager.STR_STORY_1_WORD_12     = "这么严重吗....但这好像是个变亲近的好机会啊？";
        LanguageManager.STR_STORY_1_WORD_13     = "别担心，我会把它们都抓住的！";
        LanguageManager.STR_STORY_1_WORD_14     = "呃嗯？那，那好吧？";
        // These four end strings are copied into LanguageManager's lists at index 0, because story
        // 1 comes first. Changing them after Initialize has built the lists does not update the
        // list entries until Initialize runs again.
        LanguageManager.STR_STORY_CLEAR_1       = "太谢谢你了！这样每次蚊子出现的时候都得叫你了？";
        LanguageManager.STR_STORY_HEALTH_OVER_1 = "啊....啊快叫救护车...";
        LanguageManager.STR_STORY_SHAME_OVER_1  = "真是个坏家伙！对你太失望了！";
        LanguageManager.STR_STORY_BONUS_ITEM_1  = "老师的毛衣";

    }

    /// <summary>
    /// Story 2 uses the same layout as story 1: fourteen numbered lines followed by the four end
    /// fields. Its end strings land at index 1 of each list.
    /// </summary>
    public static void Init_Stroy_2() {
        LanguageManager.STR_STORY_2_WORD_1      = "好久没来公园慢跑了。";
        LanguageManager.STR_STORY_2_WORD_2      = "嗯？每次慢跑都能看到他。是每天都来慢跑的吗？";
        LanguageManager.STR_STORY_2_WORD_3      = "你好！经常在这见到你呢~？";
        LanguageManager.STR_STORY_2_WORD_4      = "？！啊.....";
        LanguageManager.STR_STORY_2_WORD_5      = "是这样啊....原来是我自作多情啊....ㅜㅜ";
        LanguageManager.STR_STORY_2_WORD_6      = "管他慢跑还是什么...回家吧.....";
        LanguageManager.STR_STORY_2_WORD_7      = "又害羞又郁闷，一个人凄凉地在公园里逛着。";
        LanguageManager.STR_STORY_2_WORD_8      = "嘎啊啊啊！";
        LanguageManager.STR_STORY_2_WORD_9      = "怎么了？！！";
        LanguageManager.STR_STORY_2_WORD_10     = "蚊子...蚊子追来了！";
        LanguageManager.STR_STORY_2_WORD_11     = "嗯？？";
        LanguageManager.STR_STORY_2_WORD_12     = "这里...我真的很喜欢来着....每次来都被蚊子欺负....每次都要逃跑....最终....还是追上了...";
        LanguageManager.STR_STORY_2_WORD_13     = "不是每天来慢跑而是每天在逃跑的呀？你...还有蚊子...真是厉害... --;";
        LanguageManager.STR_STORY_2_WORD_14     = "别担心！我会把它们都抓住的！";
        // The clear, health-over and shame-over lines are the three endings of a stage. The
        // bonus-item line names the reward tied to story 2.
        LanguageManager.STR_STORY_CLEAR_2       = "谢谢你..那个...以后我每次来公园的时候....能跟我一起吗？";
        LanguageManager.STR_STORY_HEALTH_OVER_2 = "再也...坚持不住了...";
        LanguageManager.STR_STORY_SHAME_OVER_2  = "你能帮助我，我很感谢....但这样不行啊！";
        LanguageManager.STR_STORY_BONUS_ITEM_2  = "慢跑少女的鞋";

    }

    /// <summary>
    /// Story 3 has fifteen numbered lines, one more than stories 1, 2 and 4. Code that steps
    /// through story 3's dialogue must include WORD_15.
    /// </summary>
    public static void Init_Stroy_3() {
        LanguageManager.STR_STORY_3_WORD_1      = "学校生活稀松平常，但是最近朋友脸色不好有点担心。";
        LanguageManager.STR_STORY_3_WORD_2      = "早上好~！有什么心事吗？你最近脸色都不太好。";
        LanguageManager.STR_STORY_3_WORD_3      = "嗯？！没...没什么，就是....";
        LanguageManager.STR_STORY_3_WORD_4      = "那个，中午的时候就我们两个人在学校后面，我跟你说好吗？";
        LanguageManager.STR_STORY_3_WORD_5      = "嗯？哦，好吧...没问题。";
        LanguageManager.STR_STORY_3_WORD_6      = "什么事呢？不会是....表白吧？！哎哎呀...不会吧.嘿嘿嘿..";
        LanguageManager.STR_STORY_3_WORD_7      = "那个...其实我...就是那个....";
        LanguageManager.STR_STORY_3_WORD_8      = "扑通！扑通！";
        LanguageManager.STR_STORY_3_WORD_9      = "..我家世代传下来的密封的坛子被打破了...";
        LanguageManager.STR_STORY_3_WORD_10     = "果然.....‘密封的坛子被打破了，所以我喜欢你。’没有这种说法吧…ㅠㅠ";
        LanguageManager.STR_STORY_3_WORD_11     = "但是....从那时候开始就到处出现蚊子困扰我！";
        LanguageManager.STR_STORY_3_WORD_12     = "果然！感觉就是这种事！";
        LanguageManager.STR_STORY_3_WORD_13     = "我给你抓。";
        LanguageManager.STR_STORY_3_WORD_14     = "什么？";
        LanguageManager.STR_STORY_3_WORD_15     = "我们是朋.友.所以我帮你抓。真的想全都抓到。";
        // Story 3's end strings become index 2 in each of LanguageManager's four lists.
        LanguageManager.STR_STORY_CLEAR_3       = "谢谢你！幸亏有你终于得救了！果然朋友最棒了！";
        LanguageManager.STR_STORY_HEALTH_OVER_3 = "呃哎哎哎....保健...老师...";
        LanguageManager.STR_STORY_SHAME_OVER_3  = "呃啊啊啊啊！！老师~！！！";
        LanguageManager.STR_STORY_BONUS_ITEM_3  = "朋友的丝袜";

    }

    /// <summary>
    /// Story 4 returns to fourteen numbered lines. Its end fields become index 3 in each list.
    /// </summary>
    public static void Init_Stroy_4() {
        LanguageManager.STR_STORY_4_WORD_1      = "放学后，我跟前辈两个人在美术室里画画。";
        LanguageManager.STR_STORY_4_WORD_2      = "呃呃.... 每次都跟“安卓”前辈两个人。没什么表情也没什么话。真是太尴尬了..ㅜㅜ";
        LanguageManager.STR_STORY_4_WORD_3      = "能去一下天台吗？我有话跟你说。";
        LanguageManager.STR_STORY_4_WORD_4      = "啊？好！我知道了！";
        LanguageManager.STR_STORY_4_WORD_5      = "要说什么呢？虽然不知道是什么，但可以确定不是表白！";
        LanguageManager.STR_STORY_4_WORD_6      = "你都知道吧。大家都叫我“安卓”。";
        LanguageManager.STR_STORY_4_WORD_7      = "啊？！不，不是的！那个，那不是不好的意思...";
        LanguageManager.STR_STORY_4_WORD_8      = "没关系，我就是安卓。";
        LanguageManager.STR_STORY_4_WORD_9      = "什么？！";
        LanguageManager.STR_STORY_4_WORD_10     = "我就长话短说了，最重要的就是蚊子机器人来破坏我了。";
        LanguageManager.STR_STORY_4_WORD_11     = "什么？！真的吗？！";
        LanguageManager.STR_STORY_4_WORD_12     = "其实从很久之前我就在观察你了。觉得你能保护我所以拜托你，帮我抓住蚊子机器人。";
        LanguageManager.STR_STORY_4_WORD_13     = "从刚才开始都说了些什么啊？！";
        LanguageManager.STR_STORY_4_WORD_14     = "来了。";
        LanguageManager.STR_STORY_CLEAR_4       = "谢谢你。果然观察是有意义的。还有...我喜欢你。";
        LanguageManager.STR_STORY_HEALTH_OVER_4 = "有什么东西...重要的东西被破坏了...";
        LanguageManager.STR_STORY_SHAME_OVER_4  = "要把你.....摧毁了...";
        LanguageManager.STR_STORY_BONUS_ITEM_4  = "安卓前辈的校服";

    }

    /// <summary>
    /// Story 5 is the longest script, with twenty-four numbered lines. Any loop or table that walks
    /// story dialogue needs to reach WORD_24 here.
    /// </summary>
    public static void Init_Stroy_5() {
        LanguageManager.STR_STORY_5_WORD_1      = "这里是我家附近的海边，现在是夏末所以没什么人。";
        LanguageManager.STR_STORY_5_WORD_2      = "呃哎哎哎哎~~~！！";
        LanguageManager.STR_STORY_5_WORD_3      = "怎么了？小朋友？迷路了吗？";
        LanguageManager.STR_STORY_5_WORD_4      = "说什么？我都21岁了！而且还在读博士！";
        LanguageManager.STR_STORY_5_WORD_5      = "呃呃...没想到脾气还挺大？因为是天才吗？";
        LanguageManager.STR_STORY_5_WORD_6      = "好，好。有什么事吗？";
        LanguageManager.STR_STORY_5_WORD_7      = "为了做试验....在研究室拿了样品出来....";
        LanguageManager.STR_STORY_5_WORD_8      = "都逃走了....呃啊啊啊~！！";
        LanguageManager.STR_STORY_5_WORD_9      = "怎么回事呢？";
        LanguageManager.STR_STORY_5_WORD_10     = "就是....太热了... .一会儿...就一会儿！进到海里....";
        LanguageManager.STR_STORY_5_WORD_11     = "真是疯狂的玩了。";
        LanguageManager.STR_STORY_5_WORD_12     = "什，什么啊那个表情！跟你说了我都21岁了！也，也不是很喜欢在水里玩！";
        LanguageManager.STR_STORY_5_WORD_13     = "好像跟21岁没什么关系啊。";
        LanguageManager.STR_STORY_5_WORD_14     = "是吧？";
        LanguageManager.STR_STORY_5_WORD_15     = "但，但是我真的只是玩了一会儿！！";
        LanguageManager.STR_STORY_5_WORD_16     = "感觉是个很疲劳的人呢。";
        LanguageManager.STR_STORY_5_WORD_17     = "啊啊！那里！那里！";
        LanguageManager.STR_STORY_5_WORD_18     = "呃啊！那是什么？快逃！！";
        LanguageManager.STR_STORY_5_WORD_19     = "无头苍蝇似的逃跑转眼间进到海边附近的树丛中。";
        LanguageManager.STR_STORY_5_WORD_20     = "嗬！嗬！那到底是什么东西？！";
        LanguageManager.STR_STORY_5_WORD_21     = "哈啊！哈啊！是‘蚊子母舰’。带着蚊子出去让它们出击收集血液。";
        LanguageManager.STR_STORY_5_WORD_22     = "为什么要做这个呢！";
        LanguageManager.STR_STORY_5_WORD_23     = "我也不知道！教授让我做的！";
        LanguageManager.STR_STORY_5_WORD_24     = "做好被教授训的准备吧！";
        // Story 5's end strings take the last slot, index 4, in each of the four lists Initialize
        // builds.
        LanguageManager.STR_STORY_CLEAR_5       = "呼..多亏你了。很可靠嘛~！要不要做我的助手啊？嗯哼♥";
        LanguageManager.STR_STORY_HEALTH_OVER_5 = "啊啊啊~！错了...梦想、希望、学位都...";
        LanguageManager.STR_STORY_SHAME_OVER_5  = "呀啊！变态萝莉控！！我要告你！";
        LanguageManager.STR_STORY_BONUS_ITEM_5  = "博士生的比基尼";
    }

    /// <summary>
    /// Sets nine item names and nine item descriptions. Each NAME_x field pairs with the CONTENT_x
    /// field that has the same suffix.
    /// </summary>
    public static void Init_Shop() {
        LanguageManager.STR_SHOP_NAME_PRO         = "PRO版本转换";
        // ToString("n0") formats the number with zero decimals and the current culture's group
        // separator. So 50000 becomes "50,000" under an English culture and "50.000" under German.
        // The digit grouping follows the device culture, not the Chinese text around it.
        LanguageManager.STR_SHOP_NAME_POINT_1000  = 50000.ToString("n0") + " 积分";
        LanguageManager.STR_SHOP_NAME_POINT_2000  = 500000.ToString("n0") + " 积分";
        LanguageManager.STR_SHOP_NAME_ELECTRO     = "电苍蝇拍";
        LanguageManager.STR_SHOP_NAME_BAT         = "棒球棒";
        LanguageManager.STR_SHOP_NAME_SPRAY       = "杀虫喷雾剂";
        LanguageManager.STR_SHOP_NAME_MISSILE     = "分导式导弹";
        LanguageManager.STR_SHOP_NAME_FLASH       = "记忆删除手电筒";
        LanguageManager.STR_SHOP_NAME_MEDIC       = "急救箱";

        // Each " \n-" starts a new line that begins with a dash, so the description shows one
        // point per line. The embedded 100000 goes through the same "n0" formatting, giving
        // "100,000" under an English culture.
        LanguageManager.STR_SHOP_CONTENT_PRO      = "-3位故事角色解锁 \n-去广告 \n-" + 100000.ToString("n0") + " 提供积分";
        // Built from the same number as STR_SHOP_NAME_POINT_1000, so the name and the description
        // show identical digit grouping under any culture.
        LanguageManager.STR_SHOP_CONTENT_POINT_1000 = "-" + 50000.ToString("n0") + " 购买积分";
        LanguageManager.STR_SHOP_CONTENT_POINT_2000 = "-" + 500000.ToString("n0") + " 购买积分";
        // This description has four dash-led lines, each joined by " \n-". Adding or removing a
        // point means keeping that separator so the layout stays one point per line.
        LanguageManager.STR_SHOP_CONTENT_ELECTRO  = "-比手更强的破坏力 \n-比手更广泛的攻击范围 \n-机器人蚊子，蚊子母舰为晕眩效果 \n-身体被击中的话羞耻感会增加";
        LanguageManager.STR_SHOP_CONTENT_BAT      = "-极强的破坏力 \n-与手同一攻击范围 \n-身体被击中，会消磨很多HP";
        // The spray and missile descriptions are written as opposites: each one lists the mosquito
        // types the other item does not affect.
        LanguageManager.STR_SHOP_CONTENT_SPRAY    = "-伤害画面上所有的普通、运动、分身蚊子 \n-机器人蚊子、蚊子母舰上没有效果";
        LanguageManager.STR_SHOP_CONTENT_MISSILE  = "-伤害画面上所有的机器人蚊子、蚊子母舰 \n-没有指定普通、运动、分身蚊子为目标";
        // The flash and medic descriptions are single lines with no "\n", so each shows as one
        // row.
        LanguageManager.STR_SHOP_CONTENT_FLASH    = "-使羞耻心初始化为0%";
        LanguageManager.STR_SHOP_CONTENT_MEDIC    = "-使HP恢复至50%";
    }

    /// <summary>
    /// Sets twenty-two help fields in four groups, marked by the prefixes HELP_1 to HELP_4. Each
    /// string opens with a ▣ marker and a title. Where details follow, they are placed on later
    /// lines with "\n".
    /// </summary>
    public static void Init_Help() {
        LanguageManager.HELP_1_STAGE_BAR     = "▣关卡值 \n -关卡值满后便可通关";
        LanguageManager.HELP_1_HP            = "▣体力到 \n -0时游戏结束";
        LanguageManager.HELP_1_SHAME         = "▣羞耻心 \n -碰触角色身体时上升 \n -满额时游戏结束";
        LanguageManager.HELP_1_PAUSE         = "▣暂停 / 首页";
        LanguageManager.HELP_1_ITEM          = "▣使用物品";

        // Group 2 has eight labels for the custom mode screen. Only the mode entry itself carries
        // a second, descriptive line.
        LanguageManager.HELP_2_CUSTOM_MODE   = "▣定制模式 \n -能够更改定制角色的表情、衣服、鞋、姿势等玩游戏的模式";
        LanguageManager.HELP_2_NAME          = "▣姓名输入框";
        LanguageManager.HELP_2_PLAY          = "▣定制游戏开始";
        LanguageManager.HELP_2_AD            = "▣观看广告后积分";
        LanguageManager.HELP_2_PART_LIST     = "▣零件目录";
        LanguageManager.HELP_2_PART_APPLY    = "▣零件购买";
        LanguageManager.HELP_2_PART_BUY      = "▣零件穿戴";
        LanguageManager.HELP_2_PART_CANCEL   = "▣零件解除";

        // Group 3 has four labels for the face editing screen. Again, only the first one has a
        // descriptive second line.
        LanguageManager.HELP_3_FACE_MODE     = "▣表情编辑画面 \n -可根据定制角色的状态、碰触的部位编辑表情的画面";
        LanguageManager.HELP_3_EMOTION       = "▣碰触部位及各状态的表情";
        LanguageManager.HELP_3_EYE_COLOR     = "▣眼睛颜色";
        LanguageManager.HELP_3_DEFAULT       = "▣初始化为默认表情";

        // Each mosquito entry puts its title, then speed, stamina, damage and trait on their own
        // lines, in that same order across all five entries.
        LanguageManager.HELP_4_MOS_NORMAL    = "▣普通蚊子 \n速度: 慢 \n体力: 非常弱 \n伤害力 : 非常低 \n特点: 吸血时稍作停止";
        LanguageManager.HELP_4_MOS_SPEED     = "▣运动蚊子 \n速度: 快 \n体力: 非常弱 \n伤害力 : 非常低 \n特点: 吸血时不作停止";
        LanguageManager.HELP_4_MOS_EGO       = "▣分身蚊子 \n速度: 慢 \n体力: 一般 \n伤害力 : 高 \n特点: 能生成3个以上分身，分身不吸血";
        LanguageManager.HELP_4_MOS_ROBOT     = "▣机器人蚊子 \n速度: 一般 \n体力: 强 \n伤害力 : 非常高 \n特点: 可在特定位置发射2个导弹，不吸血";
        LanguageManager.HELP_4_MOS_SHIP      = "▣蚊子母舰 \n速度: 无 \n体力: 非常强 \n伤害力 : 一般 \n特点: 每隔一段时间便派出3只舰载蚊子吸，。蚊子回来后可恢复体力。";

    }
}
