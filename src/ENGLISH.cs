/*
 * Fills LanguageManager's static string fields with English text: the five Init_Stroy methods set
 * each story's dialogue lines and its clear, two game-over and bonus-item texts, Init_Shop sets
 * shop item names and descriptions, and Init_Help sets the help screen labels. The methods only
 * assign fields and read nothing from LanguageManager, so they can run in any order, and calling
 * one again just rewrites its fields. A story's lines and its ending texts are linked only by the
 * story number in each field name.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The class holds no state of its own. Until the matching method has run, each LanguageManager
/// field keeps whatever value it had before.
/// </summary>
public static class ENGLISH
{
    
    /// <summary>
    /// Story 1 uses WORD_1 to WORD_14, and the ordinal in each name is the line's position.
    /// Narration, the player's lines and the heroine's lines share that one sequence, and no
    /// speaker name appears in the text.
    /// </summary>
    public static void Init_Stroy_1()
    {
        LanguageManager.STR_STORY_1_WORD_1 = "Saturday Afternoon, with nothing much to do, I was walking down the street by myself.";
        LanguageManager.STR_STORY_1_WORD_2 = "Uh? Isn't that the new student teacher? ";
        LanguageManager.STR_STORY_1_WORD_3 = "Hello! Where are you heading?";
        LanguageManager.STR_STORY_1_WORD_4 = "Oh, hello? Hmmm.. I'm just walking around by myself.";
        LanguageManager.STR_STORY_1_WORD_5 = "It will be boring by yourself… Is it okay if I accompany you?";
        LanguageManager.STR_STORY_1_WORD_6 = "Really? I would really appreciate it.";
        LanguageManager.STR_STORY_1_WORD_7 = "Oh! Is this a date? Lucky!!";
        LanguageManager.STR_STORY_1_WORD_8 = "Occupied by the pleasant conversation, we ended up at a desolated place with no-one around.";
        LanguageManager.STR_STORY_1_WORD_9 = "Oh! It appeared again!";
        LanguageManager.STR_STORY_1_WORD_10 = "What's wrong?";
        LanguageManager.STR_STORY_1_WORD_11 = "It's weird, but the mosquitoes are all so extreme around me. There are times where I collapse due to losing my blood so much.";
        LanguageManager.STR_STORY_1_WORD_12 = "I doubt that it would be that extreme… However, this seems like an opportunity to get closer to her?";
        LanguageManager.STR_STORY_1_WORD_13 = "Don't worry. I'll catch them all for you!";
        LanguageManager.STR_STORY_1_WORD_14 = "Oh? Wi.. Will you?";

        // These four strings follow the dialogue in every story: the CLEAR text, one text for each
        // game-over condition the help screen lists (health at 0 and shame full), and the bonus
        // item's display name.
        LanguageManager.STR_STORY_CLEAR_1 = "Thank you so much! I should call you when mosquitoes appear from now on.";
        LanguageManager.STR_STORY_HEALTH_OVER_1 = "Ah… Please get the ambulance quickly…";
        LanguageManager.STR_STORY_SHAME_OVER_1 = "You are such a bad boy! I am so disappointed in you!";
        LanguageManager.STR_STORY_BONUS_ITEM_1 = "Teacher's Sweater";
    }

    public static void Init_Stroy_2()
    {
        // Story 2 has the same fourteen-line layout as story 1. Only the _2 suffix ties these
        // lines to the ending texts set at the end of this method.
        LanguageManager.STR_STORY_2_WORD_1 = "Came out in a while to jog at the park.";
        LanguageManager.STR_STORY_2_WORD_2 = "Hmm? I see that person often when I jog. Does she jog here everyday?";
        LanguageManager.STR_STORY_2_WORD_3 = "Hello! I think I see you here often~?";
        LanguageManager.STR_STORY_2_WORD_4 = "?! Oh……";
        LanguageManager.STR_STORY_2_WORD_5 = "I see…. I was the only one noticing it… T_T";
        LanguageManager.STR_STORY_2_WORD_6 = "Jogging or not…. Let's just go home…..";
        LanguageManager.STR_STORY_2_WORD_7 = "Walking in the lonely park with feeling that is somewhat both embarrassed and depressed.";
        LanguageManager.STR_STORY_2_WORD_8 = "HELP!!! ";
        LanguageManager.STR_STORY_2_WORD_9 = "What's wrong?!!";
        LanguageManager.STR_STORY_2_WORD_10 = "Mosquitoes… The Mosquitoes are chasing me!";
        LanguageManager.STR_STORY_2_WORD_11 = "Huh??";
        LanguageManager.STR_STORY_2_WORD_12 = "This place… I like this place so much… But everytime I come here, the mosquitoes trouble me… So I run away from them all the time.. But eventually… They caught me…";
        LanguageManager.STR_STORY_2_WORD_13 = "So you were running away from them rather than having a jog? You and them… It's quite something … --;";
        LanguageManager.STR_STORY_2_WORD_14 = "Don't worry! I'll catch them all!";

        LanguageManager.STR_STORY_CLEAR_2 = "Thank you.. Umm.. Can you come with me… Everytime I come to the park?";
        LanguageManager.STR_STORY_HEALTH_OVER_2 = "I can't… Hold it off much longer…";
        LanguageManager.STR_STORY_SHAME_OVER_2 = "Thank you for the help… But this is wrong!";
        LanguageManager.STR_STORY_BONUS_ITEM_2 = "Jogging Girl's Shoes";
    }

    public static void Init_Stroy_3()
    {
        // Story 3 sets fifteen dialogue lines, one more than stories 1, 2 and 4. The blank lines
        // inside this method only group the text and change nothing.
        LanguageManager.STR_STORY_3_WORD_1 = "It is the same school life just as any other day. However, my friend's face that got darkened recently worries me.";
        LanguageManager.STR_STORY_3_WORD_2 = "Good morning~! Are you worried about something? You don't seem so well recently.";
        LanguageManager.STR_STORY_3_WORD_3 = "Hmm?! Oh It's.. Just that…";
        LanguageManager.STR_STORY_3_WORD_4 = "Hey, is it okay if we can talk privately behind the school during lunch time?";
        LanguageManager.STR_STORY_3_WORD_5 = "Huh? Umm, Yeah sure.. No problem.";
        LanguageManager.STR_STORY_3_WORD_6 = "What could it be? Maybe.. She's asking me out?! Ehhh… As if that is happening. Hehehe…";
        LanguageManager.STR_STORY_3_WORD_7 = "Hey… It's that… Umm… I…";

        LanguageManager.STR_STORY_3_WORD_8 = "(Heart Fastly Pounding) pit-a-pat";
        LanguageManager.STR_STORY_3_WORD_9 = "I shattered the sealed pot that my family passed on from generation to generation...";
        LanguageManager.STR_STORY_3_WORD_10 = "Expectably, its won't be 'I shattered the sealed pot.So I like you.' T_T";
        LanguageManager.STR_STORY_3_WORD_11 = "Since then, the mosquitoes appear from here and there and started harrassing me!";

        LanguageManager.STR_STORY_3_WORD_12 = "I expected it to be something like that!";
        LanguageManager.STR_STORY_3_WORD_13 = "I'll catch them for you.";
        LanguageManager.STR_STORY_3_WORD_14 = "Eh?";
        LanguageManager.STR_STORY_3_WORD_15 = "I will catch them because we are F.R.I.E.N.D.S. I somehow really feel like catching them all!";


        LanguageManager.STR_STORY_CLEAR_3 = "Thank you! I'm all good thanks to you! Best friends forever ";
        LanguageManager.STR_STORY_HEALTH_OVER_3 = "Sob…. Nurse…. Teacher….";
        LanguageManager.STR_STORY_SHAME_OVER_3 = "Boohoo!!(Weeping) Teacher~!!!";
        LanguageManager.STR_STORY_BONUS_ITEM_3 = "Friend's Stockings";
    }

    public static void Init_Stroy_4()
    {
        // Story 4 goes back to fourteen lines. The quotes around 'android' are part of the string
        // and are displayed as written.
        LanguageManager.STR_STORY_4_WORD_1 = "Afterschool, I was painting with my senior inside the art room by ourselves.";
        LanguageManager.STR_STORY_4_WORD_2 = "Eugh… Why am I always together with the 'android' senior alone. She hardly talks and makes facial expressions… and is just a hard person to be together with.. T_T";
        LanguageManager.STR_STORY_4_WORD_3 = "Can we go to the rooftop for a bit? I have something to say.";
        LanguageManager.STR_STORY_4_WORD_4 = "Huh? Yeah! Sure thing!";
        LanguageManager.STR_STORY_4_WORD_5 = "I wonder what she has to say? Whatever it is, I'm confident that it is not a confession!";
        LanguageManager.STR_STORY_4_WORD_6 = "I already know. That everyone calls me an 'android'.";
        LanguageManager.STR_STORY_4_WORD_7 = "Huh?! Well.. Well Umm.. That.. That's not necessarily a bad meaning…..";
        LanguageManager.STR_STORY_4_WORD_8 = "It's okay. I am an Android.";

        LanguageManager.STR_STORY_4_WORD_9 = "Ehhhhh?!?!";
        LanguageManager.STR_STORY_4_WORD_10 = "I can't tell you the specific details, however, the important thing is that the robot mosquitoes are coming to destroy me.";
        LanguageManager.STR_STORY_4_WORD_11 = "What?! For real?!";
        LanguageManager.STR_STORY_4_WORD_12 = "I actually watched you for a long time. I am making a request because I made a judgement that you are fit to protect me. Please catch the robot mosquitoes.";
        LanguageManager.STR_STORY_4_WORD_13 = "What are you talking about?!";
        LanguageManager.STR_STORY_4_WORD_14 = "They're here.";

        LanguageManager.STR_STORY_CLEAR_4 = "Thank you. I knew it was worthwhile watching you. Also… I like you.";
        LanguageManager.STR_STORY_HEALTH_OVER_4 = "Something… Important… is destroyed…";
        LanguageManager.STR_STORY_SHAME_OVER_4 = "I… Will… Destroy… You…";
        LanguageManager.STR_STORY_BONUS_ITEM_4 = "School Dress of Android Senior";
    }

    public static void Init_Stroy_5()
    {
        // Story 5 is the longest, with WORD_1 to WORD_24, so LanguageManager needs 24 matching
        // fields. Adding a line here only compiles once the new field also exists in
        // LanguageManager.
        LanguageManager.STR_STORY_5_WORD_1 = "This is a beach not far from home. There are hardly anyone maybe due to the fact that it is late Summer.";
        LanguageManager.STR_STORY_5_WORD_2 = "Boohooo~~~!!!(Distant Crying)";
        LanguageManager.STR_STORY_5_WORD_3 = "What's wrong? Did you get lost little girl?";
        LanguageManager.STR_STORY_5_WORD_4 = "What?! I'm 21 despite how I look! I'm also in middle of a doctorate course!";
        LanguageManager.STR_STORY_5_WORD_5 = "Eugh.. She has a sharp temper…maybe it is due to being a genius?";
        LanguageManager.STR_STORY_5_WORD_6 = "We… Well okay. What's wrong?";
        LanguageManager.STR_STORY_5_WORD_7 = "I brought out the sample from the lab for testing….";
        LanguageManager.STR_STORY_5_WORD_8 = "and it all ran away…. Boohoo~~!!(Cry)";
        LanguageManager.STR_STORY_5_WORD_9 = "What happened?";
        LanguageManager.STR_STORY_5_WORD_10 = "Well… the weather was so hot.. So I went in side the beach for… a very short time!";
        LanguageManager.STR_STORY_5_WORD_11 = "You played for a long time huh.";
        LanguageManager.STR_STORY_5_WORD_12 = "What.. What's with that expression of yours! I am 21 despite how I look! Playing in wa.. Water… is nothing special!";
        // Some strings use a curly apostrophe or the single … character instead of three dots.
        // These are non-ASCII glyphs, so the font that draws them must include them for them to
        // appear.
        LanguageManager.STR_STORY_5_WORD_13 = "I don’t think age really matters.";
        LanguageManager.STR_STORY_5_WORD_14 = "That is so huh?";
        LanguageManager.STR_STORY_5_WORD_15 = "We.. Well.. I've only played for a very short period!!";
        LanguageManager.STR_STORY_5_WORD_16 = "Somewhat an annoying person.";
        LanguageManager.STR_STORY_5_WORD_17 = "Ah! Look! Look over there!";
        LanguageManager.STR_STORY_5_WORD_18 = "Eugh! What is that? Let's run away!!";
        LanguageManager.STR_STORY_5_WORD_19 = "After busily fleeing, we ended up entering a forest near the ocean. ";
        LanguageManager.STR_STORY_5_WORD_20 = "Gasp! Gasp! What on earth is that thing?!";
        LanguageManager.STR_STORY_5_WORD_21 = "Gasp! Gasp! That is a 'Mosquito Carrier'. It carries the mosquitoes and collects blood by making them sally.";
        LanguageManager.STR_STORY_5_WORD_22 = "Why would you make such a thing!";
        LanguageManager.STR_STORY_5_WORD_23 = "I don’t know! The professor ordered it!";
        LanguageManager.STR_STORY_5_WORD_24 = "Be ready to get scolded by the professor!";

        // The ♥ here is another non-ASCII character that the display font must contain.
        LanguageManager.STR_STORY_CLEAR_5 = "Phew.. You surely saved me. You are quite trustworthy~! Would you like to work as my assistant? Hmm?♥";
        LanguageManager.STR_STORY_HEALTH_OVER_5 = "Ahhh~! It's all ruined… My dream.. My hopes.. And my degree….";
        LanguageManager.STR_STORY_SHAME_OVER_5 = "Oiii! You pedophile pervert!! I'm going to sue you!";
        LanguageManager.STR_STORY_BONUS_ITEM_5 = "Doctorate Course's Bikini";
    }


    public static void Init_Shop()
    {
        // Init_Shop sets two groups: NAME strings used as item titles and CONTENT strings holding
        // the description for each same-suffixed item.
        LanguageManager.STR_SHOP_NAME_PRO = "Switch to Pro Version";
        // ToString("n0") adds the current culture's group separator and no decimals. Under an
        // English culture 50000 becomes "50,000 Point", but under a German culture it becomes
        // "50.000 Point". The result therefore depends on the culture active when this method
        // runs.
        LanguageManager.STR_SHOP_NAME_POINT_1000 = (50000).ToString("n0") + " Point";
        LanguageManager.STR_SHOP_NAME_POINT_2000 = (500000).ToString("n0") + " Point";
        LanguageManager.STR_SHOP_NAME_ELECTRO = "Electric Fly Swatter";
        LanguageManager.STR_SHOP_NAME_BAT = "Baseball Bat";
        LanguageManager.STR_SHOP_NAME_SPRAY = "Insecticide Spray";
        LanguageManager.STR_SHOP_NAME_MISSILE = "Guided Missile";
        LanguageManager.STR_SHOP_NAME_FLASH = "Memory Eliminating Flash";
        LanguageManager.STR_SHOP_NAME_MEDIC = "Emergency Case";

        // Each \n starts a new line, giving one "-" bullet per line. The 100000 gets the same n0
        // formatting, so the last line reads "-100,000 Provide Points" under an English culture.
        LanguageManager.STR_SHOP_CONTENT_PRO = "-Unlock 3 Story Characters \n- Remove Ads \n-" + (100000).ToString("n0") + " Provide Points";
        // The amount for each points pack is a literal repeated in its NAME string above. Changing
        // a pack's size means editing both lines, or the title and description will disagree.
        LanguageManager.STR_SHOP_CONTENT_POINT_1000 = "-" + (50000).ToString("n0") + " Purchase Points";
        LanguageManager.STR_SHOP_CONTENT_POINT_2000 = "-" + (500000).ToString("n0") + " Purchase Points";
        // These descriptions only state item effects as text, such as damage, range, stun and
        // shame changes. Editing them changes what is displayed, not how any item behaves.
        LanguageManager.STR_SHOP_CONTENT_ELECTRO = "-Stronger Damage than Hand \n-Wider Attack Range \n-Stun Effect for Robot Mosquitoes and Mosquito Carrier \n-High Increase of Shame when Hit on the Body";
        LanguageManager.STR_SHOP_CONTENT_BAT = "-Very Strong Damage \n-Same Attack Range as a Hand \n-High Decrease of Shame when Hit on the Body";
        // The spray and missile descriptions divide the mosquito types between them: the spray
        // covers normal, sports and clone mosquitoes, and the missile covers robots and carriers.
        // The type names match those used in the HELP_4 entries.
        LanguageManager.STR_SHOP_CONTENT_SPRAY = "-Give Damage to All Normal, Sport, and Clone Mosquitoes Shown on Screen \n- Has No Effect to Robot Mosquitoes and Mosquito Carrier";
        LanguageManager.STR_SHOP_CONTENT_MISSILE = "-Give Damage to All Robot Mosquitoes and Mosquito Carriers Shown on Screen \n- Does Not Target Normal, Sports and Clone Mosquitoes";
        // The 0% and 50% are fixed text inside the strings. They are not computed from any value.
        LanguageManager.STR_SHOP_CONTENT_FLASH = "-Reset Shame to 0%";
        LanguageManager.STR_SHOP_CONTENT_MEDIC = "-Recover 50% of HP";

    }

    public static void Init_Help()
    {
        // Each help string starts with the ▣ marker and a heading. Any detail follows on extra
        // lines after \n, and entries with only a heading contain no \n at all.
        LanguageManager.HELP_1_STAGE_BAR = "▣Stage Bar \n- Stage is Cleared when it is Filled";
        LanguageManager.HELP_1_HP = "▣Health \n- Game Over When It Reaches 0";
        LanguageManager.HELP_1_SHAME = "▣Shame \n- Goes Up When Character's Body is Touched \n- Game Over when it Fills";
        LanguageManager.HELP_1_PAUSE = "▣Pause / Main Screen";
        LanguageManager.HELP_1_ITEM = "▣Use Item";

        // HELP_2 strings describe the custom mode screen: the mode itself, name entry, starting
        // play, ad points and the part controls below.
        LanguageManager.HELP_2_CUSTOM_MODE = "▣Custom Mode \n- Mode that allows gameplay with changes in custom character's expression, clothes, shoes, posture and etc";
        LanguageManager.HELP_2_NAME = "▣Name Input Bar";
        LanguageManager.HELP_2_PLAY = "▣Start Custom Game";
        LanguageManager.HELP_2_AD = "▣Points After Watching Advertisements";

        LanguageManager.HELP_2_PART_LIST = "▣Parts List";
        // The APPLY key holds the "Purchase" text and the BUY key holds the "Apply" text.
        LanguageManager.HELP_2_PART_APPLY = "▣Purchase Parts";
        LanguageManager.HELP_2_PART_BUY = "▣Apply Parts";
        LanguageManager.HELP_2_PART_CANCEL = "▣Take Off Parts";

        // HELP_3 strings cover the expression editing screen, including per-touch-part
        // expressions, eye color and resetting to the default.
        LanguageManager.HELP_3_FACE_MODE = "▣Expression Editing Screen \n- Screen to edit custom character's conditional and touch part's expression.";
        LanguageManager.HELP_3_EMOTION = "▣Touch Part's and Conditional Expression";
        LanguageManager.HELP_3_EYE_COLOR = "▣Eye Color";
        LanguageManager.HELP_3_DEFAULT = "▣Reset to Default Expression";

        // Every mosquito entry uses the same layout: name, then Speed, Health, Damage and
        // Characteristics, each on its own \n line. The key suffix does not always match the
        // displayed name; for example, SPEED holds the Sports Mosquito and EGO holds the Clone
        // Mosquito.
        LanguageManager.HELP_4_MOS_NORMAL = "▣Normal Mosquito \nSpeed: Slow \nHealth: Very Weak \nDamage : Very Low \nCharacteristics: Pauses briefly when sucking on blood";
        LanguageManager.HELP_4_MOS_SPEED = "▣Sports Mosquito \nSpeed: Fast \nHealth: Very Weak \nDamage : Very Low \nCharacteristics: Does not stop even when sucking on blood";
        LanguageManager.HELP_4_MOS_EGO = "▣Clone Mosquito \nSpeed: Slow \nHealth: Normal \nDamage : Strong \nCharacteristics: Makes 3 clones. Clones do not suck on blood";
        // Counts such as 3 clones, 2 missiles and 3 fighters are literal text. They stay the same
        // if the game's actual values change.
        LanguageManager.HELP_4_MOS_ROBOT = "▣Robot Mosquito \nSpeed: Normal \nHealth: Strong \nDamage : Very Strong \nCharacteristics: Launches 2 missile at a specific location. Does not suck blood";
        LanguageManager.HELP_4_MOS_SHIP = "▣Mosquito Carrier \nSpeed: None \nHealth: Very Strong \nDamage : Normal \nCharacteristics: Sends 3 mosquito fighters to suck on blood. Heals when mosquitoes return";

    }
}
