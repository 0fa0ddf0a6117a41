/*
 * Marks a trigger collider with the body part kind Havestor_Ctrl reads.
 */
using UnityEngine;

public class Part_Object : MonoBehaviour
{
    public DataManager.EMOTION_KIND m_PartKind;
}
