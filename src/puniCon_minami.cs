using UnityEngine;

/// <summary>
/// Virtual joystick of Minami's stages: the joystick that PuniCon_miko is, walking mainChar.
/// </summary>
[System.Serializable] public class puniCon_minami : PuniCon_miko {
}
