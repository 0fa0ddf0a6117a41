/*
 * Fills the static text fields of LanguageManager with Japanese strings. There is one method per
 * story chapter, holding its numbered dialogue lines, its clear, health-over and shame-over
 * messages and its bonus item name. Init_Shop sets shop item names and descriptions, and Init_Help
 * sets help-screen captions. Every method only assigns fields and reads nothing, so the methods
 * can run in any order, and calling one again writes the same values. A field ends up holding
 * whatever was assigned to it last, so any earlier text in these fields is replaced.
 */
using UnityEngine;

public static class JAPAN
{
    /// <summary>
    /// Sets WORD_1 through WORD_14 for story 1, then its three ending messages and bonus item name;
    /// each field name carries the story number.
    /// </summary>
    public static void Init_Stroy_1()
    {
        LanguageManager.STR_STORY_1_WORD_1 = "土曜の午後、特に用もなくひとりぶらついていた。";
        LanguageManager.STR_STORY_1_WORD_2 = "あれ？新しい教生先生じゃん？";
        LanguageManager.STR_STORY_1_WORD_3 = "こんにちは！こんなところでなにしてました？";
        LanguageManager.STR_STORY_1_WORD_4 = "あら、こんにちは。そうね…ひとり散歩してたの";
        LanguageManager.STR_STORY_1_WORD_5 = "一人じゃ寂しいとおもうんですけど…一緒にどうですか？";
        LanguageManager.STR_STORY_1_WORD_6 = "あらそう？そうしてくれるとありがたいわ。";
        LanguageManager.STR_STORY_1_WORD_7 = "おおっと！これってデート？やったぜ！！";
        LanguageManager.STR_STORY_1_WORD_8 = "楽しく話してたらいつの間にか人気のないところまで来てしまった。";
        LanguageManager.STR_STORY_1_WORD_9 = "きゃっ！また現れた！";
        LanguageManager.STR_STORY_1_WORD_10 = "どうしたんですか？";
        LanguageManager.STR_STORY_1_WORD_11 = "不思議にも私の周りにはいつも蚊が湧くのよ。ひどい時は血を吸われすぎて倒れてしまったこともあるの。";
        LanguageManager.STR_STORY_1_WORD_12 = "まさかね…でもこれって、もっと近づけるチャンスかも？";
        LanguageManager.STR_STORY_1_WORD_13 = "心配無用！オレが全部取ってみせます！";
        LanguageManager.STR_STORY_1_WORD_14 = "そ、そうしてくれる？";

        // The clear, health-over and shame-over fields sit outside the WORD sequence with the
        // story number as a suffix, so each story method sets its own three next to its dialogue.
        LanguageManager.STR_STORY_CLEAR_1 = "本当にありがとう！これからも蚊が出たら君にたのもうかしら？";
        LanguageManager.STR_STORY_HEALTH_OVER_1 = "あ…あ…早く救急車を呼んで…";
        LanguageManager.STR_STORY_SHAME_OVER_1 = "本当に悪い子ね！君にはがっかりしたわ！";

        LanguageManager.STR_STORY_BONUS_ITEM_1 = "先生のセーター";
    }
    /// <summary>
    /// Story 2 follows the same layout as story 1: fourteen WORD lines, three ending messages and a
    /// bonus item name.
    /// </summary>
    public static void Init_Stroy_2()
    {
        LanguageManager.STR_STORY_2_WORD_1 = "久しぶりに公園でジョギングでもすることにした。";
        LanguageManager.STR_STORY_2_WORD_2 = "ん？あの子はジョギングするたびに見かける子だな。毎日ジョギングでもしてるのかな？";
        LanguageManager.STR_STORY_2_WORD_3 = "おはよう！ここでよく会うね！";
        LanguageManager.STR_STORY_2_WORD_4 = "？！あ…";
        LanguageManager.STR_STORY_2_WORD_5 = "そうか…オレが一方的に見つめてただけだったのか…";
        LanguageManager.STR_STORY_2_WORD_6 = "ジョギングなんかもうやめた。帰ろっか。";
        LanguageManager.STR_STORY_2_WORD_7 = "恥ずかしく、うつな気分で一人寂しい公園を歩いていた時だった。";
        LanguageManager.STR_STORY_2_WORD_8 = "きゃああ！";
        LanguageManager.STR_STORY_2_WORD_9 = "なんだなんだ？！！";
        LanguageManager.STR_STORY_2_WORD_10 = "蚊に…蚊に追われてるんです！";
        LanguageManager.STR_STORY_2_WORD_11 = "ん？？";
        LanguageManager.STR_STORY_2_WORD_12 = "ここ…結構好きな場所なんですけど…来るたびに蚊にいじめられて…いつも逃げてたんですが…結局は…追いつかれたんです…";
        LanguageManager.STR_STORY_2_WORD_13 = "毎日ジョギングじゃなくて逃げてたのか。あんたも蚊も…すごいね…";
        LanguageManager.STR_STORY_2_WORD_14 = "心配するな！オレがとってみせる！";

        LanguageManager.STR_STORY_CLEAR_2 = "ありがとうございます…あの…これからも公園に来るとき…一緒に来てくれませんか？";
        LanguageManager.STR_STORY_HEALTH_OVER_2 = "もう…耐えられないの…";
        LanguageManager.STR_STORY_SHAME_OVER_2 = "助けてくれるのはいいけど…これはあんまりですよ！";
        LanguageManager.STR_STORY_BONUS_ITEM_2 = "ジョギング少女の靴";
    }
    /// <summary>
    /// Story 3 sets WORD_1 through WORD_15, one line more than stories 1, 2 and 4, so code that
    /// reads these fields per story has to account for the differing counts.
    /// </summary>
    public static void Init_Stroy_3()
    {
        LanguageManager.STR_STORY_3_WORD_1 = "いつもと変わらない学校生活だが、最近友達の顔色がよくないので、すこし心配だ。";
        LanguageManager.STR_STORY_3_WORD_2 = "おはよう～！なんかあった？ここ最近ずっと顔色悪いよ？";
        LanguageManager.STR_STORY_3_WORD_3 = "え？！あ…いや、あの…";
        LanguageManager.STR_STORY_3_WORD_4 = "あのね、二人きりでお話したいことがあるの…昼休みにね、校舎裏にきてくれる？";
        LanguageManager.STR_STORY_3_WORD_5 = "え？あ、うん…いいよ。";
        LanguageManager.STR_STORY_3_WORD_6 = "なんだろう？まさか…告白？！まさか…そんなはずないよね、へへっ";
        LanguageManager.STR_STORY_3_WORD_7 = "あのね、わたしね、実はね…";
        LanguageManager.STR_STORY_3_WORD_8 = "ドキッ！ドキッ！";
        LanguageManager.STR_STORY_3_WORD_9 = "…うちにある受け継がれてきた封印のツボを割ってしまったの…";
        LanguageManager.STR_STORY_3_WORD_10 = "やっぱりな…「封印のツボを割ってしまったの。だから君のこと好きなの」とかないよな…（TT）";
        LanguageManager.STR_STORY_3_WORD_11 = "でもね…あの時から急に蚊が湧き出して苦しめられてるの！";
        LanguageManager.STR_STORY_3_WORD_12 = "やっぱり！そういうことだっと思ってた！";
        LanguageManager.STR_STORY_3_WORD_13 = "とってやるよ。";
        LanguageManager.STR_STORY_3_WORD_14 = "え？";
        LanguageManager.STR_STORY_3_WORD_15 = "ト・モ・ダ・チだから、とってやるってんだよ。なんだか全部とっちゃいたい気分だ！";

        LanguageManager.STR_STORY_CLEAR_3 = "ありがとう！おかげで助かったの！やっぱり友達が一番よね！";
        LanguageManager.STR_STORY_HEALTH_OVER_3 = "ほえええ…保険…先生…";
        LanguageManager.STR_STORY_SHAME_OVER_3 = "うわああん！！せんせい～～！！";
        LanguageManager.STR_STORY_BONUS_ITEM_3 = "友達のストッキング";
    }
    /// <summary>
    /// Story 4 returns to fourteen WORD lines plus the usual ending messages and bonus item.
    /// </summary>
    public static void Init_Stroy_4()
    {
        LanguageManager.STR_STORY_4_WORD_1 = "放課後の美術部室で先輩と二人きりで絵を描いている。";
        LanguageManager.STR_STORY_4_WORD_2 = "うう…毎回｢アンドロイド｣先輩と二人きりとか…表情もないし口数も少ないし、気まずいよ…（泣）";
        LanguageManager.STR_STORY_4_WORD_3 = "ちょっと、屋上に行かないか？話したいことがある。";
        LanguageManager.STR_STORY_4_WORD_4 = "え？はい！分かりました！";
        LanguageManager.STR_STORY_4_WORD_5 = "何の話だろう…何だかわかんないけど、告白じゃないってことだけは確かだ！";
        LanguageManager.STR_STORY_4_WORD_6 = "知ってる。みんな、私のこと、｢アンドロイド｣って呼んでるのわ。";
        LanguageManager.STR_STORY_4_WORD_7 = "え？あ、いや、あの！それは、その！決して悪い意味ではなくて…";
        LanguageManager.STR_STORY_4_WORD_8 = "それでいい。本当にアンドロイドだし。";
        LanguageManager.STR_STORY_4_WORD_9 = "え、えええええ！？いきなり！？";
        // The enemy name in this line is the same term the shop and help texts use for one enemy
        // type, so renaming it here alone would leave the texts inconsistent.
        LanguageManager.STR_STORY_4_WORD_10 = "詳細は話せない。それより問題は、「ロボット蚊」が私を壊しに来るってことだ。";
        LanguageManager.STR_STORY_4_WORD_11 = "え！？まじっすか！？";
        LanguageManager.STR_STORY_4_WORD_12 = "実はずっと前からお前のことを見守っていた。私のこと、守ってくれると判断して頼む。「ロボット蚊」を駆除して欲しい。";
        LanguageManager.STR_STORY_4_WORD_13 = "さっきから一体何の話をしてんすか！？";
        LanguageManager.STR_STORY_4_WORD_14 = "来た。";

        LanguageManager.STR_STORY_CLEAR_4 = "ありがとう。やはり、見守った甲斐があった。そして…お前のこと、好きだ。";
        LanguageManager.STR_STORY_HEALTH_OVER_4 = "何か…大切なもノが壊れテしまった…";
        LanguageManager.STR_STORY_SHAME_OVER_4 = "こワして…やる…";
        LanguageManager.STR_STORY_BONUS_ITEM_4 = "アンドロイド先輩の制服";
    }
    /// <summary>
    /// Story 5 is the longest, with WORD_1 through WORD_24, so it relies on LanguageManager having
    /// fields up to WORD_24 for this story.
    /// </summary>
    public static void Init_Stroy_5()
    {
        LanguageManager.STR_STORY_5_WORD_1 = "ここは近所の海辺。夏も終わりなので人は少ない。";
        LanguageManager.STR_STORY_5_WORD_2 = "ふえ〜〜〜ん";
        LanguageManager.STR_STORY_5_WORD_3 = "どうしたの？お嬢ちゃん？道に迷った？";
        // The age 21 written here appears again in WORD_12 and WORD_13, so the three lines have to
        // change together.
        LanguageManager.STR_STORY_5_WORD_4 = "なんだと！？これでも21なんだよ！しかも博士課程だ！";
        LanguageManager.STR_STORY_5_WORD_5 = "うう…見た目とは裏腹に気が強いな。天才様ってか。";
        LanguageManager.STR_STORY_5_WORD_6 = "そうですか…で？何かあったんですか？";
        LanguageManager.STR_STORY_5_WORD_7 = "テストしよっと…サンプルをラボから持ち出したのは良かったんだけど…";
        LanguageManager.STR_STORY_5_WORD_8 = "全部逃げられちゃったよ…うわあああん！";
        LanguageManager.STR_STORY_5_WORD_9 = "逃げられた？";
        LanguageManager.STR_STORY_5_WORD_10 = "あまりにも…暑すぎてさ…ちょっとだけ、ほんのちょっとだけ！海に潜ってたんだけど…";
        LanguageManager.STR_STORY_5_WORD_11 = "結構遊んでんじゃん。";
        LanguageManager.STR_STORY_5_WORD_12 = "なな、なんだよ、その顔は！これでも21なんだぞ！み、水遊びなんかちっとも楽しくないんだから！";
        LanguageManager.STR_STORY_5_WORD_13 = "21でも別にいいと思うんですが。";
        LanguageManager.STR_STORY_5_WORD_14 = "だよね？";
        LanguageManager.STR_STORY_5_WORD_15 = "いや、で、でも！ほんのちょっとしか遊んでないから！";
        LanguageManager.STR_STORY_5_WORD_16 = "なんだか疲れるな。";
        LanguageManager.STR_STORY_5_WORD_17 = "ああっ！あれ！あれ！";
        LanguageManager.STR_STORY_5_WORD_18 = "うわっ！なんだありゃ！逃げよ！";
        LanguageManager.STR_STORY_5_WORD_19 = "逃げるのに夢中になってて、気づいたら海辺近くの森の中にいた。";
        LanguageManager.STR_STORY_5_WORD_20 = "はぁ、はぁ、一体なんなんすかありゃ？！";
        // This ship's name recurs in the shop descriptions for the racket, spray and missile and
        // in HELP_4_MOS_SHIP, so it has to be spelled identically everywhere.
        LanguageManager.STR_STORY_5_WORD_21 = "ハァ！ハァ！「蚊戦艦モギ」だよ！蚊を乗せて、必要だと降ろして血を吸わせてるんだ";
        LanguageManager.STR_STORY_5_WORD_22 = "なんであんなもん作ったんですか！？";
        LanguageManager.STR_STORY_5_WORD_23 = "分かんないよ！教授に言われたんだよ！";
        LanguageManager.STR_STORY_5_WORD_24 = "その教授に怒られる覚悟決めろよ！";

        LanguageManager.STR_STORY_CLEAR_5 = "ふぅ…おかげで助かったよ。頼もしいね！ボクの助手になってみない？うふ♥";
        LanguageManager.STR_STORY_HEALTH_OVER_5 = "ああああ〜もうおしまいだ…何もかも卒業もおしまいだぁ…";
        LanguageManager.STR_STORY_SHAME_OVER_5 = "いやぁ！この変態ロリコンめ！訴えてやる！";
        LanguageManager.STR_STORY_BONUS_ITEM_5 = "博士のビキニ";
    }
    /// <summary>
    /// Builds shop item names and descriptions; several of them embed formatted numbers rather than
    /// literal digits.
    /// </summary>
    public static void Init_Shop()
    {
        LanguageManager.STR_SHOP_NAME_PRO = "プロバージョン";
        // "n0" formats with group separators and no decimal places, using the current culture, so
        // 50000 becomes "50,000" under an English culture and "50.000" under a culture that groups
        // with dots; " ポイント" is appended after it.
        LanguageManager.STR_SHOP_NAME_POINT_1000 = 50000.ToString("n0") + " ポイント";
        LanguageManager.STR_SHOP_NAME_POINT_2000 = 500000.ToString("n0") + " ポイント";
        LanguageManager.STR_SHOP_NAME_ELECTRO = "電撃ラケット";
        LanguageManager.STR_SHOP_NAME_BAT = "バット";
        LanguageManager.STR_SHOP_NAME_SPRAY = "殺虫スプレー";
        LanguageManager.STR_SHOP_NAME_MISSILE = "誘導ミサイル";
        LanguageManager.STR_SHOP_NAME_FLASH = "記憶除去フラッシュ";
        LanguageManager.STR_SHOP_NAME_MEDIC = "救急箱";

        // Each "\n" starts a new display line and each line begins with "-"; the space before "\n"
        // stays as a trailing space. The amount 100000 goes through the same "n0" formatting and
        // becomes "100,000" under an English culture.
        LanguageManager.STR_SHOP_CONTENT_PRO = "-ストーリーキャラクター３人アンロック \n-広告なし \n-" + 100000.ToString("n0") + " ポイントの提供";
        // These amounts have to match STR_SHOP_NAME_POINT_1000 and STR_SHOP_NAME_POINT_2000, which
        // show the same 50000 and 500000 values in the item name.
        LanguageManager.STR_SHOP_CONTENT_POINT_1000 = "-" + 50000.ToString("n0") + " ポイントの購入";
        LanguageManager.STR_SHOP_CONTENT_POINT_2000 = "-" + 500000.ToString("n0") + " ポイントの購入";
        // The enemy names listed in these descriptions match the titles in HELP_4, which keeps the
        // shop and help screens describing the same enemy types.
        LanguageManager.STR_SHOP_CONTENT_ELECTRO = "-素手より強いダメージ \n-素手より広い攻撃範囲 \n-ロボット蚊、蚊戦艦モギにはスタン効果 \n-体に当たった時、羞恥心が大きく増加";
        LanguageManager.STR_SHOP_CONTENT_BAT = "-特大ダメージ \n-素手と同じ攻撃範囲 \n-体に触れるとHPが激しく減少";
        LanguageManager.STR_SHOP_CONTENT_SPRAY = "-画面上の全てのふつうの蚊、スポーツ蚊、分身する蚊にダメージ \n-ロボット蚊、蚊戦艦モギには効果なし";
        LanguageManager.STR_SHOP_CONTENT_MISSILE = "-画面上の全てのロボット蚊、蚊戦艦モギにダメージ \n-ふつうの蚊、スポーツ蚊、分身する蚊はターゲットにならない";
        // The 0% and 50% figures in these two descriptions are literal text, and nothing in this
        // method links them to a numeric setting.
        LanguageManager.STR_SHOP_CONTENT_FLASH = "-羞恥心を0%にリセット";
        LanguageManager.STR_SHOP_CONTENT_MEDIC = "-HPの50%回復";
    }
    /// <summary>
    /// Sets help captions grouped by the prefixes HELP_1 to HELP_4. Each caption starts with the
    /// "▣" marker and a title, and any detail follows on lines separated by "\n".
    /// </summary>
    public static void Init_Help()
    {
        LanguageManager.HELP_1_STAGE_BAR = "▣ステージバー \n-満タンになるとステージクリア";
        // The space after "\n" stays in the text, so the detail lines here and in HELP_1_SHAME
        // begin with a space, unlike HELP_1_STAGE_BAR.
        LanguageManager.HELP_1_HP = "▣HP \n -0になるとゲームオーバー";
        LanguageManager.HELP_1_SHAME = "▣羞恥心 \n -キャラクターの体に触れる度に上がる \n -満タンになるとゲームオーバー";
        LanguageManager.HELP_1_PAUSE = "▣ポーズ/メイン画面";
        LanguageManager.HELP_1_ITEM = "▣アイテムの使用";

        // Only the first caption in each of HELP_2 and HELP_3 has a "\n" description line; the
        // rest are single-line titles.
        LanguageManager.HELP_2_CUSTOM_MODE = "▣カスタムモード \n-カスタムキャラクターの顔･服･靴･ポーズなどを変えて本編がプレイできるモード";
        LanguageManager.HELP_2_NAME = "▣名前の入力";
        LanguageManager.HELP_2_PLAY = "▣カスタムプレイ開始";
        LanguageManager.HELP_2_AD = "▣広告視聴後ポイント";
        LanguageManager.HELP_2_PART_LIST = "▣パーツリスト";
        LanguageManager.HELP_2_PART_APPLY = "▣パーツの購入";
        LanguageManager.HELP_2_PART_BUY = "▣パーツの適用";
        LanguageManager.HELP_2_PART_CANCEL = "▣パーツの解除";

        LanguageManager.HELP_3_FACE_MODE = "▣顔の編集 \n-カスタムキャラクターの状態別、触れる部分別の顔が編集できる";
        LanguageManager.HELP_3_EMOTION = "▣触れる部分別・状態別の顔";
        LanguageManager.HELP_3_EYE_COLOR = "▣目の色";
        LanguageManager.HELP_3_DEFAULT = "▣デフォルト顔にリセット";

        // Every HELP_4 entry uses the same five lines: a title, then speed, HP, attack and a
        // trait, each written as a label and value joined by a half-width colon.
        LanguageManager.HELP_4_MOS_NORMAL = "▣ふつうの蚊 \nスピード:遅 \n体力:低 \n攻撃力:弱 \n特徴:吸血の間はちょっと止まる";
        LanguageManager.HELP_4_MOS_SPEED = "▣スポーツ蚊 \nスピード:早 \n体力:低 \n攻撃力:弱 \n特徴:吸血の間も止まらない";
        // The counts in this entry and the next two, for clones, missiles and mosquitoes released,
        // are plain text and are not read from any value in this method.
        LanguageManager.HELP_4_MOS_EGO = "▣分身する蚊 \nスピード:中 \n体力:中 \n攻撃力:強 \n特徴:３つの分身を作り出す。分身は吸血しない";
        LanguageManager.HELP_4_MOS_ROBOT = "▣ロボット蚊 \nスピード:中 \n体力:高 \n攻撃力:最強 \n特徴:特定位置に2つのミサイルを発射。吸血しない";
        LanguageManager.HELP_4_MOS_SHIP = "▣蚊戦艦モギ \nスピード:無 \n体力:最高 \n攻撃力:中 \n特徴:一定時間ごとに3匹の蚊を出し吸血させる。蚊が帰ると体力が回復する";
    }
}
