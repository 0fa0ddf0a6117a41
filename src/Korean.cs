/*
 * Fills LanguageManager's static string fields with Korean text. There is one method per story,
 * each setting that story's dialogue lines, its three ending lines and its bonus item name, plus
 * one method for shop labels and one for help captions. Each method only assigns fields and reads
 * nothing, so a repeated call rewrites the same fields with the same text. StoryData_1 copies the
 * STR_STORY_1 fields when it builds its word list, so Init_Stroy_1 has to run before that or the
 * list holds whatever the fields had before.
 */
using UnityEngine;

/// <summary>
/// Stateless holder for the Korean setters; all its state lives in LanguageManager, which other
/// language classes can overwrite by assigning the same fields.
/// </summary>
public static class KOREAN
{
	 /// <summary>
	 /// Sets WORD_1 to WORD_14 in the order StoryData_1.Init_Words_Story reads them, so list index
	 /// 0 holds WORD_1. Speaker and kind are not stored here; StoryData_1 pairs each string with a
	 /// WORD_KIND, making WORD_1 narration and WORD_2 a player thought.
	 /// </summary>
	 public static void Init_Stroy_1()
	{
		LanguageManager.STR_STORY_1_WORD_1 = "토요일 오후, 딱히 할 일도 없이 혼자 거리를 걷고 있다.";
		LanguageManager.STR_STORY_1_WORD_2 = "어? 새로 오신 교생 선생님이잖아?";
		LanguageManager.STR_STORY_1_WORD_3 = "안녕하세요! 어디 가시는 길이세요?";
		LanguageManager.STR_STORY_1_WORD_4 = "어머, 안녕? 음... 난 그냥 혼자 돌아다니는 중이야.";
		LanguageManager.STR_STORY_1_WORD_5 = "혼자는 심심하실 텐데.... 저도 같이 있어도 될까요?";
		LanguageManager.STR_STORY_1_WORD_6 = "그래? 그래주면 나야 고맙지";
		LanguageManager.STR_STORY_1_WORD_7 = "오옷! 이건 데이트? 럭키!!";
		LanguageManager.STR_STORY_1_WORD_8 = "즐거운 대화를 나누다 보니 어느새 아무도 없는 한적한 곳까지 오게 되었다.";
		LanguageManager.STR_STORY_1_WORD_9 = "앗! 또 나타났어!";
		LanguageManager.STR_STORY_1_WORD_10 = "무슨 일이세요?";
		LanguageManager.STR_STORY_1_WORD_11 = "이상하게 내 주변엔 항상 모기가 극성이야. 심할 땐 피를 너무 많이 빨려서 쓰러질 때도 있어.";
		LanguageManager.STR_STORY_1_WORD_12 = "설마 그 정도까지.... 그래도 더 가까워질 기회 같은데?";
		LanguageManager.STR_STORY_1_WORD_13 = "걱정 마세요. 제가 다 잡아 드릴게요!";
		LanguageManager.STR_STORY_1_WORD_14 = "으응? 그, 그래줄래?";
		
		// One line per ending, suffixed by story number rather than line number: clear, health
		// over and shame over.
		LanguageManager.STR_STORY_CLEAR_1 = "너무 고마워! 이제 모기가 나타날 때마다 널 불러야겠는걸?";
		LanguageManager.STR_STORY_HEALTH_OVER_1 = "아.... 아 빨리 구급차를 불러줘...";
		LanguageManager.STR_STORY_SHAME_OVER_1 = "진짜 나쁜 애네! 너한테 정말 실망했어!";
		
		// The bonus item is a plain display name; nothing in this method ties it to an item
		// record.
		LanguageManager.STR_STORY_BONUS_ITEM_1 = "선생님의 스웨터";
	}
	
	 /// <summary>
	 /// Story 2 fills the same slots as story 1: fourteen lines, three endings and one item name,
	 /// under the _2 suffix.
	 /// </summary>
	 public static void Init_Stroy_2()
	{
		LanguageManager.STR_STORY_2_WORD_1 = "오랜만에 공원에 조깅을 나왔다.";
		LanguageManager.STR_STORY_2_WORD_2 = "응? 쟤는 조깅 할 때 마다 보는군. 매일매일 조깅을 하는 건가?";
		LanguageManager.STR_STORY_2_WORD_3 = "안녕! 여기서 자주 보네~?";
		LanguageManager.STR_STORY_2_WORD_4 = "?! 아.....";
		LanguageManager.STR_STORY_2_WORD_5 = "그렇군.... 나만 쟤를 봐왔던 거로군....ㅠㅠ";
		LanguageManager.STR_STORY_2_WORD_6 = "조깅이고 뭐고...집에나 가자.....";
		LanguageManager.STR_STORY_2_WORD_7 = "부끄럽기도 하고 울적하기도 한 기분으로 쓸쓸한 공원을 걷고 있다.";
		LanguageManager.STR_STORY_2_WORD_8 = "꺄아아악!";
		LanguageManager.STR_STORY_2_WORD_9 = "무슨 일이야?!!";
		LanguageManager.STR_STORY_2_WORD_10 = "모기가... 모기가 쫓아와요!";
		LanguageManager.STR_STORY_2_WORD_11 = "응??";
		LanguageManager.STR_STORY_2_WORD_12 = "여기... 정말 좋아하는 장소인데.... 올 때마다 모기가 괴롭혀서.... 매번 도망쳐 다녔는데.... 결국.... 따라잡혔어요...";
		LanguageManager.STR_STORY_2_WORD_13 = "매일 조깅 했던 게 아니라 도망 다녔던 거였어? 너나... 모기나... 정말 대단하다... --;";
		LanguageManager.STR_STORY_2_WORD_14 = "걱정 마! 내가 다 잡아 줄게!";
		
		LanguageManager.STR_STORY_CLEAR_2 = "고마워요.. 저기... 공원에 올 때 마다.... 같이 와주실래요?";
		LanguageManager.STR_STORY_HEALTH_OVER_2 = "더는...버틸 수가 없어...";
		LanguageManager.STR_STORY_SHAME_OVER_2 = "도와주는건 고마운데....이건 아니잖아요!";
		
		LanguageManager.STR_STORY_BONUS_ITEM_2 = "조깅 소녀의 신발";
	}

	 /// <summary>
	 /// Story 3 sets fifteen lines instead of fourteen, so whatever reads its words must expect
	 /// WORD_15.
	 /// </summary>
	 public static void Init_Stroy_3()
	{
		LanguageManager.STR_STORY_3_WORD_1 = "여느 때와 다름없는 학교생활이지만, 최근 친구의 얼굴이 어두워 조금 걱정이 된다.";
		LanguageManager.STR_STORY_3_WORD_2 = "좋은 아침~! 무슨 걱정 있어? 요즘 계속 안 좋아 보여.";
		LanguageManager.STR_STORY_3_WORD_3 = "응?! 아... 아니, 그게....";
		LanguageManager.STR_STORY_3_WORD_4 = "저기, 점심시간에 학교 뒤편에서 둘이서만 얘기할 수 있을까?";
		LanguageManager.STR_STORY_3_WORD_5 = "응? 어, 그래... 문제 없어.";
		LanguageManager.STR_STORY_3_WORD_6 = "무슨 일이지? 설마.... 고백?! 에에이... 설마 그럴 리 없겠지. 헤헤헤..";
		LanguageManager.STR_STORY_3_WORD_7 = "저기... 사실 나... 있잖아....";
		LanguageManager.STR_STORY_3_WORD_8 = "두근! 두근!";
		LanguageManager.STR_STORY_3_WORD_9 = "...우리 집에 대대로 물려오던 봉인된 항아리를 깨버렸어...";
		LanguageManager.STR_STORY_3_WORD_10 = "역시.....'봉인된 항아리를 깨버렸어. 그래서 널 좋아해.' 이런 얘긴 없겠지...ㅠㅠ";
		LanguageManager.STR_STORY_3_WORD_11 = "그런데.... 그때부터 갑자기 모기가 여기저기 나타나서 괴롭히기 시작해!";
		LanguageManager.STR_STORY_3_WORD_12 = "역시! 왠지 그런 얘기 일 것 같았어!";
		LanguageManager.STR_STORY_3_WORD_13 = "잡아줄게.";
		LanguageManager.STR_STORY_3_WORD_14 = "에?";
		
		// WORD_15 exists for this story and for story 5 (which goes up to WORD_24), not for
		// stories 1, 2 and 4.
		LanguageManager.STR_STORY_3_WORD_15 = "친.구.니까 잡아 준다고. 정말 왠지 다 잡아버리고 싶은 기분이야!";	
		
		LanguageManager.STR_STORY_CLEAR_3 = "고마워! 덕분에 살았어! 역시 친구가 최고야!";
		LanguageManager.STR_STORY_HEALTH_OVER_3 = "흐에에에.... 양호...선생님...";
		LanguageManager.STR_STORY_SHAME_OVER_3 = "으아아아앙!! 선생님~~!!!";
		
		LanguageManager.STR_STORY_BONUS_ITEM_3 = "친구의 스타킹";
	}
	
	/// <summary>
	/// Story 4 sets fourteen lines, three endings and an item name, like stories 1 and 2.
	/// </summary>
	public static void Init_Stroy_4()
	{
		LanguageManager.STR_STORY_4_WORD_1 = "방과 후, 미술부실에서 선배와 단둘이 그림을 그리고 있다.";
		LanguageManager.STR_STORY_4_WORD_2 = "으윽.... 매번 '안드로이드' 선배와 단둘이 라니. 표정도 말도 별로 없고. 너무 불편한 사람이야..ㅜㅜ";
		LanguageManager.STR_STORY_4_WORD_3 = "잠깐 옥상으로 나갈래? 할 얘기가 있어.";
		LanguageManager.STR_STORY_4_WORD_4 = "네? 네! 알겠습니다!";
		LanguageManager.STR_STORY_4_WORD_5 = "무슨 얘기일까? 뭔진 몰라도 고백이 아니라는 건 확신할 수 있어!";
		LanguageManager.STR_STORY_4_WORD_6 = "알고 있어. 다들 날 '안드로이드'라 부른다는걸.";
		LanguageManager.STR_STORY_4_WORD_7 = "네?! 아, 아니 그건! 그, 그게 나쁜 뜻이 아니라......";
		LanguageManager.STR_STORY_4_WORD_8 = "괜찮아. 난 안드로이드 인걸.";
		LanguageManager.STR_STORY_4_WORD_9 = "에에엑?!";
		LanguageManager.STR_STORY_4_WORD_10 = "자세한 사항은 말해 줄 수 없어. 중요한 건 모기 로봇이 날 파괴하러 온다는 거야.";
		LanguageManager.STR_STORY_4_WORD_11 = "네?! 정말요?!";
		LanguageManager.STR_STORY_4_WORD_12 = "사실 오래전부터 널 지켜봤어. 네가 날 보호해 줄 수 있을 거라 판단돼서 부탁하는 거야. 모기 로봇을 잡아줘.";
		LanguageManager.STR_STORY_4_WORD_13 = "아까부터 대체 무슨 얘길 하는 거예요?!";
		LanguageManager.STR_STORY_4_WORD_14 = "왔다.";
		
		LanguageManager.STR_STORY_CLEAR_4 = "고마워. 역시 지켜본 보람이 있네. 그리고... 널 좋아해.";
		LanguageManager.STR_STORY_HEALTH_OVER_4 = "무엇인가... 소중한 것이 파괴되어 버렸어...";
		LanguageManager.STR_STORY_SHAME_OVER_4 = "널..... 부숴버리겠어...";
		
		LanguageManager.STR_STORY_BONUS_ITEM_4 = "안드로이드 선배의 교복";
	}
	
	 /// <summary>
	 /// Story 5 is the longest, with twenty-four lines in WORD_1 to WORD_24 before its endings and
	 /// item.
	 /// </summary>
	 public static void Init_Stroy_5()
	{
		LanguageManager.STR_STORY_5_WORD_1 = "여긴 집 근처에 있는 해변. 이제 늦여름이라 그런지 사람은 거의 없다.";
		LanguageManager.STR_STORY_5_WORD_2 = "흐에에에엥~~~!!";
		LanguageManager.STR_STORY_5_WORD_3 = "무슨 일이니? 꼬마야? 길 잃었어?";
		LanguageManager.STR_STORY_5_WORD_4 = "뭐라고? 이래 봬도 21살이라고! 심지어 박사과정이란 말이야!";
		LanguageManager.STR_STORY_5_WORD_5 = "으윽... 보기보다 성깔 있는걸? 천재라 그런가?";
		LanguageManager.STR_STORY_5_WORD_6 = "그, 그래요. 무슨 일이세요?";
		LanguageManager.STR_STORY_5_WORD_7 = "테스트하려고.... 연구실에서 샘플을 가져 나왔는데....";
		LanguageManager.STR_STORY_5_WORD_8 = "다 도망 가버렸어....으아아앙~!!";
		LanguageManager.STR_STORY_5_WORD_9 = "어쩌다가요?";
		LanguageManager.STR_STORY_5_WORD_10 = "그게.... 너무 더워서... .잠깐... 아주 잠깐! 바다에 들어가 있었는데....";
		LanguageManager.STR_STORY_5_WORD_11 = "실컷 놀았구만.";
		LanguageManager.STR_STORY_5_WORD_12 = "뭐, 뭐야 그 표정은! 이래 봬도 나 21살이라고! 무, 물에서 노는 건 딱히 즐겁지 않단 말이야!";
		LanguageManager.STR_STORY_5_WORD_13 = "21살이라도 상관없을 것 같은데요.";
		LanguageManager.STR_STORY_5_WORD_14 = "역시 그렇지?";
		LanguageManager.STR_STORY_5_WORD_15 = "그, 그래도 난 아주 잠깐만 놀았다고!!";
		
		LanguageManager.STR_STORY_5_WORD_16 = "왠지 피곤한 사람이군.";
		LanguageManager.STR_STORY_5_WORD_17 = "아앗! 저기! 저기에!";
		LanguageManager.STR_STORY_5_WORD_18 = "으악! 저게 뭐지? 어서 도망가요!!";
		LanguageManager.STR_STORY_5_WORD_19 = "정신없이 도망가다 보니 어느새 해변 근처 숲 속으로 들어와 버렸다.";
		LanguageManager.STR_STORY_5_WORD_20 = "헉! 헉! 대체 저게 뭐예요?!";
		LanguageManager.STR_STORY_5_WORD_21 = "하악! 하악! '모기 모함'이야. 모기를 싣고 다니다가 출격 시켜서 피를 모아.";
		LanguageManager.STR_STORY_5_WORD_22 = "그딴 걸 왜 만든 거예요!";
		LanguageManager.STR_STORY_5_WORD_23 = "나도 몰라! 교수님이 시켰다고!";
		LanguageManager.STR_STORY_5_WORD_24 = "교수님한테 혼날 각오해요!";
		
		// The ♥ is a literal character in the string, so the font used to show clear lines must
		// contain it.
		LanguageManager.STR_STORY_CLEAR_5 = "휴우.. 덕분에 살았어. 믿음직스러운데~! 내 조수로 일해볼래? 으흥♥";
		LanguageManager.STR_STORY_HEALTH_OVER_5 = "아아앙~! 틀렸어... 꿈도 희망도 학위도...";
		LanguageManager.STR_STORY_SHAME_OVER_5 = "야아잇! 변태 로리콘!! 고소해 버릴테닷!";
		
		LanguageManager.STR_STORY_BONUS_ITEM_5 = "박사과정의 비키니";
	}
	
	/// <summary>
	/// Sets shop item names and description texts; amounts are built at call time rather than
	/// written into the literals.
	/// </summary>
	public static void Init_Shop()
	{
		LanguageManager.STR_SHOP_NAME_PRO = "프로 버전 전환";
		// The "n0" format adds group separators and no decimals using the current culture, so
		// 50000 becomes "50,000 포인트" under a culture that groups with commas. The field name's
		// number is not the amount shown.
		LanguageManager.STR_SHOP_NAME_POINT_1000 = 50000.ToString("n0") + " 포인트";
		LanguageManager.STR_SHOP_NAME_POINT_2000 = 500000.ToString("n0") + " 포인트";
		LanguageManager.STR_SHOP_NAME_ELECTRO = "전기 파리채";
		LanguageManager.STR_SHOP_NAME_BAT = "야구 방망이";
		LanguageManager.STR_SHOP_NAME_SPRAY = "살충 스프레이";
		LanguageManager.STR_SHOP_NAME_MISSILE = "유도 미사일";
		LanguageManager.STR_SHOP_NAME_FLASH = "기억 소거 플래시";
		LanguageManager.STR_SHOP_NAME_MEDIC = "구급상자";
		
		// Descriptions are bullet lists: each line starts with "-" and lines are split by " \n".
		// The point amount is formatted with "n0" like the names above.
		LanguageManager.STR_SHOP_CONTENT_PRO = "-스토리 캐릭터 3명 잠금 해제 \n-광고 제거 \n-" + 100000.ToString("n0")+ " 포인트 제공";
		LanguageManager.STR_SHOP_CONTENT_POINT_1000 = "-" + 50000.ToString("n0") + " 포인트 구매";
		LanguageManager.STR_SHOP_CONTENT_POINT_2000 = "-" + 500000.ToString("n0") + " 포인트 구매";
		LanguageManager.STR_SHOP_CONTENT_ELECTRO = "-손보다 강한 대미지 \n-손보다 넓은 공격 범위 \n-로봇 모기, 모기 모함은 스턴 효과 \n-몸에 맞는 경우 수치심이 높게 증가";
		LanguageManager.STR_SHOP_CONTENT_BAT = "-매우 강한 대미지 \n-손과 동일한 공격 범위 \n-몸에 맞는 경우 HP가 많이 소모";
		LanguageManager.STR_SHOP_CONTENT_SPRAY = "-화면상의 모든 일반, 스포츠, 분신 모기에 대미지를 줌 \n-로봇 모기, 모기 모함에는 효과 없음";
		LanguageManager.STR_SHOP_CONTENT_MISSILE = "-화면상의 모든 로봇 모기, 모기 모함에 대미지를 줌 \n-일반, 스포츠, 분신 모기는 타깃이 지정되지 않음";
		// The 0% and 50% figures here are display text only; the effects themselves are applied
		// elsewhere.
		LanguageManager.STR_SHOP_CONTENT_FLASH = "-수치심을 0%로 초기화";
		LanguageManager.STR_SHOP_CONTENT_MEDIC = "-HP를 50% 회복";
	}
	
	/// <summary>
	/// Sets help captions grouped by prefix HELP_1 to HELP_4. Each starts with "▣" and uses " \n"
	/// to put detail lines under the heading.
	/// </summary>
	public static void Init_Help()
	{
		LanguageManager.HELP_1_STAGE_BAR = "▣스테이지 바 \n -모두 차면 스테이지 클리어";
		LanguageManager.HELP_1_HP = "▣체력 \n -0이 되면 게임 오버";
		LanguageManager.HELP_1_SHAME = "▣수치심 \n -캐릭터의 몸을 터치시 올라감 \n -모두 차면 게임 오버";
		LanguageManager.HELP_1_PAUSE = "▣일시정지 / 메인화면";
		LanguageManager.HELP_1_ITEM = "▣아이템 사용";
		
		// HELP_2 captions label the custom mode screen, HELP_3 the face editor reached from it.
		LanguageManager.HELP_2_CUSTOM_MODE = "▣커스텀 모드 \n -커스텀 캐릭터의 표정, 옷, 신발, 자세 등을 변경하고 게임을 플레이할 수 있는 모드";
		LanguageManager.HELP_2_NAME = "▣이름 입력창";
		LanguageManager.HELP_2_PLAY = "▣커스텀 게임 시작";
		LanguageManager.HELP_2_AD = "▣광고 시청 후 포인트";
		LanguageManager.HELP_2_PART_LIST = "▣파츠 목록";
	    LanguageManager.HELP_2_PART_APPLY = "▣파츠 구매";
	    LanguageManager.HELP_2_PART_BUY = "▣파츠 적용";
	    LanguageManager.HELP_2_PART_CANCEL = "▣파츠 해제";
		
		LanguageManager.HELP_3_FACE_MODE = "▣표정 편집 화면 \n -커스텀 캐릭터의 상태별, 터치 부위별 표정을 편집할 수 있는 화면";
		LanguageManager.HELP_3_EMOTION = "▣터치 부위 및 상태별 표정";
		LanguageManager.HELP_3_EYE_COLOR = "▣눈 색상";
		LanguageManager.HELP_3_DEFAULT= "▣기본 표정으로 초기화";
		
		// Mosquito captions list speed, health, damage and trait as words. They describe behaviour
		// coded elsewhere and change nothing if edited.
		LanguageManager.HELP_4_MOS_NORMAL = "▣일반 모기 \n속도: 느림 \n체력: 매우 약함 \n대미지 : 매우 낮음 \n특징: 피를 빨 때 잠시 멈춤";
		LanguageManager.HELP_4_MOS_SPEED= "▣스포츠 모기 \n속도: 빠름 \n체력: 매우 약함 \n대미지: 매우 낮음 \n특징: 피를 빨 때도 멈추지 않음";
		LanguageManager.HELP_4_MOS_EGO= "▣분신 모기 \n속도: 느림 \n체력: 보통 \n대미지 : 높음 \n특징: 3개의 분신을 생성. 분신은 피를 빨지 않음";
		LanguageManager.HELP_4_MOS_ROBOT= "▣로봇 모기 \n속도: 보통 \n체력: 강함 \n대미지 : 매우 높음 \n특징: 특정한 위치에 2개의 미사일을 발사함. 피를 빨지 않음";
		// The ship caption describes sending three mosquitoes at intervals and regaining health
		// when they return.
		LanguageManager.HELP_4_MOS_SHIP= "▣모기 모함 \n속도: 없음 \n체력: 매우 강함 \n대미지 : 보통 \n특징: 일정 시간마다 3마리의 함재 모기를 보내서 피를 빨게 함. 모기가 돌아오면 체력이 회복됨.";
	}
}
