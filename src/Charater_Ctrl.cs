/*
 * Drives a customizable 2D character: it loads body-part sprites from Resources by kind and
 * number, tracks what is equipped, keeps one of nine Face_Ctrl expressions visible, and reacts to
 * touch hits. Initialize and the slot/story loaders go through Load_Charater_From_Info and
 * Load_Body_Parts, then Activate_Body_Collider picks the collider for the pose.
 * Req_Change_GameState and the face-modify calls go through Enable_Hit_Face_And_Body, which sets
 * m_HitEnable and starts two repeating invokes: one restores the face and one shakes the body. In
 * PLAY state, Req_Hit_Check changes DataManager.m_fShame or m_fHealth and refreshes the GUI.
 */
using UnityEngine;

public class Charater_Ctrl : MonoBehaviour {

	[Header("Reference Class")]
	public SoundManager m_cSoundManager;
	public GameGUI_Ctrl m_cGameGUICtrl;

	[Header("Body Sprite Objects")]
	public SpriteRenderer m_sprHair_Front;
	public SpriteRenderer m_sprHair_Back;
	public SpriteRenderer m_sprBody;
	public SpriteRenderer m_sprSocks;
	public SpriteRenderer m_sprShoes;
	public SpriteRenderer m_sprClothes;
	public SpriteRenderer m_sprGlasses;
	public SpriteRenderer m_sprHairPin;

	[Header("Body Colliders")]
	public GameObject m_objCollider_Body_1;
	public GameObject m_objCollider_Body_2;
	
	[Header("Face Ctrl")]
	public Face_Ctrl m_NormalFace;
	public Face_Ctrl m_DangerFace;
	public Face_Ctrl m_BittenFace;
	public Face_Ctrl m_HeadFace;
	public Face_Ctrl m_BodyFace;
	public Face_Ctrl m_BreastFace;
	public Face_Ctrl m_HipFace;
	public Face_Ctrl m_LegFace;
	public Face_Ctrl m_StoryFace;


	/// <summary>
	/// Part_Info is a struct (fields are set on an unassigned local in Req_Apply_Custom_Parts), so
	/// these hold copies of what is shown; Save_Character_To_Slot copies them back out.
	/// </summary>
	private DataManager.Part_Info m_HairInfo;
	private DataManager.Part_Info m_SocksInfo;
	private DataManager.Part_Info m_ShoesInfo;
	private DataManager.Part_Info m_ClothesInfo;
	private DataManager.Part_Info m_GlassesInfo;
	private DataManager.Part_Info m_HairPinInfo;


	/// <summary>
	/// m_nFaceKind chooses the Face_Ctrl that Get_FaceCtrl_By_Kind returns; the eye color is shared
	/// by every expression face.
	/// </summary>
	private DataManager.EMOTION_KIND m_nFaceKind;
	private DataManager.COLOR_KIND m_nEyeColorKind;

	/// <summary>
	/// m_nPoseNum is 1 or 2 for the colliders and is also the last suffix of the clothes sprite
	/// name.
	/// </summary>
	private int m_nPoseNum;
	/// <summary>
	/// Tick counter for Invoke_Face_Restore; a hit resets it, so the hit face holds for a full 60
	/// ticks.
	/// </summary>
	private int m_nFaceRestoreTiming;
	/// <summary>
	/// Remaining steps of Invoke_Shake_Body; a hit sets it to 10.
	/// </summary>
	private int m_nShakeCount;
	/// <summary>
	/// Gates both hit entry points; it is only set through Enable_Hit_Face_And_Body, and Initialize
	/// turns it off.
	/// </summary>
	private bool m_HitEnable;


	/// <summary>
	/// Hits stay off after this until a game-state or face-modify call enables them. The PINK
	/// default is overwritten by the slot's eye color during the load below.
	/// </summary>
	public void Initialize()
	{
		m_HitEnable = false;

		m_nFaceRestoreTiming = 0;
		m_nShakeCount = 0;

		m_nEyeColorKind = DataManager.COLOR_KIND.PINK;
		m_nFaceKind = DataManager.EMOTION_KIND.NORMAL;

		
		m_NormalFace.gameObject.SetActive(false);
		m_NormalFace.Initialize();

		m_DangerFace.gameObject.SetActive(false);
		m_DangerFace.Initialize();

		m_BittenFace.gameObject.SetActive(false);
		m_BittenFace.Initialize();

		m_HeadFace.gameObject.SetActive(false);
		m_HeadFace.Initialize();

		m_BodyFace.gameObject.SetActive(false);
		m_BodyFace.Initialize();

		m_BreastFace.gameObject.SetActive(false);
		m_BreastFace.Initialize();

		m_HipFace.gameObject.SetActive(false);
		m_HipFace.Initialize();

		m_LegFace.gameObject.SetActive(false);
		m_LegFace.Initialize();

		m_StoryFace.gameObject.SetActive(false);
		m_StoryFace.Initialize();


		// Loading runs after each face is initialized, so Req_Set_FaceInfo works on initialized
		// faces; its closing Change_Face shows the NORMAL face.
		Load_Charater_From_Info( DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum] );
		Activate_Body_Collider();

	}


	/// <summary>
	/// Wraps the request as an equipped Part_Info. The collider refresh only matters for POSE, the
	/// only case where Load_Body_Parts changes m_nPoseNum.
	/// </summary>
	public void Req_Apply_Custom_Parts( DataManager.CUSTOM_PARTS_KIND CustomKind, int PartKind, int Number  )
	{
		DataManager.Part_Info PartInfo;

		PartInfo.m_PartKind = PartKind;
		PartInfo.m_CustomKind = CustomKind;
		PartInfo.m_Number = Number;
		PartInfo.m_Equip = true;

		Load_Body_Parts( PartInfo );

		Activate_Body_Collider();
	}

	/// <summary>
	/// COLOR applies to the eight expression faces; every other face kind edits only the face that
	/// is currently selected.
	/// </summary>
	public void Req_Apply_Custom_Face( DataManager.CUSTOM_FACE_KIND FaceKind, int Number)
	{
		Face_Ctrl NowFace = Get_FaceCtrl_By_Kind( m_nFaceKind );

		if( FaceKind == DataManager.CUSTOM_FACE_KIND.COLOR ) 
		{
			// Number is 1-based: Number 1 becomes COLOR_KIND value 0.
			m_nEyeColorKind = (DataManager.COLOR_KIND)(Number-1);
			
			m_NormalFace.Req_Apply_Color( m_nEyeColorKind );
			m_DangerFace.Req_Apply_Color( m_nEyeColorKind );
			m_BittenFace.Req_Apply_Color( m_nEyeColorKind );
			m_HeadFace.Req_Apply_Color( m_nEyeColorKind );
			m_BodyFace.Req_Apply_Color( m_nEyeColorKind );
			m_BreastFace.Req_Apply_Color( m_nEyeColorKind );
			m_HipFace.Req_Apply_Color( m_nEyeColorKind );
			m_LegFace.Req_Apply_Color( m_nEyeColorKind );

		}else{
			NowFace.Req_Apply_Custom_Face_Part( FaceKind, Number);
		}
	}

	public void Req_Save_CharacterInfo_to_Slot()
	{
		Save_Character_To_Slot( DataManager.m_CustomCharacterSlotNum );
	}
	
	public void Req_Load_CharacterInfo_From_Slot()
	{
		Load_Charater_From_Info( DataManager.m_lstCustomCharacterSlot[DataManager.m_CustomCharacterSlotNum] );
		Activate_Body_Collider();
	}
	
	/// <summary>
	/// Only SOCKS, SHOES and ACC can be unequipped; other kinds fall through with no change. The
	/// sprite stays assigned and is only hidden, and m_Equip false makes Req_Is_Equiped report it
	/// as off and is what a later save stores.
	/// </summary>
	public void Req_Release_Custom_Parts( DataManager.CUSTOM_PARTS_KIND CustomKind, int PartKind  )
	{
		switch( CustomKind )
		{
		case DataManager.CUSTOM_PARTS_KIND.SOCKS:
			m_SocksInfo.m_Equip = false;
			m_sprSocks.gameObject.SetActive( false );
			break;
			
		case DataManager.CUSTOM_PARTS_KIND.SHOES:
			m_ShoesInfo.m_Equip = false;
			m_sprShoes.gameObject.SetActive( false );
			break;
			
		case DataManager.CUSTOM_PARTS_KIND.ACC:
			// PartKind 1 is the hair-pin slot and 2 the glasses slot, matching Load_Body_Parts;
			// other values do nothing.
			if( PartKind == 1 )
			{
				m_HairPinInfo.m_Equip = false;
				m_sprHairPin.gameObject.SetActive( false );
			}
			else if( PartKind == 2 )
			{
				m_GlassesInfo.m_Equip = false;
				m_sprGlasses.gameObject.SetActive( false );
			}
			break;
		}
	}

	/// <summary>
	/// Position is snapped to the origin so the shake starts from rest. NORMAL and DANGER play no
	/// sound.
	/// </summary>
	public void Req_Hit_And_Change_Face( DataManager.EMOTION_KIND Kind)
	{
		if( m_HitEnable )
		{
			gameObject.transform.position = new Vector3( 0,0,0 );

			m_nFaceKind = Kind;
			m_nFaceRestoreTiming = 0;
			// Ten steps alternate left and right by 0.015, five each, so the body ends back where
			// it started.
			m_nShakeCount = 10;

			Change_Face();

			switch( Kind )
			{
			case DataManager.EMOTION_KIND.HEAD:
				m_cSoundManager.Req_Play_GirlSound( SoundManager.GIRL_SOUND.HEAD );
				break;
				
			case DataManager.EMOTION_KIND.BODY:
				m_cSoundManager.Req_Play_GirlSound( SoundManager.GIRL_SOUND.BODY );
				break;
				
			case DataManager.EMOTION_KIND.BREAST:
				m_cSoundManager.Req_Play_GirlSound( SoundManager.GIRL_SOUND.BREAST );
				break;
				
			case DataManager.EMOTION_KIND.HIP:
				m_cSoundManager.Req_Play_GirlSound( SoundManager.GIRL_SOUND.HIP );
				break;
				
			case DataManager.EMOTION_KIND.LEG:
				m_cSoundManager.Req_Play_GirlSound( SoundManager.GIRL_SOUND.LEG );
				break;
				
			case DataManager.EMOTION_KIND.BITTEN:
				m_cSoundManager.Req_Play_GirlSound( SoundManager.GIRL_SOUND.BITTEN );
				break;
			}
		}
	}

	/// <summary>
	/// The story face is always hidden and the face reset to NORMAL first. MAIN and GAMEOVER turn
	/// hits off, CUSTOM and PLAY turn them on, and any other state leaves m_HitEnable unchanged
	/// apart from that reset.
	/// </summary>
	public void Req_Change_GameState()
	{
		Req_Disable_StoryFace();

		switch( DataManager.m_nGameState )
		{
			case DataManager.GAME_STATE.MAIN:
			case DataManager.GAME_STATE.GAMEOVER:
				Enable_Hit_Face_And_Body( false );
				break;
			
			case DataManager.GAME_STATE.CUSTOM:
			case DataManager.GAME_STATE.PLAY:
				Enable_Hit_Face_And_Body( true );
				break;
		}
	}

	/// <summary>
	/// Turning hits off also cancels both timers, so no restore tick swaps the face while it is
	/// being modified.
	/// </summary>
	public void Req_Open_FaceModify_Mode()
	{
		Enable_Hit_Face_And_Body( false );
	}

	public void Req_Close_FaceModify_Mode()
	{
		Enable_Hit_Face_And_Body( true );
	}

	public void Req_Change_Face( DataManager.EMOTION_KIND Kind )
	{
		m_nFaceKind = Kind;

		Change_Face();
	}

	/// <summary>
	/// Writes face info into the face for Kind and selects it, but does not call Change_Face, so
	/// the visible face only switches on the next Change_Face.
	/// </summary>
	public void Req_Set_Default_Face( DataManager.EMOTION_KIND Kind, DataManager.FaceSlot_Info FaceInfo )
	{
		m_nFaceKind = Kind;
		Face_Ctrl NowFace = Get_FaceCtrl_By_Kind( m_nFaceKind );

		NowFace.Req_Set_FaceInfo( FaceInfo, m_nEyeColorKind ); 
	}

	/// <summary>
	/// Each ray hit carrying a Part_Object is handled on its own: a cast crossing two parts gives
	/// two faces, two vibrations and two stat changes, and the last one's face remains.
	/// </summary>
	public void Req_Hit_Check( RaycastHit2D[] hit )
	{
		if( m_HitEnable )
		{
			for( int i=0;i<hit.Length; ++i )
			{
				Part_Object PartObj = hit[i].transform.gameObject.GetComponent<Part_Object>();

				if( PartObj != null )
				{
					Req_Hit_And_Change_Face( PartObj.m_PartKind );
	 				Handheld.Vibrate();

					// Stats change only in PLAY; in CUSTOM a hit still changes the face, plays a
					// sound and vibrates.
					if( DataManager.m_nGameState == DataManager.GAME_STATE.PLAY )
					{
						// Shame per part: HEAD 1, BODY 2, BREAST 10, HIP 15, LEG 5; other kinds
						// add nothing.
						switch( PartObj.m_PartKind )
						{
						case DataManager.EMOTION_KIND.HEAD:
							DataManager.m_fShame += 1;
							break;

						case DataManager.EMOTION_KIND.BODY:
							DataManager.m_fShame += 2;
							break;

						case DataManager.EMOTION_KIND.BREAST:
							DataManager.m_fShame += 10;
							break;
							
						case DataManager.EMOTION_KIND.HIP:
							DataManager.m_fShame += 15;
							break;
							
						case DataManager.EMOTION_KIND.LEG:
							DataManager.m_fShame += 5;
							break;
						}

						// The attack kind adds on top: a HIP hit by HAND gives 15 + 2 = 17 shame,
						// while BATT costs 20 health and adds no attack shame.
						switch( DataManager.m_nAttatcKind )
						{
						case DataManager.ATTACK_KIND.HAND:
							DataManager.m_fShame += 2;
							break;

						case DataManager.ATTACK_KIND.BATT:
							DataManager.m_fHealth -= 20;
							break;

						case DataManager.ATTACK_KIND.ELECTRO:
							DataManager.m_fShame += 10;
							break;
						}
					}

					// The GUI refresh runs for every part hit, in any state where hits are
					// enabled.
					m_cGameGUICtrl.Req_UpdateGUI_Status();

				}
			}
		}
	}

	public DataManager.COLOR_KIND Req_Get_EyeColor()
	{
		return m_nEyeColorKind;
	}

	/// <summary>
	/// HAIR and CLOTHES ignore m_Equip because they cannot be released; ACC checks both accessory
	/// slots; POSE compares only Number.
	/// </summary>
	public bool Req_Is_Equiped( DataManager.CUSTOM_PARTS_KIND kind, int PartKind, int Number )
	{
		switch( kind )
		{
		case DataManager.CUSTOM_PARTS_KIND.HAIR:
			if( m_HairInfo.m_PartKind == PartKind && m_HairInfo.m_Number == Number ){ return true; }else{ return false; }
			
		case DataManager.CUSTOM_PARTS_KIND.CLOTHES:
			if( m_ClothesInfo.m_PartKind == PartKind && m_ClothesInfo.m_Number == Number ){ return true; }else{ return false; }

		case DataManager.CUSTOM_PARTS_KIND.SHOES:
			if( m_ShoesInfo.m_Equip && m_ShoesInfo.m_PartKind == PartKind && m_ShoesInfo.m_Number == Number ){ return true; }else{ return false; }

		case DataManager.CUSTOM_PARTS_KIND.SOCKS:
			if( m_SocksInfo.m_Equip && m_SocksInfo.m_PartKind == PartKind && m_SocksInfo.m_Number == Number ){ return true; }else{ return false; }

		case DataManager.CUSTOM_PARTS_KIND.ACC:
			if( m_HairPinInfo.m_Equip && m_HairPinInfo.m_PartKind == PartKind && m_HairPinInfo.m_Number == Number ){ return true; }
			if( m_GlassesInfo.m_Equip && m_GlassesInfo.m_PartKind == PartKind && m_GlassesInfo.m_Number == Number ){ return true; }
			return false;

		case DataManager.CUSTOM_PARTS_KIND.POSE:
			if( m_nPoseNum == Number ){ return true; }else{ return false; }		

		default:
			return false;
		}
	}

	/// <summary>
	/// Face parts are checked on the currently selected face only.
	/// </summary>
	public bool Req_Is_Equiped( DataManager.CUSTOM_FACE_KIND kind, int Number )
	{
		Face_Ctrl NowFace = Get_FaceCtrl_By_Kind( m_nFaceKind );
		return NowFace.Req_Is_Equiped( kind, Number );
	}

	public void Req_Load_CharacterInfo_From_Story( DataManager.CharacterSlot_Info CharacterInfo )
	{
		Load_Charater_From_Info( CharacterInfo );
		Activate_Body_Collider();
	}


	/// <summary>
	/// The first call hides the eight expression faces and shows the story face; later calls only
	/// update its info. Change_Face never touches the story face, so it stays shown until
	/// Req_Disable_StoryFace.
	/// </summary>
	public void Req_Change_Face_In_Story( DataManager.FaceSlot_Info FaceInfo )
	{
		if( !m_StoryFace.gameObject.active )
		{
			m_NormalFace.gameObject.SetActive(false);
			m_DangerFace.gameObject.SetActive(false);
			m_BittenFace.gameObject.SetActive(false);
			m_HeadFace.gameObject.SetActive(false);
			m_BodyFace.gameObject.SetActive(false);
			m_BreastFace.gameObject.SetActive(false);
			m_HipFace.gameObject.SetActive(false);
			m_LegFace.gameObject.SetActive(false);

			m_StoryFace.gameObject.SetActive(true);
		}

		m_StoryFace.Req_Set_FaceInfo( FaceInfo, m_nEyeColorKind ); 
	}

	/// <summary>
	/// Hiding the story face alone would show nothing, so NORMAL is reselected and shown.
	/// </summary>
	public void Req_Disable_StoryFace()
	{
		m_StoryFace.gameObject.SetActive(false);

		m_nFaceKind = DataManager.EMOTION_KIND.NORMAL;
		Change_Face();
	}

	/// <summary>
	/// Both timers are cancelled before restarting, so repeated enables do not stack repeats. At
	/// 0.0165 s per tick, 60 restore ticks take about 0.99 s; at 0.033 s per step, a 10-step shake
	/// takes about 0.33 s.
	/// </summary>
	private void Enable_Hit_Face_And_Body( bool bEnable )
	{
		m_HitEnable = bEnable;
		m_nFaceRestoreTiming = 0;
		m_nShakeCount = 0;

		m_nFaceKind = DataManager.EMOTION_KIND.NORMAL;
		Change_Face();

		CancelInvoke("Invoke_Face_Restore");
		CancelInvoke("Invoke_Shake_Body");

		if( m_HitEnable )
		{
			InvokeRepeating("Invoke_Face_Restore", 0, 0.0165f);
			InvokeRepeating("Invoke_Shake_Body", 0, 0.033f);
		}
	}


	
	/// <summary>
	/// The pose is stored before the parts because the clothes sprite path ends with m_nPoseNum.
	/// The story face is seeded with the normal face's info.
	/// </summary>
	private void Load_Charater_From_Info( DataManager.CharacterSlot_Info CharacterInfo )
	{
		m_nPoseNum = CharacterInfo.m_nPoseNum;
		
		Load_Body_Parts( CharacterInfo.m_HairInfo);
		Load_Body_Parts( CharacterInfo.m_ClothesInfo );
		Load_Body_Parts( CharacterInfo.m_SocksInfo );
		Load_Body_Parts( CharacterInfo.m_ShoesInfo );
		Load_Body_Parts( CharacterInfo.m_GlassesInfo );
		Load_Body_Parts( CharacterInfo.m_HairPinInfo );
		
		m_nEyeColorKind = CharacterInfo.m_nEyeColor;
		
		m_NormalFace.Req_Set_FaceInfo( CharacterInfo.m_NormalFace, m_nEyeColorKind );
		m_DangerFace.Req_Set_FaceInfo( CharacterInfo.m_DangerFace, m_nEyeColorKind );
		m_BittenFace.Req_Set_FaceInfo( CharacterInfo.m_BittenFace, m_nEyeColorKind );
		m_HeadFace.Req_Set_FaceInfo( CharacterInfo.m_HeadFace, m_nEyeColorKind );
		m_BodyFace.Req_Set_FaceInfo( CharacterInfo.m_BodyFace, m_nEyeColorKind );
		m_BreastFace.Req_Set_FaceInfo( CharacterInfo.m_BreastFace, m_nEyeColorKind );
		m_HipFace.Req_Set_FaceInfo( CharacterInfo.m_HipFace, m_nEyeColorKind );
		m_LegFace.Req_Set_FaceInfo( CharacterInfo.m_LegFace, m_nEyeColorKind );
		
		m_StoryFace.Req_Set_FaceInfo( CharacterInfo.m_NormalFace, m_nEyeColorKind );
		
		Change_Face();
	}

	/// <summary>
	/// The slot entry is read, edited and written back; the write-back is what stores the edits if
	/// CharacterSlot_Info is a value type.
	/// </summary>
	private void Save_Character_To_Slot( int IDX )
	{
		DataManager.CharacterSlot_Info CharacterInfo = DataManager.m_lstCustomCharacterSlot[IDX];
		
		CharacterInfo.m_nPoseNum = m_nPoseNum;
		CharacterInfo.m_HairInfo = m_HairInfo;
		CharacterInfo.m_ClothesInfo = m_ClothesInfo;
		CharacterInfo.m_SocksInfo = m_SocksInfo;
		CharacterInfo.m_ShoesInfo = m_ShoesInfo;
		CharacterInfo.m_GlassesInfo = m_GlassesInfo;
		CharacterInfo.m_HairPinInfo = m_HairPinInfo;
		
		CharacterInfo.m_nEyeColor = m_nEyeColorKind;
		
		CharacterInfo.m_NormalFace = m_NormalFace.Req_Get_FaceInfo();
		CharacterInfo.m_DangerFace = m_DangerFace.Req_Get_FaceInfo();
		CharacterInfo.m_BittenFace = m_BittenFace.Req_Get_FaceInfo();
		CharacterInfo.m_HeadFace = m_HeadFace.Req_Get_FaceInfo();
		CharacterInfo.m_BodyFace = m_BodyFace.Req_Get_FaceInfo();
		CharacterInfo.m_BreastFace = m_BreastFace.Req_Get_FaceInfo();
		CharacterInfo.m_HipFace = m_HipFace.Req_Get_FaceInfo();
		CharacterInfo.m_LegFace = m_LegFace.Req_Get_FaceInfo();
		
		DataManager.m_lstCustomCharacterSlot[IDX] = CharacterInfo;
	}
	
	
	/// <summary>
	/// Hides the eight expression faces, then shows the one for m_nFaceKind, so exactly one is
	/// visible unless the story face is also active.
	/// </summary>
	private void Change_Face()
	{
		m_NormalFace.gameObject.SetActive(false);
		m_DangerFace.gameObject.SetActive(false);
		m_BittenFace.gameObject.SetActive(false);
		m_HeadFace.gameObject.SetActive(false);
		m_BodyFace.gameObject.SetActive(false);
		m_BreastFace.gameObject.SetActive(false);
		m_HipFace.gameObject.SetActive(false);
		m_LegFace.gameObject.SetActive(false);
		
		Face_Ctrl NowFace = Get_FaceCtrl_By_Kind( m_nFaceKind );
		NowFace.gameObject.SetActive(true);
		
	}
	
	/// <summary>
	/// Each case stores the info and builds a path from PartKind and Number. For example, HAIR with
	/// PartKind 3 and Number 2 loads ".../HAIR/HAIR_3/FRONT/HAIR" and ".../HAIR/HAIR_3/HAIR_2".
	/// Resources.Load returns null for a missing path, which clears the sprite.
	/// </summary>
	private void Load_Body_Parts( DataManager.Part_Info PartInfo )
	{
		string strFolder = string.Empty;
		
		switch( PartInfo.m_CustomKind )
		{
		case DataManager.CUSTOM_PARTS_KIND.HAIR:
			m_HairInfo = PartInfo;
			
			strFolder = "Image/Game/Character/BODY_PARTS/HAIR/HAIR_"+PartInfo.m_PartKind.ToString()+"/";
			
			// The front hair sprite depends only on PartKind; only the back sprite uses Number.
			m_sprHair_Front.sprite = Resources.Load<Sprite>( strFolder + "FRONT/HAIR" ); 
			m_sprHair_Back.sprite = Resources.Load<Sprite>( strFolder + "HAIR_"+PartInfo.m_Number.ToString()); 
			break;
			
		case DataManager.CUSTOM_PARTS_KIND.CLOTHES:
			m_ClothesInfo = PartInfo;
			
			strFolder = "Image/Game/Character/BODY_PARTS/CLOTHES/CLOTHES_"+PartInfo.m_PartKind.ToString()+"/";
			// Clothes PartKind 1, Number 4 in pose 2 loads ".../CLOTHES_1/CLOTHES_4_2".
			m_sprClothes.sprite = Resources.Load<Sprite>( strFolder + "CLOTHES_"+PartInfo.m_Number.ToString()+"_"+m_nPoseNum.ToString()); 
			break;
			
		case DataManager.CUSTOM_PARTS_KIND.SOCKS:
			m_SocksInfo = PartInfo;
			
			strFolder = "Image/Game/Character/BODY_PARTS/SOCKS/SOCKS_"+PartInfo.m_PartKind.ToString()+"/";

			// Visibility follows m_Equip, so a slot saved as released loads hidden but keeps its
			// sprite.
			m_sprSocks.gameObject.SetActive(PartInfo.m_Equip);
			m_sprSocks.sprite = Resources.Load<Sprite>( strFolder + "SOCKS_"+PartInfo.m_Number.ToString()); 
			break;
			
		case DataManager.CUSTOM_PARTS_KIND.SHOES:
			m_ShoesInfo = PartInfo;
			
			strFolder = "Image/Game/Character/BODY_PARTS/SHOES/SHOES_"+PartInfo.m_PartKind.ToString()+"/";

			m_sprShoes.gameObject.SetActive(PartInfo.m_Equip);
			m_sprShoes.sprite = Resources.Load<Sprite>( strFolder + "SHOES_"+PartInfo.m_Number.ToString()); 
			break;
			
		case DataManager.CUSTOM_PARTS_KIND.ACC:
			
			strFolder = "Image/Game/Character/BODY_PARTS/ACC/ACC_"+PartInfo.m_PartKind.ToString()+"/";

			if( PartInfo.m_PartKind == 1 )
			{
				m_HairPinInfo = PartInfo;
				
				m_sprHairPin.gameObject.SetActive(PartInfo.m_Equip);
				m_sprHairPin.sprite = Resources.Load<Sprite>( strFolder + "ACC_" + PartInfo.m_Number.ToString() ); 
			}
			else if( PartInfo.m_PartKind == 2 )
			{
				m_GlassesInfo = PartInfo;
				
				m_sprGlasses.gameObject.SetActive(PartInfo.m_Equip);
				m_sprGlasses.sprite = Resources.Load<Sprite>( strFolder + "ACC_" + PartInfo.m_Number.ToString() ); 
			}
			break;
			
		// A pose change keeps the stored clothes and reloads their sprite for the new pose; it
		// does not touch m_ClothesInfo, and the caller updates the colliders.
		case DataManager.CUSTOM_PARTS_KIND.POSE:
			
			m_nPoseNum = PartInfo.m_Number;
			
			strFolder = "Image/Game/Character/BODY_PARTS/CLOTHES/CLOTHES_"+m_ClothesInfo.m_PartKind.ToString()+"/";
			m_sprClothes.sprite = Resources.Load<Sprite>( strFolder + "CLOTHES_"+m_ClothesInfo.m_Number.ToString()+"_"+m_nPoseNum.ToString());
			break;
		}
	}
	
	
	/// <summary>
	/// Any pose other than 1 or 2 leaves both colliders as they were.
	/// </summary>
	private void Activate_Body_Collider()
	{
		if( m_nPoseNum == 1 )
		{
			m_objCollider_Body_1.SetActive( true );
			m_objCollider_Body_2.SetActive( false );
		}
		else if( m_nPoseNum == 2 )
		{
			m_objCollider_Body_1.SetActive( false );
			m_objCollider_Body_2.SetActive( true );
		}
	}
	
	private Face_Ctrl Get_FaceCtrl_By_Kind( DataManager.EMOTION_KIND nKind )
	{
		switch( nKind )
		{
		case DataManager.EMOTION_KIND.NORMAL:
			return m_NormalFace;
			
		case DataManager.EMOTION_KIND.DANGER:
			return m_DangerFace;
			
		case DataManager.EMOTION_KIND.BITTEN:
			return m_BittenFace;
			
		case DataManager.EMOTION_KIND.HEAD:
			return m_HeadFace;
			
		case DataManager.EMOTION_KIND.BODY:
			return m_BodyFace;
			
		case DataManager.EMOTION_KIND.BREAST:
			return m_BreastFace;
			
		case DataManager.EMOTION_KIND.HIP:
			return m_HipFace;
			
		case DataManager.EMOTION_KIND.LEG:
			return m_LegFace;
		}
		
		// Any kind without a case falls back to the normal face.
		return m_NormalFace;
	}
	
	/// <summary>
	/// Every 60th tick (about once a second), the face is reset whether or not a hit happened:
	/// DANGER when health is at most 100/3 (about 33.33) or shame is at least 70, else NORMAL. For
	/// example, health 30 with shame 10 gives DANGER.
	/// </summary>
	private void Invoke_Face_Restore()
	{
		m_nFaceRestoreTiming++;
		
		if( m_nFaceRestoreTiming >= 60 )
		{
			m_nFaceRestoreTiming = 0;
			
			if( DataManager.m_fHealth <= 100f / 3f || DataManager.m_fShame >= 70 )
			{
				m_nFaceKind = DataManager.EMOTION_KIND.DANGER;
			}
			else
			{
				m_nFaceKind = DataManager.EMOTION_KIND.NORMAL;
			}
			
			Change_Face();
		}
	}
	
	/// <summary>
	/// Even counts move left and odd counts move right: 10 goes left, 9 goes right, and so on down
	/// to 1. At 0 the position is pinned to the origin on every tick.
	/// </summary>
	private void Invoke_Shake_Body()
	{
		if( m_nShakeCount > 0 )
		{
			if( m_nShakeCount%2 == 0 )
			{
				gameObject.transform.Translate( new Vector3( -0.015f, 0, 0) );
			}
			else
			{
				gameObject.transform.Translate( new Vector3( 0.015f, 0, 0) );
			}
			
			m_nShakeCount--;
		}
		else
		{
			m_nShakeCount = 0;
			gameObject.transform.position = new Vector3( 0,0,0 );
		}
	}
}
