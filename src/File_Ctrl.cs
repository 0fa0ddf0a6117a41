using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

public class File_Ctrl : MonoBehaviour {

    [Header("REQUEST/EVENT")]
    public REQUEST m_REQUEST;
    public EVENT m_EVENT;

    /// <summary>
    /// 초기화 Initialization
    /// </summary>
    public void Initialize()
    {
        // GameData.dat is the only file that decides first run. If it is missing, all four files
        // are rewritten from the defaults, even if item, slot or parts files already exist.
        if (!Load_GameData())
        {
            //최초 1회만 실행합니다
            DataManager.Add_Basic_CustomCharacterSlot();    //기본 캐릭터 생성
            DataManager.Set_Name_Misa();                    //이름을 미사로 수정
            
            DataManager.m_bStoryHelp = true;
            DataManager.m_bCustomHelp = true;

            // The slot files are named by list index, so the basic slot created above becomes
            // CustomCharacterSlotData_0.dat.
            Save_GameData();
            Save_ItemData();
            Save_CustomCharacterSlotData();
            Save_PurchasedPartsData();
        }
        else
        {
            //File Exist
            Load_CustomCharacterSlotData();
            Load_ItemData();
            Load_PurchasedPartsData();
        }
    }

    /// <summary>
    /// 파일에 관한 요청
    /// </summary>
    /// <param name="Main_Request">메인 요청 Main Request</param>
    /// <param name="Sub_Request">서브 요청 Sub Request</param>
    public void Request(REQUEST.MAIN_REQUEST Main_Request, REQUEST.SUB_REQUEST Sub_Request)
    {
        switch (Main_Request)
        {
            case REQUEST.MAIN_REQUEST.MAIN_START:
                // Only game and item data are reloaded here. Slot and purchased-part lists are
                // left as they are.
                Load_GameData();
                Load_ItemData();
                break;
            case REQUEST.MAIN_REQUEST.SAVE_FILE:
                // Sub_Request only matters for SAVE_FILE. Other main requests ignore it.
                switch (Sub_Request)
                {
                    case REQUEST.SUB_REQUEST.GAME_DATA:
                        Save_GameData();
                        break;
                    case REQUEST.SUB_REQUEST.ITEM_DATA:
                        Save_ItemData();
                        break;
                    case REQUEST.SUB_REQUEST.PARTS_DATA:
                        Save_PurchasedPartsData();
                        break;
                    case REQUEST.SUB_REQUEST.CHARACTER_SLOT:
                        Save_CustomCharacterSlotData();
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }

    //게임 데이터 파일 불러오기 Load Game Data File
    public bool Load_GameData()
    {
        // Values are read back in the exact order Save_GameData writes them, with no field names
        // or version. Adding, removing or reordering a field, or changing its type, makes existing
        // files fail to load, because each unboxing cast needs the exact stored type. For example,
        // the ulong totals cannot be read back as int.
        string        Path = Application.persistentDataPath + "/GameData.dat";

        if (File.Exists(Path))
        {
            BinaryFormatter     formatter   = new BinaryFormatter();
            FileStream          file        = File.Open(Path, FileMode.Open);

            DataManager.m_ISPRO = (bool)formatter.Deserialize(file);

            DataManager.m_nPointTotal = (ulong)formatter.Deserialize(file);

            DataManager.m_nBestScore = (ulong)formatter.Deserialize(file);

            DataManager.m_CustomCharacterSlotCnt = (int)formatter.Deserialize(file);
            DataManager.m_CustomCharacterSlotNum = (int)formatter.Deserialize(file);

            DataManager.m_nStoryClearNum = (int)formatter.Deserialize(file);

            DataManager.m_bMusicON = (bool)formatter.Deserialize(file);
            DataManager.m_bSoundON = (bool)formatter.Deserialize(file);
            
            file.Close();

            return true;
        }
        else
        {
            return false;
        }
    }

    //아이템 데이터 파일 불러오기 Load Item Data File
    public void Load_ItemData()
    {
        // Field order must match Save_ItemData exactly.
        string      Path = Application.persistentDataPath + "/ItemData.dat";

        // No item file keeps the counts as they are.
        if (!File.Exists(Path)) return;

        BinaryFormatter     formatter = new BinaryFormatter();
        FileStream          file = File.Open(Path, FileMode.Open);

        DataManager.m_nEletroCnt = (int)formatter.Deserialize(file);
        DataManager.m_nBattCnt = (int)formatter.Deserialize(file);
        DataManager.m_nMissileCnt = (int)formatter.Deserialize(file);
        DataManager.m_nSprayCnt = (int)formatter.Deserialize(file);
        DataManager.m_nFlashCnt = (int)formatter.Deserialize(file);
        DataManager.m_nMedicCnt = (int)formatter.Deserialize(file);
        
        file.Close();
    }

    //커스텀 캐릭터 데이터 파일 불러오기 Load Custom Character Data File
    public void Load_CustomCharacterSlotData()
    {
        // Relies on m_CustomCharacterSlotCnt from Load_GameData, so that file must be loaded
        // first. Loaded slots are appended to m_lstCustomCharacterSlot, so a second call adds
        // duplicates.
        for (int i = 0; i < DataManager.m_CustomCharacterSlotCnt; i++)
        {
            string Path = Application.persistentDataPath + "/CustomCharacterSlotData_" + i.ToString() + ".dat";

            if (File.Exists(Path))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                FileStream file = File.Open(Path, FileMode.Open);

                DataManager.CharacterSlot_Info temp = new DataManager.CharacterSlot_Info();

                //PartInfo
                //머리 착용 Hair Equip
                temp.m_HairInfo = Load_PartInfo(file, formatter);

                //옷 착용 Clothes Equip
                temp.m_ClothesInfo = Load_PartInfo(file, formatter);

                //양말 착용 Socks Equip
                temp.m_SocksInfo = Load_PartInfo(file, formatter);

                //신발 착용 Shoes Equip
                temp.m_ShoesInfo = Load_PartInfo(file, formatter);

                //안경 착용 Glasses Equip
                temp.m_GlassesInfo = Load_PartInfo(file, formatter);

                //머리핀 착용 Hairpin Equip
                temp.m_HairPinInfo = Load_PartInfo(file, formatter);

                //기타 정보
                temp.m_nBackNum = (int)formatter.Deserialize(file);
                temp.m_nPoseNum = (int)formatter.Deserialize(file);
                temp.m_strName = (string)formatter.Deserialize(file);
                // Written as the enum value in Save_CustomCharacterSlotData. The (int) unbox
                // depends on COLOR_KIND having an int underlying type.
                temp.m_nEyeColor = (DataManager.COLOR_KIND)(int)formatter.Deserialize(file);

                //자세별 표정 Face depend on the Pose
                temp.m_NormalFace = Load_FaceData(file, formatter);
                temp.m_DangerFace = Load_FaceData(file, formatter);
                temp.m_BittenFace = Load_FaceData(file, formatter);
                temp.m_HeadFace = Load_FaceData(file, formatter);
                temp.m_BodyFace = Load_FaceData(file, formatter);
                temp.m_BreastFace = Load_FaceData(file, formatter);
                temp.m_HipFace = Load_FaceData(file, formatter);
                temp.m_LegFace = Load_FaceData(file, formatter);
            
                DataManager.m_lstCustomCharacterSlot.Add(temp);
                file.Close();
            }
            else
            {
                //설치되어 있는 파일이 최신 파일이 아닌경우(최신 데이터파일보다 큰 경우)
                //Installed file does not exist(slotCount bigger then File count)
                DataManager.m_CustomCharacterSlotCnt = i;
            }
        }
    }

    //구매한 파츠 데이터 파일 불러오기 Load Purchased Parts Data File
    public void Load_PurchasedPartsData()
    {
        string Path = Application.persistentDataPath + "/PurchasedPartsData.dat";

        if (File.Exists(Path))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream file = File.Open(Path, FileMode.Open);

            // The count prefix written by Save_PurchasedPartsData sets how many four-value records
            // follow. Records are appended to m_lstPurchasedPart, not replacing it.
            int Cnt = (int)formatter.Deserialize(file);

            for (int i = 0; i < Cnt; i++)
            {
                DataManager.PurchasePart_Info temp = new DataManager.PurchasePart_Info();
                // The kinds are written as their enum types. Unboxing them to int works only while
                // each enum's underlying type is int.
                temp.m_CustomPartKind = (DataManager.CUSTOM_PARTS_KIND)(int)formatter.Deserialize(file);
                temp.m_CustomFacekind = (DataManager.CUSTOM_FACE_KIND)(int)formatter.Deserialize(file);
                temp.m_nPartKind = (int)formatter.Deserialize(file);
                temp.m_nNumber = (int)formatter.Deserialize(file);

                DataManager.m_lstPurchasedPart.Add(temp);
            }

            file.Close();
        }
    }

    //게임 데이터 파일 저장하기 Save Game Data File
    public void Save_GameData()
    {
        string Path = Application.persistentDataPath + "/GameData.dat";

        BinaryFormatter     formatter = new BinaryFormatter();
        // File.Create truncates an existing file, so a partial write replaces the previous save.
        FileStream          file = File.Create(Path);

        //정품 유무
        formatter.Serialize(file, DataManager.m_ISPRO);

        //포인트 총량
        formatter.Serialize(file, DataManager.m_nPointTotal);

        //최고 점수
        formatter.Serialize(file, DataManager.m_nBestScore);

        //최대 캐릭터 슬롯 갯수
        formatter.Serialize(file, DataManager.m_CustomCharacterSlotCnt);
        //현재 캐릭터 슬롯 번호
        formatter.Serialize(file, DataManager.m_CustomCharacterSlotNum);

        //스토리 클리어 번호
        formatter.Serialize(file, DataManager.m_nStoryClearNum);

        //사운드 상태 Sound State
        formatter.Serialize(file, DataManager.m_bMusicON);
        formatter.Serialize(file, DataManager.m_bSoundON);
        
        file.Close();
    }

    //아이템 데이터 파일 저장하기 Save Item Data File
    public void Save_ItemData()
    {
        string      Path        = Application.persistentDataPath + "/ItemData.dat";

        BinaryFormatter     formatter   = new BinaryFormatter();
        FileStream          file        = File.Create(Path);

        //아이템 보유량 Item Count
        formatter.Serialize(file, DataManager.m_nEletroCnt);
        formatter.Serialize(file, DataManager.m_nBattCnt);
        formatter.Serialize(file, DataManager.m_nMissileCnt);
        formatter.Serialize(file, DataManager.m_nSprayCnt);
        formatter.Serialize(file, DataManager.m_nFlashCnt);
        formatter.Serialize(file, DataManager.m_nMedicCnt);
        
        file.Close();
    }

    //구매한 파츠 데이터 파일 저장하기 Save Purchased Parts Data File
    public void Save_PurchasedPartsData()
    {
        string Path = Application.persistentDataPath + "/PurchasedPartsData.dat";

        BinaryFormatter formatter = new BinaryFormatter();
        FileStream file = File.Create(Path);

        //구입한 파츠 갯수
        //Number of Purchased Parts
        formatter.Serialize(file, DataManager.m_lstPurchasedPart.Count);

        for (int i = 0; i < DataManager.m_lstPurchasedPart.Count; i++)
        {
            formatter.Serialize(file, DataManager.m_lstPurchasedPart[i].m_CustomPartKind);
            formatter.Serialize(file, DataManager.m_lstPurchasedPart[i].m_CustomFacekind);
            formatter.Serialize(file, DataManager.m_lstPurchasedPart[i].m_nPartKind);
            formatter.Serialize(file, DataManager.m_lstPurchasedPart[i].m_nNumber);
        }

        file.Close();
    }

    //커스텀 캐릭터 데이터 파일 저장하기 Save Custom Character Data File
    public void Save_CustomCharacterSlotData()
    {
        // One file is written per list entry, named by index. Files with higher indices from an
        // earlier, longer list stay on disk.
        for (int i = 0; i < DataManager.m_lstCustomCharacterSlot.Count; i++)
        {
            string Path = Application.persistentDataPath + "/CustomCharacterSlotData_" + i.ToString() + ".dat";

            BinaryFormatter formatter = new BinaryFormatter();
            FileStream file = File.Create(Path);

            //PartInfo
            //머리 착용 Hair Equip
            Save_PartInfo(DataManager.m_lstCustomCharacterSlot[i].m_HairInfo, file, formatter);

            //옷 착용 Clothes Equip
            Save_PartInfo(DataManager.m_lstCustomCharacterSlot[i].m_ClothesInfo, file, formatter);

            //양말 착용 Socks Equip
            Save_PartInfo(DataManager.m_lstCustomCharacterSlot[i].m_SocksInfo, file, formatter);

            //신발 착용 Shoes Equip
            Save_PartInfo(DataManager.m_lstCustomCharacterSlot[i].m_ShoesInfo, file, formatter);

            //안경 착용 Glasses Equip
            Save_PartInfo(DataManager.m_lstCustomCharacterSlot[i].m_GlassesInfo, file, formatter);

            //머리핀 착용 Hairpin Equip
            Save_PartInfo(DataManager.m_lstCustomCharacterSlot[i].m_HairPinInfo, file, formatter);

            //기타 정보
            formatter.Serialize(file, DataManager.m_lstCustomCharacterSlot[i].m_nBackNum);
            // The order of these four values must match the reads in Load_CustomCharacterSlotData.
            formatter.Serialize(file, DataManager.m_lstCustomCharacterSlot[i].m_nPoseNum);
            formatter.Serialize(file, DataManager.m_lstCustomCharacterSlot[i].m_strName);
            formatter.Serialize(file, DataManager.m_lstCustomCharacterSlot[i].m_nEyeColor);

            //자세별 표정 Face depend on the Pose
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_NormalFace, file, formatter);
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_DangerFace, file, formatter);
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_BittenFace, file, formatter);
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_HeadFace, file, formatter);
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_BodyFace, file, formatter);
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_BreastFace, file, formatter);
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_HipFace, file, formatter);
            Save_FaceData(DataManager.m_lstCustomCharacterSlot[i].m_LegFace, file, formatter);
            
            file.Close();
        }
    }

    /// <summary>
    /// 파일로부터 읽어들인 데이터를 파트 구조체 형식으로 반환합니다
    /// return data formed by Part info.
    /// </summary>
    DataManager.Part_Info Load_PartInfo(FileStream file, BinaryFormatter formatter)
    {
        DataManager.Part_Info temp = new DataManager.Part_Info();

        // The read order must mirror Save_PartInfo: kind, part kind, number, equip flag.
        temp.m_CustomKind = (DataManager.CUSTOM_PARTS_KIND)(int)formatter.Deserialize(file);
        temp.m_PartKind = (int)formatter.Deserialize(file);
        temp.m_Number = (int)formatter.Deserialize(file);
        temp.m_Equip = (bool)formatter.Deserialize(file);

        return temp;
    }

    /// <summary>
    /// 파일로부터 읽어들인 데이터를 페이스 구조체 형식으로 반환합니다
    /// return data formed by Face info.
    /// </summary>
    public DataManager.FaceSlot_Info Load_FaceData(FileStream file, BinaryFormatter formatter)
    {
        DataManager.FaceSlot_Info temp = new DataManager.FaceSlot_Info();

        // The read order must mirror Save_FaceData: eye 1, eye 2, mouth, brows, cheek.
        temp.m_nEye_Num_1 = (int)formatter.Deserialize(file);
        temp.m_nEye_Num_2 = (int)formatter.Deserialize(file);
        temp.m_nMouth_Num = (int)formatter.Deserialize(file);
        temp.m_nBrows_Num = (int)formatter.Deserialize(file);
        temp.m_nCheek_Num = (int)formatter.Deserialize(file);

        return temp;
    }

    /// <summary>
    /// 파일에 파트 정보를 입력합니다
    /// write data formed by Part info in file.
    /// </summary>
    void Save_PartInfo(DataManager.Part_Info Part_Info, FileStream file, BinaryFormatter formatter)
    {
        // m_CustomKind is stored as the enum type, and Load_PartInfo unboxes it to int.
        formatter.Serialize(file, Part_Info.m_CustomKind);
        formatter.Serialize(file, Part_Info.m_PartKind);
        formatter.Serialize(file, Part_Info.m_Number);
        formatter.Serialize(file, Part_Info.m_Equip);
    }

    /// <summary>
    /// 파일에 페이스 정보를 입력합니다
    /// write data formed by Face info in file.
    /// </summary>
    public void Save_FaceData(DataManager.FaceSlot_Info Face_Info, FileStream file, BinaryFormatter formatter)
    {
        formatter.Serialize(file, Face_Info.m_nEye_Num_1);
        formatter.Serialize(file, Face_Info.m_nEye_Num_2);
        formatter.Serialize(file, Face_Info.m_nMouth_Num);
        formatter.Serialize(file, Face_Info.m_nBrows_Num);
        formatter.Serialize(file, Face_Info.m_nCheek_Num);
    }
}
