/*
 * Builds in-memory string tables for three UI languages and their dialogue, then copies the chosen
 * language into PlayerPrefs so other code can read each string by key. Start allocates and fills
 * the static arrays, resolves the language number from PlayerPrefs into AppCount.LanguageSelected,
 * and raises AppCount.LanguageChanged. Update polls that flag every frame. When the flag is set,
 * Update writes "LANG"+code entries for labels and "Dialog"/"Dialogterm"+key entries for dialogue,
 * saves the language number and clears the flag. The static arrays and the two AppCount values are
 * the shared state, so the arrays must be filled before the first rewrite runs.
 */
using UnityEngine;

/// <summary>
/// Holds all tables in static fields, so any code can index them without a reference to this
/// component. A second instance would reallocate and refill the same arrays in its own Start.
/// Language number 1 selects the USA arrays, 2 the Spanish arrays and 3 the Portuguese arrays, as
/// the three branches in Update show.
/// </summary>
public class LanguageLoader : MonoBehaviour
{
 
    /// <summary>
    /// Maps a label slot to the number appended to "LANG" when that label is stored. Entry i of
    /// USA, Spanish or Portuguese is written under "LANG" + UN_KEY_COMMONLANG[i]. It is the only
    /// array with a fixed length (57), and that length bounds the three label loops in Update.
    /// </summary>
    public static int[] UN_KEY_COMMONLANG;
    /// <summary>
    /// English UI labels, read by index i in step with UN_KEY_COMMONLANG. Only slots 0 to 56 are
    /// filled, although the array has IndexSize slots.
    /// </summary>
    public static string[] USA;
    /// <summary>
    /// Spanish UI labels, aligned slot for slot with USA, so slot i here is written to the same
    /// "LANG" key as USA[i] when language 2 is chosen.
    /// </summary>
    public static string[] Spanish;
    /// <summary>
    /// Portuguese UI labels, aligned slot for slot with USA and Spanish, written by the language 3
    /// branch of Update.
    /// </summary>
    public static string[] Portuguese;
    /// <summary>
    /// Dialogue key suffixes. "Dialog" + UN_KEY[i] stores the line and "Dialogterm" + UN_KEY[i]
    /// stores the speaker code. The same index i selects the text from USA_Dialogs, Spanish_Dialogs
    /// or Portuguese_Dialogs.
    /// </summary>
    public static string[] UN_KEY;
    /// <summary>
    /// Speaker per dialogue slot, the SwipeCharacter.charactertype that DialogTerm reads. It is
    /// stored as a string under "Dialogterm" + UN_KEY[i] and is the same for every language.
    /// </summary>
    public static int[] CH_TEM;
    /// <summary>
    /// English dialogue text, one line per UN_KEY slot, filled for slots 0 to 76. The Spanish and
    /// Portuguese arrays below use the same indexing, so a line added to one language needs the
    /// same index in the others and in UN_KEY and CH_TEM.
    /// </summary>
    public static string[] USA_Dialogs;
    public static string[] Spanish_Dialogs;
    public static string[] Portuguese_Dialogs;
    /// <summary>
    /// Set in the Inspector. Every array but UN_KEY_COMMONLANG is allocated with this length, and
    /// Start writes dialogue slots up to 76, so a value below 77 throws IndexOutOfRangeException
    /// during Start.
    /// </summary>
    public int IndexSize;
    /// <summary>
    /// Set to true for slots 0 to 56 by whichever label loop runs. The shown code never sets a slot
    /// back to false, so after the first rewrite these slots stay true for the rest of the session.
    /// </summary>
    public static bool[] UpdateLanguageComplete;
  
    /// <summary>
    /// Runs once before this component's first Update, which is why the flag raised at its end is
    /// handled on the next frame with the arrays already filled. All array writes come before the
    /// PlayerPrefs reads, so the language branch at the end cannot observe a partly filled table.
    /// </summary>
    void Start()
    {
 
        // The arrays are sized by IndexSize, not by the number of entries filled below. Slots past
        // the filled range keep their defaults: null strings and 0 codes. UN_KEY_COMMONLANG alone
        // holds just the 57 label slots, so the label loops write no empty slot.
        UpdateLanguageComplete = new bool[IndexSize];
 

        // Label arrays are sized by IndexSize, so slots 57 and up are null strings that the label
        // loops never read, because those loops stop at 57.
        USA = new string[IndexSize];
        Spanish = new string[IndexSize];
        Portuguese = new string[IndexSize];
        

        // UN_KEY and CH_TEM share IndexSize with the dialogue arrays. The dialogue loops in Update
        // run to UN_KEY.Length, so they visit every one of those IndexSize slots, not just the 77
        // filled here.
        UN_KEY = new string[IndexSize];
        CH_TEM = new int[IndexSize];

        // The three dialogue arrays are allocated before any of them is filled, so the order of
        // the fill blocks below does not matter as long as all of them run before the flag is
        // raised.
        USA_Dialogs = new string[IndexSize];
        Spanish_Dialogs = new string[IndexSize];
        Portuguese_Dialogs = new string[IndexSize];
  
  
        // Fixed at 57 to match label slots 0 to 56. Adding a label means growing this length and
        // adding a matching slot to all three label arrays. IndexSize must also stay above the new
        // count, because UpdateLanguageComplete is indexed by the same loop.
        UN_KEY_COMMONLANG = new int[57];
        
 
        // Most slots map to their own index, so slot 0 is written as "LANG0" and slot 2 as
        // "LANG2".
        UN_KEY_COMMONLANG[0] = 0;
        // Slots set to 99 all write to the one key "LANG99". The slots are 1, 8, 10, 16, 17, 46
        // and 47. In one pass the loop overwrites that key seven times, and the value left is the
        // one from the last such slot, 47. No "LANG1" key is written by this loop.
        UN_KEY_COMMONLANG[1] = 99;
        UN_KEY_COMMONLANG[2] = 2;
        UN_KEY_COMMONLANG[3] = 3;
        UN_KEY_COMMONLANG[4] = 4;
        UN_KEY_COMMONLANG[5] = 5;
        UN_KEY_COMMONLANG[6] = 6;
        UN_KEY_COMMONLANG[7] = 7;
        // Like slot 1, this sends slot 8 to "LANG99", so the text in USA[8] and its translations
        // is written and then replaced later in the same loop.
        UN_KEY_COMMONLANG[8] = 99;
        UN_KEY_COMMONLANG[9] = 9;
        UN_KEY_COMMONLANG[10] = 99;
        UN_KEY_COMMONLANG[11] = 11;
        UN_KEY_COMMONLANG[12] = 12;
        UN_KEY_COMMONLANG[13] = 13;
        UN_KEY_COMMONLANG[14] = 14;
        UN_KEY_COMMONLANG[15] = 15;
        // Slots 16 and 17 also go to "LANG99", so their label texts are written but do not survive
        // the pass either.
        UN_KEY_COMMONLANG[16] = 99;
        UN_KEY_COMMONLANG[17] = 99;
        UN_KEY_COMMONLANG[18] = 18;
        UN_KEY_COMMONLANG[19] = 19;
        UN_KEY_COMMONLANG[20] = 20;
        UN_KEY_COMMONLANG[21] = 21;
        UN_KEY_COMMONLANG[22] = 22;
        UN_KEY_COMMONLANG[23] = 23;
        UN_KEY_COMMONLANG[24] = 24;
        UN_KEY_COMMONLANG[25] = 25;
        UN_KEY_COMMONLANG[26] = 26;
        UN_KEY_COMMONLANG[27] = 27;
        UN_KEY_COMMONLANG[28] = 28;
        UN_KEY_COMMONLANG[29] = 29;
        UN_KEY_COMMONLANG[30] = 30;
        UN_KEY_COMMONLANG[31] = 31;
        UN_KEY_COMMONLANG[32] = 32;
        UN_KEY_COMMONLANG[33] = 33;
        UN_KEY_COMMONLANG[34] = 34;
        UN_KEY_COMMONLANG[35] = 35;
        UN_KEY_COMMONLANG[36] = 36;
        UN_KEY_COMMONLANG[37] = 37;
        UN_KEY_COMMONLANG[38] = 38;
        UN_KEY_COMMONLANG[39] = 39;
        UN_KEY_COMMONLANG[40] = 40;
        UN_KEY_COMMONLANG[41] = 41;
        UN_KEY_COMMONLANG[42] = 42;
        UN_KEY_COMMONLANG[43] = 43;
        UN_KEY_COMMONLANG[44] = 44;
        UN_KEY_COMMONLANG[45] = 45;
        // Slots 46 and 47 are the last 99 entries. Trace for language 1: slot 46 writes "Total
        // Time" to "LANG99", then slot 47 writes "Total Score", and that value remains. For
        // language 2 the key ends as "Puntaje Total".
        UN_KEY_COMMONLANG[46] = 99;
        UN_KEY_COMMONLANG[47] = 99;
        UN_KEY_COMMONLANG[48] = 48;
        UN_KEY_COMMONLANG[49] = 49;
        UN_KEY_COMMONLANG[50] = 50;
        UN_KEY_COMMONLANG[51] = 51;
        UN_KEY_COMMONLANG[52] = 52;
        UN_KEY_COMMONLANG[53] = 53;
        UN_KEY_COMMONLANG[54] = 54;
        UN_KEY_COMMONLANG[55] = 55;
        // Last label slot. Because the array length is exactly 57, a loop over
        // UN_KEY_COMMONLANG.Length stops here and never reads an unfilled label slot.
        UN_KEY_COMMONLANG[56] = 56;//Time Up
 
 
        
        // Each line sets the English text for slot i. The key it lands under comes from
        // UN_KEY_COMMONLANG[i], not from i itself, which matters only for the 99 slots.
        USA[0] = "Play";
        USA[1] = "Quit";
        USA[2] = "Feedback";
        USA[3] = "Options";
        USA[4] = "Next Episode";
        USA[5] = "Language";
        USA[6] = "Cancel";
        USA[7] = "Save";
        USA[8] = "Reset";
        USA[9] = "Sound";
        USA[10] = "Display";
        USA[11] = "Touch Sensitivity";
        USA[12] = "Music Volume";
        USA[13] = "SFX Volume";
        USA[14] = "Voice Volume";
        USA[15] = "Run in Background";
        USA[16] = "Adjust Zoom Sensitivity";
        USA[17] = "Analog Controller";
        USA[18] = "Light";
        USA[19] = "Brightness";
        USA[20] = "Contrast";
        USA[21] = "Select Language";
        USA[22] = "Go Back";
        // Slot 23 repeats the text of slot 4 but is stored under its own key "LANG23", so both
        // keys carry the same string.
        USA[23] = "Next Episode";
        USA[24] = "Skip";
        USA[25] = "Casual";
        USA[26] = "Medium";
        USA[27] = "Challenging";
        USA[28] = "Best Time";
        USA[29] = "Best Score";
        USA[30] = "Map Collected";
        USA[31] = "Yes";
        USA[32] = "No";
        USA[33] = "Min";
        USA[34] = "Sec";
        USA[35] = "Score";
        USA[36] = "Time";
        USA[37] = "Hint";
        USA[38] = "Items Left";
        USA[39] = "Map";
        USA[40] = "Pause";
        USA[41] = "Retry";
        USA[42] = "Main Menu";
        USA[43] = "Resume";
        USA[44] = "Next Level";
        // The tab character is part of the stored value. Anything reading "LANG45" gets the string
        // with the trailing tab.
        USA[45] = "Map Collected\t";
        USA[46] = "Total Time";
        USA[47] = "Total Score";
        // Slots 48 and 49 repeat the text of 28 and 29 under separate keys "LANG48" and "LANG49",
        // so the same words can be shown from two different keys.
        USA[48] = "Best Time";
        USA[49] = "Best Score";
        USA[50] = "Next";
        // Long sentences are stored whole. PlayerPrefs keeps the full string, so any wrapping or
        // truncation is left to whatever displays it.
        USA[51] = "Collect all 8 maps hidden in different scenes to unlock the next episode";

        USA[52] = "Mystery Adventures ? Chapter 2: Mystery Islands coming soon";
        USA[53] = "Are You Sure You Want To Exit";
        USA[54] = "Play";
        USA[55] = "Congratulations";
        USA[56] = "Times Up";
  
 
        
        // Spanish labels follow the same slot order as USA. A slot left unset here would be null
        // when the language 2 loop reads it.
        Spanish[0] = "Jugar";
        Spanish[1] = "Salir";
        Spanish[2] = "Feedback";
        Spanish[3] = "Opciones";
        Spanish[4] = "Próximo Episodio";
        Spanish[5] = "Idioma";
        Spanish[6] = "Cancelar";
        Spanish[7] = "Guardar";
        Spanish[8] = "Reiniciar";
        Spanish[9] = "Sonido";
        Spanish[10] = "Video";
        Spanish[11] = "Sensibilidad";
        Spanish[12] = "Volumen Música";
        Spanish[13] = "Volumen SFX";
        Spanish[14] = "Volumen Voces";
        Spanish[15] = "Correr en el Fondo";
        Spanish[16] = "Ajustar Sensiblidad del Zoom";
        Spanish[17] = "Control Análogo";
        Spanish[18] = "Luz";
        Spanish[19] = "Brillo";
        Spanish[20] = "Contraste";
        Spanish[21] = "Seleccionar Idioma";
        Spanish[22] = "Volver";
        Spanish[23] = "Próximo Episodio";
        Spanish[24] = "Saltar";
        Spanish[25] = "Casual";
        Spanish[26] = "Medio";
        Spanish[27] = "Desafiante";
        Spanish[28] = "Mejor Tiempo";
        Spanish[29] = "Mejor Puntaje";
        Spanish[30] = "Mapa Recogido";
        Spanish[31] = "Si";
        Spanish[32] = "No";
        Spanish[33] = "Min";
        Spanish[34] = "Sec";
        Spanish[35] = "Puntaje";
        Spanish[36] = "Tiempo";
        Spanish[37] = "Indicio";
        Spanish[38] = "Objetos Restantes";
        Spanish[39] = "Mapa";
        Spanish[40] = "Pausa";
        Spanish[41] = "Volver a Intentar";
        Spanish[42] = "Menu Principal";
        Spanish[43] = "Reanudar";
        Spanish[44] = "P'roximo Nivel";
        Spanish[45] = "Mapa Recogido";
        Spanish[46] = "Tiempo Total";
        Spanish[47] = "Puntaje Total";
        Spanish[48] = "Mejor Tiempo";
        Spanish[49] = "Mejor Puntaje";
        Spanish[50] = "P'roximo";
        Spanish[51] = "Recoger los 8 mapas escondidos en las diferentes escenas para desbloquear el próximo episódio";

        Spanish[52] = "Mystery Adventures - Episodio 2: Mystery Islands - Próximamente";
        Spanish[53] = "Salida";
        Spanish[54] = "Jugar";  
        Spanish[55] = "Enhorabuena";
        Spanish[56] = "Se acabó el tiempo";
  
 
        
        // Portuguese labels in the same slot order. The language 3 loop reads slots 0 to 56 from
        // this array only.
        Portuguese[0] = "Jogar";
        Portuguese[1] = "Abandonar";
        Portuguese[2] = "Comentarios";
        Portuguese[3] = "Opções";
        Portuguese[4] = "Próximo Episódio";
        Portuguese[5] = "Línguas";
        Portuguese[6] = "Cancelar";
        Portuguese[7] = "Guardar";
        Portuguese[8] = "Reinicializar";
        Portuguese[9] = "Som";
        Portuguese[10] = "Video";
        Portuguese[11] = "Sensibilidade";
        Portuguese[12] = "Volumen Música";
        Portuguese[13] = "Volumen SFX";
        Portuguese[14] = "Volumen Voces";
        Portuguese[15] = "Executar em Segundo Plano";
        Portuguese[16] = "Ajustar Sensiblidad del Zoom";
        Portuguese[17] = "Control Análogo";
        Portuguese[18] = "Exposição";
        Portuguese[19] = "Brilho";
        Portuguese[20] = "Contraste";
        Portuguese[21] = "Escolha o Idioma";
        Portuguese[22] = "Voltar";
        Portuguese[23] = "Próximo Episódio";
        Portuguese[24] = "Saltar";
        Portuguese[25] = "Casual";
        Portuguese[26] = "Medio";
        Portuguese[27] = "Desafiante";
        Portuguese[28] = "Melhor Tempo";
        Portuguese[29] = "Melhor Pontuação";
        Portuguese[30] = "Mapa Colectado";
 
        Portuguese[31] = "Sim";
        Portuguese[32] = "Ñao";
        Portuguese[33] = "Min";
        Portuguese[34] = "Sec";
        Portuguese[35] = "Pontuação";
        Portuguese[36] = "Tempo";
        Portuguese[37] = "Sugestão";
        Portuguese[38] = "Restantes";
        Portuguese[39] = "Mapa";
        Portuguese[40] = "Pausa";
        Portuguese[41] = "Tentar Novamente";
        Portuguese[42] = "Menu Principal";
        Portuguese[43] = "Reanudar";
        Portuguese[44] = "Próximo Nível";
        Portuguese[45] = "Mapa Recolectado";
        Portuguese[46] = "Tempo Total";
        Portuguese[47] = "Pontuação Total";
        Portuguese[48] = "Melhor Tiempo";
        Portuguese[49] = "Melhor Pontuação";
        Portuguese[50] = "Próximo";
        Portuguese[51] = "Colete todos os 8 mapas escondidos em cenas diferentes para desbloquear o próximo episódio";

        Portuguese[52] = "Mystery Adventures - Episodio 2: Mystery Islands - Em Breve…";
        Portuguese[53] = "Saída";
        Portuguese[54] = "Jogar";
        Portuguese[55] = "Parabéns";
        Portuguese[56] = "Tiempo Esgotado";
 
 
        
        // The speaker codes are indexed like UN_KEY. Together they produce keys such as
        // "Dialogterm2_1" with the value "0". The writers attach meaning to slot 63 ("Chapter
        // Completed") and to the 99s ("Bottom Text after Piece Collected").
        CH_TEM[0] = 0;
        // Most dialogue slots carry speaker code 0. Only a few slots carry other codes: 13 and 20
        // carry 1, 25, 27, 43 and 45 carry 2, 52, 54 and 56 carry 3, 59 carries 4, 63 and 64 carry
        // 5, and 65 to 76 carry 99.
        CH_TEM[1] = 0;
        CH_TEM[2] = 0;
        CH_TEM[3] = 0;
        CH_TEM[4] = 0;
        CH_TEM[5] = 0;
        CH_TEM[6] = 0;
        CH_TEM[7] = 0;
        CH_TEM[8] = 0;
        CH_TEM[9] = 0;
        CH_TEM[10] = 0;
        CH_TEM[11] = 0;
        CH_TEM[12] = 0;
        CH_TEM[13] = 1;
        CH_TEM[14] = 0;
        CH_TEM[15] = 0;
        CH_TEM[16] = 0;
        CH_TEM[17] = 0;
        CH_TEM[18] = 0;
        CH_TEM[19] = 0;
        CH_TEM[20] = 1;
        CH_TEM[21] = 0;
        CH_TEM[22] = 0;
        CH_TEM[23] = 0;
        CH_TEM[24] = 0;
        CH_TEM[25] = 2;
        CH_TEM[26] = 0;
        CH_TEM[27] = 2;
        CH_TEM[28] = 0;
        CH_TEM[29] = 0;
        CH_TEM[30] = 0;
        CH_TEM[31] = 0;
        CH_TEM[32] = 0;
        CH_TEM[33] = 0;
        CH_TEM[34] = 0;
        CH_TEM[35] = 0;
        CH_TEM[36] = 0;
        CH_TEM[37] = 0;
        CH_TEM[38] = 0;
        CH_TEM[39] = 0;
        CH_TEM[40] = 0;
        CH_TEM[41] = 0;
        CH_TEM[42] = 0;
        CH_TEM[43] = 2;
        CH_TEM[44] = 0;
        CH_TEM[45] = 2;
        CH_TEM[46] = 0;
        CH_TEM[47] = 0;
        CH_TEM[48] = 0;
        CH_TEM[49] = 0;
        CH_TEM[50] = 0;
        CH_TEM[51] = 0;
        CH_TEM[52] = 3;
        CH_TEM[53] = 0;
        CH_TEM[54] = 3;
        CH_TEM[55] = 0;
        CH_TEM[56] = 3;
        CH_TEM[57] = 0;
        CH_TEM[58] = 0;
        CH_TEM[59] = 4;
        CH_TEM[60] = 0;
        CH_TEM[61] = 0;
        CH_TEM[62] = 0;
        // Slots 63 and 64 share code 5, so both lines written for keys "4_8_2_1" and "4_8_2_2"
        // carry the same speaker value.
        CH_TEM[63] = 5; //Chapter Completed
        CH_TEM[64] = 5;
        // From here to slot 76 every code is 99, matching the slots whose UN_KEY entries start
        // with "88_".
        CH_TEM[65] = 99;
        CH_TEM[66] = 99;
        CH_TEM[67] = 99; //Bottom Text after Piece Collected
        CH_TEM[68] = 99; //Bottom Text after Piece Collected
        CH_TEM[69] = 99;  //Bottom Text after Piece Collected
        CH_TEM[70] = 99;
        CH_TEM[71] = 99; //Bottom Text after Piece Collected
        CH_TEM[72] = 99; //Bottom Text after Piece Collected
        CH_TEM[73] = 99;
        CH_TEM[74] = 99; //Bottom Text after Piece Collected
        CH_TEM[75] = 99;
        CH_TEM[76] = 99; //Bottom Text after Piece Collected


        //ADVenture Dialogs
        
        UN_KEY[0] = "2_1";
        // Keys are plain strings joined directly after "Dialog" or "Dialogterm", with no
        // separator. UN_KEY[1] gives "Dialog2_2".
        UN_KEY[1] = "2_2";
        UN_KEY[2] = "2_3";
        UN_KEY[3] = "3_1";
        UN_KEY[4] = "3_2";
        UN_KEY[5] = "3_3";
        UN_KEY[6] = "3_4";
        UN_KEY[7] = "3_5";
        UN_KEY[8] = "3_6";
        // From slot 9 the keys have four parts. All 77 keys set here are distinct, so each
        // dialogue slot gets its own pair of PlayerPrefs entries and none overwrites another.
        UN_KEY[9] = "4_1_1_1";
        UN_KEY[10] = "4_1_1_2";
        UN_KEY[11] = "4_1_2_1";
        UN_KEY[12] = "4_1_2_2"; 
        UN_KEY[13] = "4_2_1_1"; 
        UN_KEY[14] = "4_2_1_2"; 
        UN_KEY[15] = "4_2_1_3"; 
        UN_KEY[16] = "4_2_1_4"; 
        UN_KEY[17] = "4_2_2_1"; 
        UN_KEY[18] = "4_3_1_1"; 
        UN_KEY[19] = "4_3_1_2"; 
        UN_KEY[20] = "4_3_1_3"; 
        UN_KEY[21] = "4_3_1_4"; 
        UN_KEY[22] = "4_3_1_5"; 
        UN_KEY[23] = "4_3_2_1"; 
        UN_KEY[24] = "4_4_1_1"; 
        UN_KEY[25] = "4_4_1_2"; 
        UN_KEY[26] = "4_4_1_3"; 
        UN_KEY[27] = "4_4_1_4"; 
        UN_KEY[28] = "4_4_1_5"; 
        UN_KEY[29] = "4_4_1_6"; 
        UN_KEY[30] = "4_4_2_1"; 
        UN_KEY[31] = "4_4_2_2"; 
        UN_KEY[32] = "4_4_2_3"; 
        UN_KEY[33] = "4_5_1_1"; 
        UN_KEY[34] = "4_5_1_2";
        UN_KEY[35] = "4_5_2_1";
        UN_KEY[36] = "4_5_2_2";
        UN_KEY[37] = "4_6_1_1";
        UN_KEY[38] = "4_6_1_2";
        UN_KEY[39] = "4_6_1_3";
        UN_KEY[40] = "4_6_1_4";
        UN_KEY[41] = "4_6_2_1";
        UN_KEY[42] = "4_6_2_2";
        UN_KEY[43] = "4_7_1_1";
        UN_KEY[44] = "4_7_1_2";
        UN_KEY[45] = "4_7_1_3";
        UN_KEY[46] = "4_7_1_4";
        UN_KEY[47] = "4_7_1_5";
        UN_KEY[48] = "4_7_1_6";
        UN_KEY[49] = "4_7_1_7";
        UN_KEY[50] = "4_7_1_8";
        UN_KEY[51] = "4_7_2_1";
        UN_KEY[52] = "4_8_1_1";
        UN_KEY[53] = "4_8_1_2";
        UN_KEY[54] = "4_8_1_3";
        UN_KEY[55] = "4_8_1_4";
        UN_KEY[56] = "4_8_1_5";
        UN_KEY[57] = "4_8_1_6";
        UN_KEY[58] = "4_8_1_7";
        UN_KEY[59] = "4_8_1_8";
        UN_KEY[60] = "4_8_1_9";
        UN_KEY[61] = "4_8_1_10";
        UN_KEY[62] = "4_8_1_11";
        UN_KEY[63] = "4_8_2_1";
        UN_KEY[64] = "4_8_2_2";
        // Slots 65 to 76 use the "88_" prefix. Some pairs, such as "88_5_1" and "88_5_2", differ
        // only in the last part.
        UN_KEY[65] = "88_1_1"; 
        UN_KEY[66] = "88_2_1";
        UN_KEY[67] = "88_3_1";
        UN_KEY[68] = "88_4_1"; 
        UN_KEY[69] = "88_5_1"; 
        UN_KEY[70] = "88_5_2"; 
        UN_KEY[71] = "88_6_1"; 
        UN_KEY[72] = "88_6_2"; 
        UN_KEY[73] = "88_7_1"; 
        UN_KEY[74] = "88_8_1"; 
        UN_KEY[75] = "88_8_2"; 
        UN_KEY[76] = "88_8_3"; 



        // Slot i here pairs with UN_KEY[i] and CH_TEM[i]. Slot 0 is stored under "Dialog2_1" with
        // speaker code 0.
        USA_Dialogs[0] = "Isabelle's… Where are you?";
        USA_Dialogs[1] = "It's been four months now, nobody seems to know where you are….. *sigh*, but I can’t give up, I can’t lose you. ";
        USA_Dialogs[2] = "Your family heirloom has led me to the Castillo Manor, hopefully I’ll find something there. ";
        USA_Dialogs[3] = "Here I am, in front of the Castillo Manor, the last remnant of Isabelle's family heritage. ";
        USA_Dialogs[4] = "During the War of the Spanish succession, those loyal to Charles lost, and not just the war, but also their titles and land. ";
        USA_Dialogs[5] = "Isabelle loved to talk about her family heritage, she often told me the stories. This place was all that was left to her family. ";
        USA_Dialogs[6] = "I copied a map of the mansion from a book I found at the National Library of Congress, maybe it will help. ";
        USA_Dialogs[7] = "I’ll start with the Main Hall, maybe I can find something relevant there that leads me to Isabelle. ";
        USA_Dialogs[8] = "I know it’s a long shot, but it’s all I got, and I’m not giving up on her, not without a fight. ";
        USA_Dialogs[9] = "This place is pretty well kept for a house that’s been abandoned for over 50 years. ";
        USA_Dialogs[10] = "If I didn’t know any better, I’d say someone still lives here. ";
        USA_Dialogs[11] = "Hmmm….where to go from here. I think I’ll start from the east wing of the mansion. ";
        USA_Dialogs[12] = "Let’s head over to the sitting room. ";
        USA_Dialogs[13] = "Nick…. Nicholas…. ";
        USA_Dialogs[14] = "Isabelle, is that you, how can it be, Isabelle, Where are you? ";
        USA_Dialogs[15] = "Was it her…. I could swear it was her voice, how can I ever forget that voice, but it couldn’t be, there’s no one here. ";
        USA_Dialogs[16] = "This house however is giving me an eerie feeling, maybe I’m hallucinating. I have to keep looking. ";
        USA_Dialogs[17] = "Not much luck here, maybe I’ll find something in the bedroom. ";
        USA_Dialogs[18] = "That teddy bear…. It seems awfully familiar, I have seen it with Isabelle, in one of her childhood pictures. ";
        USA_Dialogs[19] = "But this couldn’t be, this place has been abandoned for over 50 years. ";
        USA_Dialogs[20] = "Nick… Nicholas…. Can you hear me? ";
        USA_Dialogs[21] = "Isabelle… it’s her voice again, the hallucinations are getting stronger, maybe it’s because of the lack of sleep. ";
        USA_Dialogs[22] = "But there’s no time to rest, God knows where Isabelle is and if she’s alright, I have to find her. ";
        USA_Dialogs[23] = "Maybe there’s something in the Bathroom, I need to check every corner of this house for any leads. ";
        USA_Dialogs[24] = "This can’t be, I can’t be hallucinating. Those clothes, that’s what Isabelle was wearing the night before she disappeared. ";
        USA_Dialogs[25] = "Nick can you hear me? ";
        USA_Dialogs[26] = "Isabelle, I can hear you, where are you. ";
        USA_Dialogs[27] = "Nick, I don’t know if you can hear me, but if you can, you need to…. ";
        USA_Dialogs[28] = "I need to do what? Isabelle… Isabelle… ";
        USA_Dialogs[29] = "She’s here somewhere, these cannot be hallucinations, she needs my help and I need to find her. ";
        USA_Dialogs[30] = "What is this place? What is going on here? ";
        USA_Dialogs[31] = "I know it was Isabelle, but how can it be? She isn’t here and yet I can hear her voice. She needed me to do something. ";
        USA_Dialogs[32] = "Isabelle is depending on me, I can’t give up on her. I’ll head over to the west wing of the house, maybe I’ll find something at the bar. ";
        USA_Dialogs[33] = "I could use a drink, it might help in making sense of all this madness. ";
        USA_Dialogs[34] = "Let’s see if I can find something useful here. ";
        USA_Dialogs[35] = "Hmmm nothing useful here. Might as well check the kitchen. ";
        USA_Dialogs[36] = "The voice has stopped… I can’t hear it anymore… not sure if it’s a good sign. ";
        USA_Dialogs[37] = "What if Isabelle was trying to communicate and something is stopping her from doing so. ";
        USA_Dialogs[38] = "Ok this feels stupid but if she was trying to reach out maybe I should do so too. ";
        USA_Dialogs[39] = "Isabelle, can you hear me… are you out there? ";
        USA_Dialogs[40] = "Still nothing, well I shouldn’t have expected that to work out, maybe I should just keep looking. ";
        USA_Dialogs[41] = "This is getting hopeless by the minute. I am almost through with the entire house and I am still no closer to finding Isabelle. ";
        USA_Dialogs[42] = "According to the map I have only two more rooms left to explore, I’ll try the dining hall first. ";
        USA_Dialogs[43] = "Nick you need to get out of here. ";
        USA_Dialogs[44] = "Isabelle, where are you? ";
        USA_Dialogs[45] = "Nick get out, if you can hear me GET OUT NOW. ";
        USA_Dialogs[46] = "Isabelle, I can’t not without you, where are you? ";
        USA_Dialogs[47] = "Isabelle! tell me what’s going on here. ";
        USA_Dialogs[48] = "Hmm she wants me to leave… but why would she want me to do that. ";
        USA_Dialogs[49] = "I don’t even know if it’s actually her, I can’t leave, not till I find her. ";
        USA_Dialogs[50] = "At least this voice, its giving me hope. I need to keep looking. ";
        USA_Dialogs[51] = "I have checked everywhere, except for the library. I hope this isn’t a dead end. ";
        USA_Dialogs[52] = "Nick I don’t know if you can hear me but you need to stop looking and get out. ";
        USA_Dialogs[53] = "Isabelle, is it really you? ";
        USA_Dialogs[54] = "Nick it’s a trap, get out before it’s too late, stop pressing on and get out, that’s what he wants. ";
        USA_Dialogs[55] = "Isabelle, I am not leaving without you. Tell me who is he, and what does he want? ";
        USA_Dialogs[56] = "Nick my love, I beg of you please leave *sobs* please. ";
        USA_Dialogs[57] = "Whoever or whatever you are, I am done with your tricks show yourself. ";
        USA_Dialogs[58] = "Stop hiding like a coward and face me. ";
        USA_Dialogs[59] = "In due time Nicholas. For now, it would be best if you keep looking for us. ";
        USA_Dialogs[60] = "That voice, it isn’t Isabelle. Who are you? What do you want from us? ";
        USA_Dialogs[61] = "Answer me...  ";
        USA_Dialogs[62] = "It’s all quiet again… I need to keep looking. ";
        USA_Dialogs[63] = "Congratulations on completing the first chapter of Mystery Adventures. You have now successfully explored The Mansion. ";
        USA_Dialogs[64] = "To unlock the next chapter in the series, find all the maps hidden across various rooms of the Mansion. ";
        USA_Dialogs[65] = "What is this, it looks like a piece of map. But its incomplete, I need to find the other pieces if I am to make any sense of it at all. ";
        USA_Dialogs[66] = "Hmmm…. It seems there are more pieces. I wonder how many more are there. I should look for them. ";
        USA_Dialogs[67] = "Someone seems to have scattered these pieces across the mansion on purpose…. This is all so strange, I have to keep looking. ";
        USA_Dialogs[68] = "I have almost half of it, but it still doesn’t seem to make much sense. I need to find more pieces. ";
        USA_Dialogs[69] = "I don’t understand, if someone wanted to destroy this, why they didn’t just burn it, why tear it up. ";
        USA_Dialogs[70] = "It’s almost as if they tore it in pieces and specifically hid them across the mansion. ";
        // The trailing tab is kept in the value written under "Dialog88_6_1".
        USA_Dialogs[71] = "Maybe it’s a test, or maybe whatever has taken Isabelle from me is teasing me.\t";
        USA_Dialogs[72] = "But this is all I got, so I have to take my chances, I need to find all the pieces, I am so close to completing this. ";
        USA_Dialogs[73] = "Just one more piece… I am so close…. Please let the last piece be in this mansion. I will find you Isabelle. ";
        USA_Dialogs[74] = "Fiji Islands…. This map is pointing to a location at the Fiji Islands…..But which island is it, there are over 330 islands in Fiji, how will I ever find this place. ";
        USA_Dialogs[75] = "Isabelle’s warning, what did it mean, she was trying to stop me from coming. Could this be a trap? ";
        USA_Dialogs[76] = "But I don’t have a choice, even if it is a trap, I still have to take my chances, I can’t leave her, I’m sure she would have done the same for me. ";

        

              // Spanish dialogue, indexed in step with UN_KEY.
              Spanish_Dialogs[0] = "Isabelle… ¿Dónde estás? ";
              // Each Spanish line must sit at the same index as its English counterpart. The
              // language 2 loop reads this array by the same i used for UN_KEY and CH_TEM.
              Spanish_Dialogs[1] = "Y a han pasado cuatro meses, parecería que nadie sabe dónde estás *suspiro*, pero no me puedo dar por vencido, no puedo perderte. ";
              Spanish_Dialogs[2] = "La reliquia de tu familia me ha conducido hasta el Castillo Manor, espero encontrar algo allí. ";
              Spanish_Dialogs[3] = "Aquí estoy, frente al Castillo Manor que es lo que ha quedado del patrimonio de la familia de Isabelle. ";
              Spanish_Dialogs[4] = "Durante la Guerra de Sucesión Española, quienes fueron leales a Charles, perdieron, no solo la guerra sino también sus títulos y tierras. ";
              Spanish_Dialogs[5] = "Isabelle amaba hablar sobre el patrimonio familiar, a menudo me contaba historias.  Este lugar era todo lo que su familia le había dejado. ";
              Spanish_Dialogs[6] = "Copié un mapa de la mansión de un libro que  encontré en la Librería Nacional del Congreso, quizá ayude. ";
              Spanish_Dialogs[7] = "Empezaré con el Hall Principal, quizá pueda encontrar allí algo relevante que me guíe a Isabelle. ";
              Spanish_Dialogs[8] = "Sé que es un largo camino, pero es todo lo que tengo, y no me voy a dar por vencido con ella, no sin antes haber luchado. ";
              Spanish_Dialogs[9] = "Este lugar está bastante bien mantenido por haber estado abandonado por más de 50 años. ";
              Spanish_Dialogs[10] = "Si no supiera, diría que alguien sigue viviendo aquí. ";
              Spanish_Dialogs[11] = "Mmmm… para dónde tendría que ir desde aquí. Creo que empezaré desde el ala Este de la mansión. ";
              Spanish_Dialogs[12] = "Iré hacia el living room. ";
              Spanish_Dialogs[13] = "Nick…. Nicholas…. ";
              Spanish_Dialogs[14] = "Isabelle, eres tú, cómo puede ser, Isabelle, Where are you? ";
              Spanish_Dialogs[15] = "Era ella ….puedo jurar que era su voz, cómo me olvidaría de su voz, pero no puede ser, aquí no hay nadie. ";
              Spanish_Dialogs[16] = "Sin embargo esta casa me está causando misterio, quizá esté alucinando.  Tengo que seguir buscando. ";
              Spanish_Dialogs[17] = "Nada por aquí, quizá encontraré algo en la habiación. ";
              Spanish_Dialogs[18] = "Ese osito de peluche… me parece terriblemente familiar, lo he visto con Isabelle, en una de sus fotos de la infancia. ";
              Spanish_Dialogs[19] = "Pero esto no puede ser, este lugar ha estado abandonado por más de 50 años. ";
              Spanish_Dialogs[20] = "Nick… Nicholas…. ¿Me puedes escuchar? ";
              Spanish_Dialogs[21] = "Isabelle… es su voz otra vez, las alucinaciones se están haciendo más fuertes, quizá sea la falta de sueño. ";
              Spanish_Dialogs[22] = "Pero no tengo tiempo para descansar, solo Dios sabe dónde está Isabelle y si está bien, la tengo que encontrar. ";
              Spanish_Dialogs[23] = "Quizá haya algo en el cuarto de baño, necesito chequear cada rincón de la casa buscando pistas. ";
              Spanish_Dialogs[24] = "Esto no puede ser, no puedo estar alucinando.  Esas ropas, son las que Isabelle estaba usando la noche antes de su desaparición. ";
              Spanish_Dialogs[25] = "Nick ¿me puedes escuchar? ";
              Spanish_Dialogs[26] = "Isabelle, te puedo escuchar, ¿dónde estás? ";
              Spanish_Dialogs[27] = "Nick, no sé si me puedes escuchar o no, pero si me escuchas, necesitas… ";
              Spanish_Dialogs[28] = "¿Necesito hacer qué?  Isabelle… Isabelle… ";
              Spanish_Dialogs[29] = "Ella está aquí en algún lugar, estas no pueden ser alucinaciones, necesita de  mi ayuda, tengo que encontrarla. ";
              Spanish_Dialogs[30] = "¿Qué es este lugar?  ¿Qué está pasando? ";
              Spanish_Dialogs[31] = "Sé que fue Isabelle, pero ¿cómo puede ser?  Ella no está y yo todavía puedo oír su voz.  Necesita que haga algo. ";
              Spanish_Dialogs[32] = "Isabelle depende de mí, no me puedo dar por vencido.  Iré al ala Oeste de la casa, quizá encuentre algo en el bar. ";
              Spanish_Dialogs[33] = "Me vendría bien un trago, me podría ayudar a darle sentido a toda esta locura. ";
              Spanish_Dialogs[34] = "Veamos si puedo encontrar algo que sirva aquí. ";
              Spanish_Dialogs[35] = "Mmmm nada es de ayuda aquí.  Debería también chequear la cocina. ";
              Spanish_Dialogs[36] = "La voz se ha detenido… ya no la puedo volver a escuchar…no estoy seguro de que eso sea una buena señal. ";
              Spanish_Dialogs[37] = "¿Qúe pasa si Isabelle estaba tratando de comunicarse conmigo y ahora algo la está deteniendo?";
              Spanish_Dialogs[38] = "Ok, esto parece estúpido pero si ella estaba tratando de llegar a mi quizá yo tendría que hacer lo mismo. ";
              Spanish_Dialogs[39] = "Isabelle, ¿me escuchas… estás ahí? ";
              Spanish_Dialogs[40] = "Nada aún, bueno no debería haber esperado que funcione, quizá solo deba seguir buscando. ";
              Spanish_Dialogs[41] = "Cada minuto que pasa se hace más desesperanzador.  He revisado casi toda la casa y no estoy ni cerca de encontrar a Isabelle. ";
              Spanish_Dialogs[42] = "De acuerdo al mapa solo me quedan dos cuartos por explorar, empezaré por el salón comedor. ";
              Spanish_Dialogs[43] = "Nick necesitas irte de aquí. ";
              Spanish_Dialogs[44] = "Isabelle, ¿dónde estás? ";
              Spanish_Dialogs[45] = "Nick vete, si me puedes escuchar vete AHORA. ";
              Spanish_Dialogs[46] = "Isabelle, no puedo irme sin ti, ¿dónde estás? ";
              Spanish_Dialogs[47] = "Por Dios Santo Isabelle, dime que está pasando. ";
              Spanish_Dialogs[48] = "Mmmm… ella quiere que me vaya… pero por qué querría que lo haga. ";
              Spanish_Dialogs[49] = "Y ni siquiera sé si es ella, no me puedo ir, no hasta que la encuentre. ";
              Spanish_Dialogs[50] = "Por lo menos esa voz, me da esperanzas.  Necesito seguir buscando. ";
              Spanish_Dialogs[51] = "Chequeé todos lados, menos la librería.  Espero que no me conduzca a la nada. ";
              Spanish_Dialogs[52] = "Nick no se si puedes escucharme pero deja de buscar y vete de aquí. ";
              Spanish_Dialogs[53] = "Isabelle, ¿eres tú realmente? ";
              Spanish_Dialogs[54] = "ick es una trampa, vete antes de que sea demasiado tarde, deja de presionar y vete, eso es lo que él quiere. ";
              Spanish_Dialogs[55] = "Isabelle, no me voy a ir sin ti.  Dime quién es él, y qué es lo que quiere. ";
              Spanish_Dialogs[56] = "Nick mi amor, te lo suplico, por favor vete *sollozos*, por favor. ";
              Spanish_Dialogs[57] = "Quien quiera que seas o lo que sea que seas, estoy harto de tus trucos, muéstrate. ";
              Spanish_Dialogs[58] = "Deja de esconderte como un cobarde y enfréntame. ";
              Spanish_Dialogs[59] = "Todo a su debido tiempo Nicholas.  Por ahora, sería mejor si nos sigues buscando. ";
              Spanish_Dialogs[60] = "Esa voz, no es de Isabelle.  ¿Quién eres?  ¿Qué quieres de nosotros? ";
              Spanish_Dialogs[61] = "Respóndeme cabrón. ";
              Spanish_Dialogs[62] = "Todo volvió a estar en calma… necesito seguir buscando. ";
              Spanish_Dialogs[63] = "Enhorabuena!  Has completado el Primer Capítulo de Aventuras Misteriosas.  Has explorado la mansión con éxito. ";
              Spanish_Dialogs[64] = "Para desbloquear el Siguiente Capítulo, encuentra todos los mapas escondidos en los diferentes cuartos de la mansión. ";
              Spanish_Dialogs[65] = "¿Qué es esto?  Se parece a una parte de un mapa.  Pero está incompleto, necesito encontrar las otras partes para que tenga sentido. ";
              Spanish_Dialogs[66] = "Mmm….parece que hay mas partes.  Me pregunto cuántas más hay por ahí.  Debería buscarlas. ";
              Spanish_Dialogs[67] = "Parece ser que alguien dispersó las partes a través de la mansión a propósito… Todo esto es extraño, tengo que seguir buscando. ";
              Spanish_Dialogs[68] = "Tengo casi la mitad, pero todavía sigue sin tener sentido.  Necesito encontrar más partes. ";
              Spanish_Dialogs[69] = "No entiendo, si alguien hubiera querido destruir todo esto, ¿por qué no lo quemaron directamente, por qué lo rompieron? ";
              Spanish_Dialogs[70] = "Es como si lo cortaron en partes y las escondieron en puntos específicos de la mansión. ";
              Spanish_Dialogs[71] = "uizá sea una prueba, o quizá lo que sea que haya alejado a Isabelle de mi me está embromando. ";
              Spanish_Dialogs[72] = "Pero esto es todo lo que tengo, así que me tengo que arriesgar, estoy muy cerca de completarlo. ";
              Spanish_Dialogs[73] = "Solo un parte más… Estoy tan cerca… Por favor haz que la última parte esté en esta mansión.  Te encontraré Isabelle. ";
              Spanish_Dialogs[74] = "Las Islas Fiji …. Este mapa apunta a un lugar en las Islas Fiji… ¿Pero qué isla es esa, hay más de 300 islas en Fiji, cómo se supone que encuentre este lugar? ";
              Spanish_Dialogs[75] = "Las advertencias de Isabelle, ¿qué significaron? Ella estaba tratando de detenerme.  ¿Podría ser todo una trampa? ";
              Spanish_Dialogs[76] = "Pero no tengo opción, aún si fuese una trampa, todavía tengo que arriesgarme, no me puedo ir sin ella, estoy seguro que ella hubiera hecho lo mismo por mí. ";


        

        // Portuguese dialogue follows the same indexing. The language 3 loop writes slot i under
        // "Dialog" + UN_KEY[i], replacing whatever the previous language stored there.
        Portuguese_Dialogs[0] = "Isabelle… Onde você está? ";
        Portuguese_Dialogs[1] = "Quatro meses se passaram já , parece que ninguém sabe onde você está * suspiro *, mas não posso desistir, eu não te posso perder. ";
        Portuguese_Dialogs[2] = "reliquia da sua família levou-me para o Castelo Manor, tenho a esperança de encontrar alguma coisa lá. ";
        Portuguese_Dialogs[3] = "Aqui estou, na frente do Castelo Manor que é o que tem sido a herança da família de Isabelle. ";
        Portuguese_Dialogs[4] = "Durante a Guerra da Sucessão Espanhola, que eram leais a Charles, perdeu não só a guerra, mas também os seus títulos e terras. ";
        Portuguese_Dialogs[5] = "Isabelle adorava falar sobre a herança da família, muitas vezes me contava histórias.  Este lugar era tudo o que sua família o tinha deixado. ";
        Portuguese_Dialogs[6] = "Copiei um mapa da mansão de um livro que eu encontrei na Biblioteca Nacional do Congresso, pode me ajudar. ";
        Portuguese_Dialogs[7] = "Vou começar com o salão principal, talvez eu possa encontrar algo relevante lá para me guiar para Isabelle. ";
        Portuguese_Dialogs[8] = "Sei que é um longo caminho, mas é tudo o que eu tenho, e eu não estou dando em cima dela , mas não antes de ter lutado. ";
        Portuguese_Dialogs[9] = "Este lugar é muito bem cuidado por ter sido abandonado por mais de 50 anos. ";
        Portuguese_Dialogs[10] = "Se eu não sei, eu diria que alguém ainda mora aqui. ";
        Portuguese_Dialogs[11] = "Mmmm ... para onde devo ir a partir daqui. Vou começar a partir da ala Leste da mansão. ";
        Portuguese_Dialogs[12] = "Eu vou para a sala de estar. ";
        Portuguese_Dialogs[13] = "Nick…. Nicholas…. ";
        Portuguese_Dialogs[14] = "Isabelle, é você , como pode ser?, Isabelle, Where are you? ";
        Portuguese_Dialogs[15] = "Era ela... Eu posso jurar que foi a sua voz, como eu me lembro a sua voz, mas não pode ser, não há ninguém aquí. ";
        Portuguese_Dialogs[16] = "Mas esta casa está me causando mistério, pode ser que eu esté tendo alucinações. Eu tenho que continuar procurando. ";
        Portuguese_Dialogs[17] = "Nada aqui, talvez eu vou encontrar algo no quarto. ";
        Portuguese_Dialogs[18] = "Esse urso de peluche... parece muito familiar, que eu vi com Isabelle numa de suas fotos de infancia. ";
        Portuguese_Dialogs[19] = "Mas isso não pode ser, este lugar foi abandonado há mais de 50 anos. ";
        Portuguese_Dialogs[20] = "Nick… Nicholas…. Você pode me ouvir? ";
        Portuguese_Dialogs[21] = "Isabelle… é a sua voz novamente,as  alucinações estão se tornando mais forte, talvez seja a falta de sono. ";
        Portuguese_Dialogs[22] = "Mas eu não tenho tempo para descansar, só Deus sabe onde Isabelle é e se ela é bem, eu tenho que encontrá-la. ";
        Portuguese_Dialogs[23] = "Talvez haja alguma coisa no banheiro, eu preciso verificar todos os quartos da casa em busca de pistas. ";
        Portuguese_Dialogs[24] = "Isto não pode ser, não pode ser uma alucinação.  Essas roupas são aqueles que Isabelle estava vestindo a noite antes de seu desaparecimento. ";
        Portuguese_Dialogs[25] = "Nick Você pode me ouvir? ";
        Portuguese_Dialogs[26] = "Isabelle, eu posso ouvir você, onde você está? ";
        Portuguese_Dialogs[27] = "Nick, eu não sei se você pode me ouvir ou não, mas se você me ouvir , você precisa… ";
        Portuguese_Dialogs[28] = "O que eu preciso fazer?  Isabelle… Isabelle…";
        Portuguese_Dialogs[29] = "Ela está aqui em algum lugar, não podem ser alucinações , precisa da minha ajuda , eu tenho que encontrá-la. ";
        Portuguese_Dialogs[30] = "Que lugar é esse? O que está acontecendo? ";
        Portuguese_Dialogs[31] = "Eu sei que foi Isabelle , mas como pode ser isso? Ela não está, e eu ainda posso ouvir a sua voz .  Ela precisa de mim para fazer alguma coisa. ";
        Portuguese_Dialogs[32] = "Isabelle depende de mim, eu não posso desistir.  Vou para a ala Oeste da casa, talvez  posso encontrar algo no bar. ";
        Portuguese_Dialogs[33] = "Eu poderia usar uma bebida, poderia me ajudar a fazer o sentido de toda essa loucura. ";
        Portuguese_Dialogs[34] = "Vamos ver se eu posso encontrar algo útil aqui. ";
        Portuguese_Dialogs[35] = "Mmmm nada é de ajuda aqui. Eu também devo verificar a cozinha. ";
        Portuguese_Dialogs[36] = "A voz parou... e eu não a posso ouvir de novo... Eu não tenho certeza que é um bom sinal. ";
        Portuguese_Dialogs[37] = "E se Isabelle estava tentando se comunicar comigo e agora algo está parando-la? ";
        Portuguese_Dialogs[38] = "Ok, isso é estúpido, mas se ela estava tentando me pegar talvez eu deveria fazer o mesmo. ";
        Portuguese_Dialogs[39] = "Isabelle, você ouve o meu... você está aí? ";
        Portuguese_Dialogs[40] = "Nada ainda, bem, eu não deveria ter esperado que isso funcione, talvez eu deveria apenas continuar procurando. ";
        Portuguese_Dialogs[41] = "A cada minuto que passa torna-se impossível. Eu revi a maioria da casa e eu não sou mais perto de encontrar Isabelle. ";
        Portuguese_Dialogs[42] = "De acordo com o mapa eu só tenho dois quartos para explorar, eu vou começar com a sala de Jantar. ";
        Portuguese_Dialogs[43] = "Nick, você precisa sair daqui. ";
        Portuguese_Dialogs[44] = "Isabelle, onde você está? ";
        // The tab at the end of this value is stored as-is under "Dialog4_7_1_3".
        Portuguese_Dialogs[45] = "Nick você tem que ir, se você pode ouvir -me ir agora.\t";
        Portuguese_Dialogs[46] = "Isabelle, e u não posso sair sem você, onde você está? ";
        Portuguese_Dialogs[47] = "Pelo amor de Deus Isabelle, me diga o que está acontecendo. ";
        Portuguese_Dialogs[48] = "Mmmm... ela quer que eu vá... mas por que ela quer fazê-lo . ";
        Portuguese_Dialogs[49] = "E nem sei se ela é, eu não posso ir, não até que eu encontrá-la. ";
        Portuguese_Dialogs[50] = "Pelo menos essa voz, me dá esperança. Eu preciso continuar procurando. ";
        Portuguese_Dialogs[51] = "Eu chequei todos os lugares , mas a biblioteca. Espero que não me leva á nada. ";
        Portuguese_Dialogs[52] = "Nick não sei se você pode me ouvir, mas parar de olhar e ir a partir daqui. ";
        Portuguese_Dialogs[53] = "Isabelle, realmente é você? ";
        Portuguese_Dialogs[54] = "Nick é uma armadilha, percorrer antes que seja tarde demais, pare de pressionar e ir, isso é o que ele quer. ";
        Portuguese_Dialogs[55] = "Isabelle, eu não vou embora sem você. Diga-me quem ele é e o que ele quer. ";
        Portuguese_Dialogs[56] = "Nick meu amor, eu te imploro para agradar ir embora * soluços*, por favor. ";
        Portuguese_Dialogs[57] = "Seja você quem for ou o que quer que você esteja, eu estou cansado de seus truques, mostrar-se. ";
        Portuguese_Dialogs[58] = "Pare de se esconder como um covarde e me enfrentar. ";
        Portuguese_Dialogs[59] = "Tudo no devido tempo Nicholas . Por agora , seria melhor se você continuar olhando para nós. ";
        Portuguese_Dialogs[60] = "Essa voz não é de Isabelle . Quem é você?  O que você quer de nós? ";
        Portuguese_Dialogs[61] = "Responda-me bastardo. ";
        Portuguese_Dialogs[62] = "Tudo voltou a ser calma... Eu preciso continuar procurando. ";
        Portuguese_Dialogs[63] = "Parabéns!  Você completou o primeiro capítulo de Misteriosas Aventuras. Você tem explorado com sucesso a mansão. ";
        Portuguese_Dialogs[64] = "Para desbloquear o próximo capítulo, encontrar todos os mapas escondidos em salas diferentes da mansão. ";
        Portuguese_Dialogs[65] = "O que é isso? Parece que é parte de um mapa.  Mas é incompleta, eu preciso encontrar as outras partes a fazer sentido. ";
        Portuguese_Dialogs[66] = "Mmm… parece  há mais partes.  Gostaria de saber quantas mais estão lá fora.  Devo olhar. ";
        Portuguese_Dialogs[67] = "Aparentemente alguém dispersou as partes através da mansão de propósito... Isso é estranho, eu tenho que continuar procurando. ";
        Portuguese_Dialogs[68] = "Eu tenho quase a metade , mas ainda sem sentido.  Eu preciso encontrar mais partes. ";
        Portuguese_Dialogs[69] = "Eu não entendo, se alguém quisesse destruir tudo isso, por que não ter queimado diretamente, por que alguém cortá-los?\t";
        Portuguese_Dialogs[70] = "É como se alguem as ter cortado em pedaços e se escondeu em pontos específicos na mansão. ";
        Portuguese_Dialogs[71] = "Talvez seja um teste, ou, talvez, seja o que for Isabelle alienou ela de mim é brincando comigo. ";
        Portuguese_Dialogs[72] = "Mas isso é tudo que eu tenho, então eu tenho que assumir riscos, estou muito próximo da conclusão. ";
        Portuguese_Dialogs[73] = "Só mais uma parte... Eu estou tão perto... Por favor, faça a última parte é nesta mansão. Eu encontrarei Isabelle. ";
        Portuguese_Dialogs[74] = "s Ilhas Fiji.... O mapa aponta para um lugar nas Ilhas Fiji... Mas o que é esta ilha, há mais de 300 ilhas Fiji, como é que vou encontrar esse lugar? ";
        Portuguese_Dialogs[75] = "As advertencias de Isabelle , o que ela queria me dizer? Ela estava tentando me parar. Poderia ser uma armadilha? ";
        Portuguese_Dialogs[76] = "Mas eu não tenho escolha, mesmo que fosse uma armadilha, mas eu tenho que arriscar- me.  Eu não posso ir sem ele, eu tenho certeza que ela teria feito o mesmo por mim. ";
    

        // PlayerPrefs.GetInt returns 0 for a key that has never been set. So on a first run, with
        // no "GLC" entry, this branch is taken and English is chosen.
        if (PlayerPrefs.GetInt("GLC") == 0)
        {
            // Both the in-memory choice and the stored one are set to 1. The save here makes the
            // next launch read 1 from "SelectedLanuuage" if "GLC" is later nonzero.
            AppCount.LanguageSelected = 1;
            PlayerPrefs.SetInt("SelectedLanuuage", 1);
        }
        else if (PlayerPrefs.GetInt("SelectedLanuuage") == 0)
        {
            // A stored language of 0, which is also what an unset key returns, falls back to
            // language 1 and saves it.
            AppCount.LanguageSelected = 1;
            PlayerPrefs.SetInt("SelectedLanuuage", 1);
        }
        else
        {
            // Any other stored value is used as-is, with no range check. A value outside 1 to 3
            // matches none of the branches in Update, so no strings are written, but the number is
            // still saved back.
            AppCount.LanguageSelected = PlayerPrefs.GetInt("SelectedLanuuage");
        }

        // Raising the flag makes the first Update after Start write every string for the chosen
        // language, so the PlayerPrefs entries match the language even if they were written by an
        // earlier run.
        AppCount.LanguageChanged = true;
 
    }
    
    /// <summary>
    /// Polls every frame but does work only when AppCount.LanguageChanged is true. Any code that
    /// sets AppCount.LanguageSelected and then raises that flag gets a full rewrite on the next
    /// frame. With IndexSize 77 a rewrite makes 57 label writes, 154 dialogue writes and one
    /// language save, 212 in all, within a single frame.
    /// </summary>
    void Update()
    {

         // The flag is cleared only at the end of this block, so the whole rewrite runs once per
         // raise. If the flag is raised again while this block runs, that raise is lost, because
         // the reset at the end overwrites it.
         if (AppCount.LanguageChanged == true)
        {
        
         
            // The three language checks are separate ifs, not else-ifs. Only the one equal to the
            // current number runs, because LanguageSelected is not changed inside any branch.
            if(AppCount.LanguageSelected == 1)
            {
 
                //Common
                    for (int i = 0; i < UN_KEY_COMMONLANG.Length; i++)
                    {

                        // Example: slot 2 writes "Feedback" to "LANG2". The loop covers the 57 label
                        // slots that UN_KEY_COMMONLANG holds.
                        PlayerPrefs.SetString("LANG" + UN_KEY_COMMONLANG[i].ToString(), USA[i]);
                 
                    // Marks the label slot as written. The index is the label slot i, not the
                    // "LANG" code, so slot 1 is marked even though its text went to "LANG99".
                    UpdateLanguageComplete[i] = true;
                     }
 
                
                
                //Adventure Dialog
                  for (int i = 0; i < UN_KEY.Length; i++)
                  {
                 
                      // The speaker code is rewritten with the same value on every language change,
                      // because CH_TEM is shared by all languages.
                      PlayerPrefs.SetString("Dialogterm" + UN_KEY[i], CH_TEM[i].ToString());

                      // Overwrites the dialogue text for this key with the English line. For slots
                      // past 76, UN_KEY[i] is null, and string concatenation treats a null as
                      // empty, so those slots use the bare key "Dialog".
                      PlayerPrefs.SetString("Dialog" + UN_KEY[i], USA_Dialogs[i]);
               
                  }
               
            }
            
            
            // Spanish branch, selected by language number 2. It writes the same keys as the
            // English branch, so switching languages replaces values rather than adding new keys.
            if(AppCount.LanguageSelected == 2)
            {
                
                //Spanish
               for (int i = 0; i < UN_KEY_COMMONLANG.Length; i++)
                 {
                
                // Same key scheme as the English loop, so the 99 slots again collapse into
                // "LANG99", and here the Spanish text of slot 47 is left.
                PlayerPrefs.SetString("LANG"+UN_KEY_COMMONLANG[i].ToString(), Spanish[i] );       
                
                // Same completion marking as the other branches, indexed by label slot.
                UpdateLanguageComplete[i] = true;
                
                 }
                
                
                //Adventure Dialog
                  for (int i = 0; i < UN_KEY.Length; i++)
                  {
                    
                      // Speaker codes are identical in every branch. This write only repeats
                      // values an earlier rewrite may already have stored.
                      PlayerPrefs.SetString("Dialogterm" + UN_KEY[i], CH_TEM[i].ToString());

                      // The Spanish line for slot i replaces any earlier language's text at
                      // "Dialog" + UN_KEY[i].
                      PlayerPrefs.SetString("Dialog" + UN_KEY[i], Spanish_Dialogs[i]);

                  }

                
            }
            
            
            // Portuguese branch, selected by language number 3.
            if(AppCount.LanguageSelected == 3)
            {
                
                //PORTUGUESE
                for (int i = 0; i < UN_KEY_COMMONLANG.Length; i++)
                 {
                
                // Writes Portuguese labels under the same "LANG" keys. "LANG99" again ends with
                // the slot 47 text, "Pontuação Total".
                PlayerPrefs.SetString("LANG"+UN_KEY_COMMONLANG[i].ToString(), Portuguese[i] );
                UpdateLanguageComplete[i] = true;
                 }
                
               
                
                //Adventure Dialog
                  for (int i = 0; i < UN_KEY.Length; i++)
                  {                    
                      PlayerPrefs.SetString("Dialogterm" + UN_KEY[i], CH_TEM[i].ToString());

                      // The Portuguese line for slot i replaces the stored dialogue at the same
                      // key the other branches use.
                      PlayerPrefs.SetString("Dialog" + UN_KEY[i], Portuguese_Dialogs[i]);

                  }
               
            }
             
         
           // Saved after whichever branch ran, even when none matched, so the stored number always
           // follows AppCount.LanguageSelected after a rewrite. Start reads it back on the next
           // launch whenever "GLC" is nonzero.
           PlayerPrefs.SetInt("SelectedLanuuage", AppCount.LanguageSelected);
            
         
            // Cleared last so the rewrite is not repeated on later frames. Another rewrite happens
            // only when some code raises the flag again.
            AppCount.LanguageChanged = false;
            
        }
         
    }
    
}
