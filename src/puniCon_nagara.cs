using UnityEngine;

/// <summary>
/// Virtual joystick of Nagara's stages: the joystick that PuniCon_miko is, walking mainChar.
/// </summary>
[System.Serializable] public class puniCon_nagara : PuniCon_miko {
}
