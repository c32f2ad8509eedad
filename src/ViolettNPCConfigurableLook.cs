/*
 * Look options implicitly numbered from 0 (Default) to 11 (Gwizdek).
 */
using UnityEngine;

public enum ViolettNPCConfigurableLook
{
    Default,
    Kask,
    Flet,
    Kapelusz,
    Menazka,
    Wedka,
    Szczotka,
    Kamizelka,
    Kask_Kamizelka,
    Stroj,
    Stroj_Kapelusz,
    Gwizdek
}
