/// <summary>
/// Five states, explicitly numbered from 0 (Burzowa) to 4 (Promien).
/// </summary>
public enum WyspaPogoda
{
    Burzowa = 0,
    Deszczowa = 1,
    Pochmurna = 2,
    Sloneczna = 3,
    Promien = 4
}
