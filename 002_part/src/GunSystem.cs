/// <summary>
/// Runs a three-slot weapon display and effect selector from public static values, once per frame.
/// Update first sizes and places every GUITexture against the current screen. It picks slot icons
/// by truncating oneN, twoN and threeN into texter, and side icons by truncating the OTP values
/// into texter2, then refreshes texter's crafted entries and the nineteen num rows from
/// PUPCraftingStore. After that it turns each slot value into sixteen static bools on Player and
/// SpinScript: 0 to 17, 37 and 38 leave at most one on, while 18 to 36 copy a crafted row. OTP1 is
/// chosen from UICharacter and OTP2 and OTP3 are zeroed, then each maps onto four more flags, and
/// icons are picked before their sources refresh, so they trail by one Update.
/// </summary>
public class GunSystem : UnityEngine.MonoBehaviour
{
/// <summary>
/// Slot-one value. The icon code truncates it with an int cast, but the flag code compares it
/// exactly against whole numbers 0 to 38. So 2.5 shows texter[2], matches no branch, and leaves the
/// slot-one flags as an earlier frame set them. A value outside texter's bounds, such as -1, throws
/// at the icon assignment and ends that Update before any table or flag is written.
/// </summary>
public static float oneN;
/// <summary>
/// Slot-two value under the same rules. It drives the flags ending in 2 and SpinScript.spin2, with
/// Player.spreadyl2 as its spread flag instead of Player.spready.
/// </summary>
public static float twoN;
/// <summary>
/// Slot-three value under the same rules. It drives the flags ending in 3 and SpinScript.spin3,
/// with Player.spreadyl3 as its spread flag.
/// </summary>
public static float threeN;
/// <summary>
/// Side-slot value rebuilt on each Update from UICharacter.activeOTU. The optg3 icon and chec1 read
/// it before that rebuild, so both reflect the value it held when the Update began, normally the
/// previous frame's choice.
/// </summary>
public static float OTP1;
/// <summary>
/// Side-slot value that each Update sets to 0 after the optg2 icon and chec2 have read it. Within
/// Update, only those two reads see whatever it held before the reset.
/// </summary>
public static float OTP2;
/// <summary>
/// Side-slot value reset to 0 in the same way; only the optg1 icon and chec3 read it before that.
/// </summary>
public static float OTP3;
/// <summary>
/// Leftmost slot icon, 44 by 44, textured from texter at the truncated oneN.
/// </summary>
public UnityEngine.GUITexture oneg;
/// <summary>
/// Middle slot icon, textured from texter at the truncated twoN.
/// </summary>
public UnityEngine.GUITexture twog;
/// <summary>
/// Rightmost slot icon, nearest the screen edge, textured from texter at the truncated threeN.
/// </summary>
public UnityEngine.GUITexture threeg;
/// <summary>
/// Slot icon table shared by all three slots and indexed by the truncated slot value. Entries 18 to
/// 36 are overwritten on every Update from texArr, so whatever they held before is replaced;
/// entries 0 to 17, 37 and 38 are never written here. It needs at least 37 entries for the refresh
/// to run, and 39 before slot values 37 and 38 can show an icon.
/// </summary>
public UnityEngine.Texture[] texter;
/// <summary>
/// Side icon table, indexed by the truncated OTP1, OTP2 and OTP3. Each value those hold at the
/// start of Update must be a valid index here, or the icon assignment throws.
/// </summary>
public UnityEngine.Texture[] texter2;
/// <summary>
/// Side icon showing OTP3. The side icons are wired in reverse order: optg3 shows OTP1 and optg1
/// shows OTP3.
/// </summary>
public UnityEngine.GUITexture optg1;
/// <summary>
/// Leftmost small side icon, showing OTP2.
/// </summary>
public UnityEngine.GUITexture optg2;
/// <summary>
/// Largest side icon, 32 by 34, showing OTP1 and overlapping the two small ones.
/// </summary>
public UnityEngine.GUITexture optg3;
/// <summary>
/// Snapshot of OTP1 copied each Update before OTP1 is rebuilt, so it equals the value the optg3
/// icon was given in the same Update.
/// </summary>
public float chec1;
/// <summary>
/// Snapshot of OTP2 taken before the reset to 0, holding what OTP2 was when Update began.
/// </summary>
public float chec2;
/// <summary>
/// Snapshot of OTP3, taken before its reset in the same way.
/// </summary>
public float chec3;
/// <summary>
/// Wide 512 by 128 panel. Its rect starts 440 pixels left of the right edge, so 72 pixels of it lie
/// beyond the right side of the screen.
/// </summary>
public UnityEngine.GUITexture finalGUI;
/// <summary>
/// Source of crafted icons, indexed by PUPCraftingStore.Pup1 to Pup19. Each of those must be a
/// valid index here, or the refresh throws and the rest of that Update is skipped.
/// </summary>
public UnityEngine.Texture[] texArr;
/// <summary>
/// Flag row for slot value 18, copied each Update from PUPCraftingStore.theArr1 to theArr19 into
/// indices 0 to 18, so it needs at least 19 entries. An entry turns its flag on only when it equals
/// exactly 1. Indices 8, 11 and 13 are copied but never read.
/// </summary>
public int[] num2;
/// <summary>
/// Flag row for slot value 19, copied from the P2theArr fields. The later rows follow the same
/// pattern: numK serves slot value K plus 16 and copies the fields prefixed P and K minus 1. For
/// example, num10 serves value 26 and copies P9theArr1 to P9theArr19.
/// </summary>
public int[] num3;
public int[] num4;
public int[] num5;
public int[] num6;
public int[] num7;
public int[] num8;
public int[] num9;
public int[] num10;
public int[] num11;
public int[] num12;
public int[] num13;
public int[] num14;
public int[] num15;
public int[] num16;
public int[] num17;
public int[] num18;
public int[] num19;
/// <summary>
/// Last flag row, for slot value 36, copied from the P19theArr fields. num2 to num20 map one to one
/// onto slot values 18 to 36, and all three slots read the same rows.
/// </summary>
public int[] num20;
/// <summary>
/// Unity calls this once per frame while the component is enabled, and its steps run in a fixed
/// order. It lays out and textures the icons, refreshes texter's crafted entries, takes the chec
/// snapshots and copies the crafted rows. Then it chooses OTP1, zeroes OTP2 and OTP3, and maps
/// every OTP and slot value onto flags. The rows are copied before the slot chains read them, so
/// flags follow the store within the same Update. Icons are read before the refresh, so they follow
/// it one Update later.
/// </summary>
public void Update()
{
// Every rect is rebuilt from Screen.width and Screen.height on each Update, so the icons keep
// fixed pixel offsets after a resize. On a 1920 by 1080 screen this rect starts at x 1847, y 1006.
// twog and oneg sit 74 pixels further left each, at 1773 and 1699, leaving 30-pixel gaps between
// the 44-pixel icons.
threeg.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - 73, UnityEngine.Screen.height - 74, 44, 44);
// On a 1920 by 1080 screen the panel starts at x 1480, y 960, and its right edge reaches 1992.
finalGUI.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - 440, UnityEngine.Screen.height - 120, 512, 128);
twog.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - 147, UnityEngine.Screen.height - 74, 44, 44);
oneg.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - 221, UnityEngine.Screen.height - 74, 44, 44);
// These reads run before texter's entries 18 to 36 are refreshed further down. A slot holding a
// crafted value therefore shows the texture copied on the previous Update; on the first Update it
// shows whatever those entries held beforehand.
oneg.texture = texter[(int) oneN];
twog.texture = texter[(int) twoN];
threeg.texture = texter[(int) threeN];
optg1.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - 261.75f, UnityEngine.Screen.height - 67, 23, 23);
optg2.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - 296.75f, UnityEngine.Screen.height - 67, 23, 23);
optg3.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - 279.75f, UnityEngine.Screen.height - 72, 32, 34);
// OTP1 is read here before the UICharacter choice further down rebuilds it, so optg3 shows the
// selection made on the previous Update. A fractional value is truncated by the cast.
optg3.texture = texter2[(int) OTP1];
optg2.texture = texter2[(int) OTP2];
optg1.texture = texter2[(int) OTP3];
// Refreshes the crafted icons: for k from 1 to 19, texter at 17 plus k becomes texArr at the Pup
// field numbered k. With Pup3 equal to 5, texter[20] becomes texArr[5], and a slot whose value is
// 20 shows that texture from the next Update on.
texter[18] = texArr[PUPCraftingStore.Pup1];
texter[19] = texArr[PUPCraftingStore.Pup2];
texter[20] = texArr[PUPCraftingStore.Pup3];
texter[21] = texArr[PUPCraftingStore.Pup4];
texter[22] = texArr[PUPCraftingStore.Pup5];
texter[23] = texArr[PUPCraftingStore.Pup6];
texter[24] = texArr[PUPCraftingStore.Pup7];
texter[25] = texArr[PUPCraftingStore.Pup8];
texter[26] = texArr[PUPCraftingStore.Pup9];
texter[27] = texArr[PUPCraftingStore.Pup10];
texter[28] = texArr[PUPCraftingStore.Pup11];
texter[29] = texArr[PUPCraftingStore.Pup12];
texter[30] = texArr[PUPCraftingStore.Pup13];
texter[31] = texArr[PUPCraftingStore.Pup14];
texter[32] = texArr[PUPCraftingStore.Pup15];
texter[33] = texArr[PUPCraftingStore.Pup16];
texter[34] = texArr[PUPCraftingStore.Pup17];
texter[35] = texArr[PUPCraftingStore.Pup18];
texter[36] = texArr[PUPCraftingStore.Pup19];
// These snapshots are taken after the side icons were chosen but before OTP1 is rebuilt and before
// OTP2 and OTP3 are zeroed. Each chec value therefore equals what its OTP value held when this
// Update began.
chec1 = OTP1;
chec2 = OTP2;
chec3 = OTP3;
// Copies crafted item 1's row fresh on each Update, with theArr field N going to index N minus 1,
// so a change in the store reaches the slot flags in the same Update. A row shorter than 19
// entries throws here and ends the Update before any flag is written.
num2[0] = PUPCraftingStore.theArr1;
num2[1] = PUPCraftingStore.theArr2;
num2[2] = PUPCraftingStore.theArr3;
num2[3] = PUPCraftingStore.theArr4;
num2[4] = PUPCraftingStore.theArr5;
num2[5] = PUPCraftingStore.theArr6;
num2[6] = PUPCraftingStore.theArr7;
num2[7] = PUPCraftingStore.theArr8;
num2[8] = PUPCraftingStore.theArr9;
num2[9] = PUPCraftingStore.theArr10;
num2[10] = PUPCraftingStore.theArr11;
num2[11] = PUPCraftingStore.theArr12;
num2[12] = PUPCraftingStore.theArr13;
num2[13] = PUPCraftingStore.theArr14;
num2[14] = PUPCraftingStore.theArr15;
num2[15] = PUPCraftingStore.theArr16;
num2[16] = PUPCraftingStore.theArr17;
num2[17] = PUPCraftingStore.theArr18;
num2[18] = PUPCraftingStore.theArr19;
// Crafted item 2's row, read when a slot holds 19; that slot's icon, texter[19], comes from Pup2.
num3[0] = PUPCraftingStore.P2theArr1;
num3[1] = PUPCraftingStore.P2theArr2;
num3[2] = PUPCraftingStore.P2theArr3;
num3[3] = PUPCraftingStore.P2theArr4;
num3[4] = PUPCraftingStore.P2theArr5;
num3[5] = PUPCraftingStore.P2theArr6;
num3[6] = PUPCraftingStore.P2theArr7;
num3[7] = PUPCraftingStore.P2theArr8;
num3[8] = PUPCraftingStore.P2theArr9;
num3[9] = PUPCraftingStore.P2theArr10;
num3[10] = PUPCraftingStore.P2theArr11;
num3[11] = PUPCraftingStore.P2theArr12;
num3[12] = PUPCraftingStore.P2theArr13;
num3[13] = PUPCraftingStore.P2theArr14;
num3[14] = PUPCraftingStore.P2theArr15;
num3[15] = PUPCraftingStore.P2theArr16;
num3[16] = PUPCraftingStore.P2theArr17;
num3[17] = PUPCraftingStore.P2theArr18;
num3[18] = PUPCraftingStore.P2theArr19;
// Item 3 goes into num4, used when a slot holds 20; texter[20] takes its icon from Pup3.
num4[0] = PUPCraftingStore.P3theArr1;
num4[1] = PUPCraftingStore.P3theArr2;
num4[2] = PUPCraftingStore.P3theArr3;
num4[3] = PUPCraftingStore.P3theArr4;
num4[4] = PUPCraftingStore.P3theArr5;
num4[5] = PUPCraftingStore.P3theArr6;
num4[6] = PUPCraftingStore.P3theArr7;
num4[7] = PUPCraftingStore.P3theArr8;
num4[8] = PUPCraftingStore.P3theArr9;
num4[9] = PUPCraftingStore.P3theArr10;
num4[10] = PUPCraftingStore.P3theArr11;
num4[11] = PUPCraftingStore.P3theArr12;
num4[12] = PUPCraftingStore.P3theArr13;
num4[13] = PUPCraftingStore.P3theArr14;
num4[14] = PUPCraftingStore.P3theArr15;
num4[15] = PUPCraftingStore.P3theArr16;
num4[16] = PUPCraftingStore.P3theArr17;
num4[17] = PUPCraftingStore.P3theArr18;
num4[18] = PUPCraftingStore.P3theArr19;
// Item 4 goes into num5, selected by slot value 21, whose icon comes from Pup4.
num5[0] = PUPCraftingStore.P4theArr1;
num5[1] = PUPCraftingStore.P4theArr2;
num5[2] = PUPCraftingStore.P4theArr3;
num5[3] = PUPCraftingStore.P4theArr4;
num5[4] = PUPCraftingStore.P4theArr5;
num5[5] = PUPCraftingStore.P4theArr6;
num5[6] = PUPCraftingStore.P4theArr7;
num5[7] = PUPCraftingStore.P4theArr8;
num5[8] = PUPCraftingStore.P4theArr9;
num5[9] = PUPCraftingStore.P4theArr10;
num5[10] = PUPCraftingStore.P4theArr11;
num5[11] = PUPCraftingStore.P4theArr12;
num5[12] = PUPCraftingStore.P4theArr13;
num5[13] = PUPCraftingStore.P4theArr14;
num5[14] = PUPCraftingStore.P4theArr15;
num5[15] = PUPCraftingStore.P4theArr16;
num5[16] = PUPCraftingStore.P4theArr17;
num5[17] = PUPCraftingStore.P4theArr18;
num5[18] = PUPCraftingStore.P4theArr19;
// Item 5 goes into num6, selected by slot value 22, whose icon comes from Pup5.
num6[0] = PUPCraftingStore.P5theArr1;
num6[1] = PUPCraftingStore.P5theArr2;
num6[2] = PUPCraftingStore.P5theArr3;
num6[3] = PUPCraftingStore.P5theArr4;
num6[4] = PUPCraftingStore.P5theArr5;
num6[5] = PUPCraftingStore.P5theArr6;
num6[6] = PUPCraftingStore.P5theArr7;
num6[7] = PUPCraftingStore.P5theArr8;
num6[8] = PUPCraftingStore.P5theArr9;
num6[9] = PUPCraftingStore.P5theArr10;
num6[10] = PUPCraftingStore.P5theArr11;
num6[11] = PUPCraftingStore.P5theArr12;
num6[12] = PUPCraftingStore.P5theArr13;
num6[13] = PUPCraftingStore.P5theArr14;
num6[14] = PUPCraftingStore.P5theArr15;
num6[15] = PUPCraftingStore.P5theArr16;
num6[16] = PUPCraftingStore.P5theArr17;
num6[17] = PUPCraftingStore.P5theArr18;
num6[18] = PUPCraftingStore.P5theArr19;
// Item 6 goes into num7, selected by slot value 23, whose icon comes from Pup6.
num7[0] = PUPCraftingStore.P6theArr1;
num7[1] = PUPCraftingStore.P6theArr2;
num7[2] = PUPCraftingStore.P6theArr3;
num7[3] = PUPCraftingStore.P6theArr4;
num7[4] = PUPCraftingStore.P6theArr5;
num7[5] = PUPCraftingStore.P6theArr6;
num7[6] = PUPCraftingStore.P6theArr7;
num7[7] = PUPCraftingStore.P6theArr8;
num7[8] = PUPCraftingStore.P6theArr9;
num7[9] = PUPCraftingStore.P6theArr10;
num7[10] = PUPCraftingStore.P6theArr11;
num7[11] = PUPCraftingStore.P6theArr12;
num7[12] = PUPCraftingStore.P6theArr13;
num7[13] = PUPCraftingStore.P6theArr14;
num7[14] = PUPCraftingStore.P6theArr15;
num7[15] = PUPCraftingStore.P6theArr16;
num7[16] = PUPCraftingStore.P6theArr17;
num7[17] = PUPCraftingStore.P6theArr18;
num7[18] = PUPCraftingStore.P6theArr19;
// Item 7 goes into num8, selected by slot value 24, whose icon comes from Pup7.
num8[0] = PUPCraftingStore.P7theArr1;
num8[1] = PUPCraftingStore.P7theArr2;
num8[2] = PUPCraftingStore.P7theArr3;
num8[3] = PUPCraftingStore.P7theArr4;
num8[4] = PUPCraftingStore.P7theArr5;
num8[5] = PUPCraftingStore.P7theArr6;
num8[6] = PUPCraftingStore.P7theArr7;
num8[7] = PUPCraftingStore.P7theArr8;
num8[8] = PUPCraftingStore.P7theArr9;
num8[9] = PUPCraftingStore.P7theArr10;
num8[10] = PUPCraftingStore.P7theArr11;
num8[11] = PUPCraftingStore.P7theArr12;
num8[12] = PUPCraftingStore.P7theArr13;
num8[13] = PUPCraftingStore.P7theArr14;
num8[14] = PUPCraftingStore.P7theArr15;
num8[15] = PUPCraftingStore.P7theArr16;
num8[16] = PUPCraftingStore.P7theArr17;
num8[17] = PUPCraftingStore.P7theArr18;
num8[18] = PUPCraftingStore.P7theArr19;
// Item 8 goes into num9, selected by slot value 25, whose icon comes from Pup8.
num9[0] = PUPCraftingStore.P8theArr1;
num9[1] = PUPCraftingStore.P8theArr2;
num9[2] = PUPCraftingStore.P8theArr3;
num9[3] = PUPCraftingStore.P8theArr4;
num9[4] = PUPCraftingStore.P8theArr5;
num9[5] = PUPCraftingStore.P8theArr6;
num9[6] = PUPCraftingStore.P8theArr7;
num9[7] = PUPCraftingStore.P8theArr8;
num9[8] = PUPCraftingStore.P8theArr9;
num9[9] = PUPCraftingStore.P8theArr10;
num9[10] = PUPCraftingStore.P8theArr11;
num9[11] = PUPCraftingStore.P8theArr12;
num9[12] = PUPCraftingStore.P8theArr13;
num9[13] = PUPCraftingStore.P8theArr14;
num9[14] = PUPCraftingStore.P8theArr15;
num9[15] = PUPCraftingStore.P8theArr16;
num9[16] = PUPCraftingStore.P8theArr17;
num9[17] = PUPCraftingStore.P8theArr18;
num9[18] = PUPCraftingStore.P8theArr19;
// Item 9 goes into num10, selected by slot value 26; texter[26] takes its icon from Pup9.
num10[0] = PUPCraftingStore.P9theArr1;
num10[1] = PUPCraftingStore.P9theArr2;
num10[2] = PUPCraftingStore.P9theArr3;
num10[3] = PUPCraftingStore.P9theArr4;
num10[4] = PUPCraftingStore.P9theArr5;
num10[5] = PUPCraftingStore.P9theArr6;
num10[6] = PUPCraftingStore.P9theArr7;
num10[7] = PUPCraftingStore.P9theArr8;
num10[8] = PUPCraftingStore.P9theArr9;
num10[9] = PUPCraftingStore.P9theArr10;
num10[10] = PUPCraftingStore.P9theArr11;
num10[11] = PUPCraftingStore.P9theArr12;
num10[12] = PUPCraftingStore.P9theArr13;
num10[13] = PUPCraftingStore.P9theArr14;
num10[14] = PUPCraftingStore.P9theArr15;
num10[15] = PUPCraftingStore.P9theArr16;
num10[16] = PUPCraftingStore.P9theArr17;
num10[17] = PUPCraftingStore.P9theArr18;
num10[18] = PUPCraftingStore.P9theArr19;
// Item 10 goes into num11, selected by slot value 27, whose icon comes from Pup10.
num11[0] = PUPCraftingStore.P10theArr1;
num11[1] = PUPCraftingStore.P10theArr2;
num11[2] = PUPCraftingStore.P10theArr3;
num11[3] = PUPCraftingStore.P10theArr4;
num11[4] = PUPCraftingStore.P10theArr5;
num11[5] = PUPCraftingStore.P10theArr6;
num11[6] = PUPCraftingStore.P10theArr7;
num11[7] = PUPCraftingStore.P10theArr8;
num11[8] = PUPCraftingStore.P10theArr9;
num11[9] = PUPCraftingStore.P10theArr10;
num11[10] = PUPCraftingStore.P10theArr11;
num11[11] = PUPCraftingStore.P10theArr12;
num11[12] = PUPCraftingStore.P10theArr13;
num11[13] = PUPCraftingStore.P10theArr14;
num11[14] = PUPCraftingStore.P10theArr15;
num11[15] = PUPCraftingStore.P10theArr16;
num11[16] = PUPCraftingStore.P10theArr17;
num11[17] = PUPCraftingStore.P10theArr18;
num11[18] = PUPCraftingStore.P10theArr19;
// Item 11 goes into num12, selected by slot value 28, whose icon comes from Pup11.
num12[0] = PUPCraftingStore.P11theArr1;
num12[1] = PUPCraftingStore.P11theArr2;
num12[2] = PUPCraftingStore.P11theArr3;
num12[3] = PUPCraftingStore.P11theArr4;
num12[4] = PUPCraftingStore.P11theArr5;
num12[5] = PUPCraftingStore.P11theArr6;
num12[6] = PUPCraftingStore.P11theArr7;
num12[7] = PUPCraftingStore.P11theArr8;
num12[8] = PUPCraftingStore.P11theArr9;
num12[9] = PUPCraftingStore.P11theArr10;
num12[10] = PUPCraftingStore.P11theArr11;
num12[11] = PUPCraftingStore.P11theArr12;
num12[12] = PUPCraftingStore.P11theArr13;
num12[13] = PUPCraftingStore.P11theArr14;
num12[14] = PUPCraftingStore.P11theArr15;
num12[15] = PUPCraftingStore.P11theArr16;
num12[16] = PUPCraftingStore.P11theArr17;
num12[17] = PUPCraftingStore.P11theArr18;
num12[18] = PUPCraftingStore.P11theArr19;
// Item 12 goes into num13, selected by slot value 29, whose icon comes from Pup12.
num13[0] = PUPCraftingStore.P12theArr1;
num13[1] = PUPCraftingStore.P12theArr2;
num13[2] = PUPCraftingStore.P12theArr3;
num13[3] = PUPCraftingStore.P12theArr4;
num13[4] = PUPCraftingStore.P12theArr5;
num13[5] = PUPCraftingStore.P12theArr6;
num13[6] = PUPCraftingStore.P12theArr7;
num13[7] = PUPCraftingStore.P12theArr8;
num13[8] = PUPCraftingStore.P12theArr9;
num13[9] = PUPCraftingStore.P12theArr10;
num13[10] = PUPCraftingStore.P12theArr11;
num13[11] = PUPCraftingStore.P12theArr12;
num13[12] = PUPCraftingStore.P12theArr13;
num13[13] = PUPCraftingStore.P12theArr14;
num13[14] = PUPCraftingStore.P12theArr15;
num13[15] = PUPCraftingStore.P12theArr16;
num13[16] = PUPCraftingStore.P12theArr17;
num13[17] = PUPCraftingStore.P12theArr18;
num13[18] = PUPCraftingStore.P12theArr19;
// Item 13 goes into num14, selected by slot value 30, whose icon comes from Pup13.
num14[0] = PUPCraftingStore.P13theArr1;
num14[1] = PUPCraftingStore.P13theArr2;
num14[2] = PUPCraftingStore.P13theArr3;
num14[3] = PUPCraftingStore.P13theArr4;
num14[4] = PUPCraftingStore.P13theArr5;
num14[5] = PUPCraftingStore.P13theArr6;
num14[6] = PUPCraftingStore.P13theArr7;
num14[7] = PUPCraftingStore.P13theArr8;
num14[8] = PUPCraftingStore.P13theArr9;
num14[9] = PUPCraftingStore.P13theArr10;
num14[10] = PUPCraftingStore.P13theArr11;
num14[11] = PUPCraftingStore.P13theArr12;
num14[12] = PUPCraftingStore.P13theArr13;
num14[13] = PUPCraftingStore.P13theArr14;
num14[14] = PUPCraftingStore.P13theArr15;
num14[15] = PUPCraftingStore.P13theArr16;
num14[16] = PUPCraftingStore.P13theArr17;
num14[17] = PUPCraftingStore.P13theArr18;
num14[18] = PUPCraftingStore.P13theArr19;
// Item 14 goes into num15, selected by slot value 31, whose icon comes from Pup14.
num15[0] = PUPCraftingStore.P14theArr1;
num15[1] = PUPCraftingStore.P14theArr2;
num15[2] = PUPCraftingStore.P14theArr3;
num15[3] = PUPCraftingStore.P14theArr4;
num15[4] = PUPCraftingStore.P14theArr5;
num15[5] = PUPCraftingStore.P14theArr6;
num15[6] = PUPCraftingStore.P14theArr7;
num15[7] = PUPCraftingStore.P14theArr8;
num15[8] = PUPCraftingStore.P14theArr9;
num15[9] = PUPCraftingStore.P14theArr10;
num15[10] = PUPCraftingStore.P14theArr11;
num15[11] = PUPCraftingStore.P14theArr12;
num15[12] = PUPCraftingStore.P14theArr13;
num15[13] = PUPCraftingStore.P14theArr14;
num15[14] = PUPCraftingStore.P14theArr15;
num15[15] = PUPCraftingStore.P14theArr16;
num15[16] = PUPCraftingStore.P14theArr17;
num15[17] = PUPCraftingStore.P14theArr18;
num15[18] = PUPCraftingStore.P14theArr19;
// Item 15 goes into num16, selected by slot value 32, whose icon comes from Pup15.
num16[0] = PUPCraftingStore.P15theArr1;
num16[1] = PUPCraftingStore.P15theArr2;
num16[2] = PUPCraftingStore.P15theArr3;
num16[3] = PUPCraftingStore.P15theArr4;
num16[4] = PUPCraftingStore.P15theArr5;
num16[5] = PUPCraftingStore.P15theArr6;
num16[6] = PUPCraftingStore.P15theArr7;
num16[7] = PUPCraftingStore.P15theArr8;
num16[8] = PUPCraftingStore.P15theArr9;
num16[9] = PUPCraftingStore.P15theArr10;
num16[10] = PUPCraftingStore.P15theArr11;
num16[11] = PUPCraftingStore.P15theArr12;
num16[12] = PUPCraftingStore.P15theArr13;
num16[13] = PUPCraftingStore.P15theArr14;
num16[14] = PUPCraftingStore.P15theArr15;
num16[15] = PUPCraftingStore.P15theArr16;
num16[16] = PUPCraftingStore.P15theArr17;
num16[17] = PUPCraftingStore.P15theArr18;
num16[18] = PUPCraftingStore.P15theArr19;
// Item 16 goes into num17, selected by slot value 33, whose icon comes from Pup16.
num17[0] = PUPCraftingStore.P16theArr1;
num17[1] = PUPCraftingStore.P16theArr2;
num17[2] = PUPCraftingStore.P16theArr3;
num17[3] = PUPCraftingStore.P16theArr4;
num17[4] = PUPCraftingStore.P16theArr5;
num17[5] = PUPCraftingStore.P16theArr6;
num17[6] = PUPCraftingStore.P16theArr7;
num17[7] = PUPCraftingStore.P16theArr8;
num17[8] = PUPCraftingStore.P16theArr9;
num17[9] = PUPCraftingStore.P16theArr10;
num17[10] = PUPCraftingStore.P16theArr11;
num17[11] = PUPCraftingStore.P16theArr12;
num17[12] = PUPCraftingStore.P16theArr13;
num17[13] = PUPCraftingStore.P16theArr14;
num17[14] = PUPCraftingStore.P16theArr15;
num17[15] = PUPCraftingStore.P16theArr16;
num17[16] = PUPCraftingStore.P16theArr17;
num17[17] = PUPCraftingStore.P16theArr18;
num17[18] = PUPCraftingStore.P16theArr19;
// Item 17 goes into num18, selected by slot value 34, whose icon comes from Pup17.
num18[0] = PUPCraftingStore.P17theArr1;
num18[1] = PUPCraftingStore.P17theArr2;
num18[2] = PUPCraftingStore.P17theArr3;
num18[3] = PUPCraftingStore.P17theArr4;
num18[4] = PUPCraftingStore.P17theArr5;
num18[5] = PUPCraftingStore.P17theArr6;
num18[6] = PUPCraftingStore.P17theArr7;
num18[7] = PUPCraftingStore.P17theArr8;
num18[8] = PUPCraftingStore.P17theArr9;
num18[9] = PUPCraftingStore.P17theArr10;
num18[10] = PUPCraftingStore.P17theArr11;
num18[11] = PUPCraftingStore.P17theArr12;
num18[12] = PUPCraftingStore.P17theArr13;
num18[13] = PUPCraftingStore.P17theArr14;
num18[14] = PUPCraftingStore.P17theArr15;
num18[15] = PUPCraftingStore.P17theArr16;
num18[16] = PUPCraftingStore.P17theArr17;
num18[17] = PUPCraftingStore.P17theArr18;
num18[18] = PUPCraftingStore.P17theArr19;
// Item 18 goes into num19, selected by slot value 35, whose icon comes from Pup18.
num19[0] = PUPCraftingStore.P18theArr1;
num19[1] = PUPCraftingStore.P18theArr2;
num19[2] = PUPCraftingStore.P18theArr3;
num19[3] = PUPCraftingStore.P18theArr4;
num19[4] = PUPCraftingStore.P18theArr5;
num19[5] = PUPCraftingStore.P18theArr6;
num19[6] = PUPCraftingStore.P18theArr7;
num19[7] = PUPCraftingStore.P18theArr8;
num19[8] = PUPCraftingStore.P18theArr9;
num19[9] = PUPCraftingStore.P18theArr10;
num19[10] = PUPCraftingStore.P18theArr11;
num19[11] = PUPCraftingStore.P18theArr12;
num19[12] = PUPCraftingStore.P18theArr13;
num19[13] = PUPCraftingStore.P18theArr14;
num19[14] = PUPCraftingStore.P18theArr15;
num19[15] = PUPCraftingStore.P18theArr16;
num19[16] = PUPCraftingStore.P18theArr17;
num19[17] = PUPCraftingStore.P18theArr18;
num19[18] = PUPCraftingStore.P18theArr19;
// Item 19, the last, goes into num20, selected by slot value 36; texter[36] takes its icon from
// Pup19.
num20[0] = PUPCraftingStore.P19theArr1;
num20[1] = PUPCraftingStore.P19theArr2;
num20[2] = PUPCraftingStore.P19theArr3;
num20[3] = PUPCraftingStore.P19theArr4;
num20[4] = PUPCraftingStore.P19theArr5;
num20[5] = PUPCraftingStore.P19theArr6;
num20[6] = PUPCraftingStore.P19theArr7;
num20[7] = PUPCraftingStore.P19theArr8;
num20[8] = PUPCraftingStore.P19theArr9;
num20[9] = PUPCraftingStore.P19theArr10;
num20[10] = PUPCraftingStore.P19theArr11;
num20[11] = PUPCraftingStore.P19theArr12;
num20[12] = PUPCraftingStore.P19theArr13;
num20[13] = PUPCraftingStore.P19theArr14;
num20[14] = PUPCraftingStore.P19theArr15;
num20[15] = PUPCraftingStore.P19theArr16;
num20[16] = PUPCraftingStore.P19theArr17;
num20[17] = PUPCraftingStore.P19theArr18;
num20[18] = PUPCraftingStore.P19theArr19;
// Chooses OTP1. activeOTU 0 gives 0, values 1 to 5 copy UICharacter.OTU1 to OTU5, and any other
// value, such as 6 or -1, leaves OTP1 at whatever it held. With activeOTU 3 and OTU3 equal to 2,
// OTP1 becomes 2, and optg3 shows texter2[2] from the next Update on.
if (UICharacter.activeOTU == 0)
{
OTP1 = 0;
}
else
{
if (UICharacter.activeOTU == 1)
{
OTP1 = UICharacter.OTU1;
}
else
{
if (UICharacter.activeOTU == 2)
{
OTP1 = UICharacter.OTU2;
}
else
{
if (UICharacter.activeOTU == 3)
{
OTP1 = UICharacter.OTU3;
}
else
{
if (UICharacter.activeOTU == 4)
{
OTP1 = UICharacter.OTU4;
}
else
{
if (UICharacter.activeOTU == 5)
{
OTP1 = UICharacter.OTU5;
}
}
}
}
}
}

// Maps OTP1 onto four Player flags, keeping at most one on. 0 clears all four, 1 sets inv1, 2 sets
// stt1, 3 sets epl1 and 4 sets litOTU1. Other values, fractions included, match nothing, and the
// flags keep their previous state. Continuing the example above, OTP1 equal to 2 leaves only stt1
// on.
if (OTP1 == 0)
{
Player.inv1 = false;
Player.stt1 = false;
Player.epl1 = false;
Player.litOTU1 = false;
}
else
{
if (OTP1 == 1)
{
Player.inv1 = true;
Player.stt1 = false;
Player.epl1 = false;
Player.litOTU1 = false;
}
else
{
if (OTP1 == 2)
{
Player.inv1 = false;
Player.stt1 = true;
Player.epl1 = false;
Player.litOTU1 = false;
}
else
{
if (OTP1 == 3)
{
Player.inv1 = false;
Player.stt1 = false;
Player.epl1 = true;
Player.litOTU1 = false;
}
else
{
if (OTP1 == 4)
{
Player.inv1 = false;
Player.stt1 = false;
Player.epl1 = false;
Player.litOTU1 = true;
}
}
}
}
}


// Both values are set to 0 on each Update after their icons and chec snapshots were taken. The two
// chains that follow therefore start from 0 within this method and clear their four flags.
OTP2 = 0;
OTP3 = 0;

// Same mapping as for OTP1, onto inv2, stt2, epl2 and litOTU2.
if (OTP2 == 0)
{
Player.inv2 = false;
Player.stt2 = false;
Player.epl2 = false;
Player.litOTU2 = false;
}
else
{
if (OTP2 == 1)
{
Player.inv2 = true;
Player.stt2 = false;
Player.epl2 = false;
Player.litOTU2 = false;
}
else
{
if (OTP2 == 2)
{
Player.inv2 = false;
Player.stt2 = true;
Player.epl2 = false;
Player.litOTU2 = false;
}
else
{
if (OTP2 == 3)
{
Player.inv2 = false;
Player.stt2 = false;
Player.epl2 = true;
Player.litOTU2 = false;
}
else
{
if (OTP2 == 4)
{
Player.inv2 = false;
Player.stt2 = false;
Player.epl2 = false;
Player.litOTU2 = true;
}
}
}
}
}


// Same mapping again, onto inv3, stt3, epl3 and litOTU3.
if (OTP3 == 0)
{
Player.inv3 = false;
Player.stt3 = false;
Player.epl3 = false;
Player.litOTU3 = false;
}
else
{
if (OTP3 == 1)
{
Player.inv3 = true;
Player.stt3 = false;
Player.epl3 = false;
Player.litOTU3 = false;
}
else
{
if (OTP3 == 2)
{
Player.inv3 = false;
Player.stt3 = true;
Player.epl3 = false;
Player.litOTU3 = false;
}
else
{
if (OTP3 == 3)
{
Player.inv3 = false;
Player.stt3 = false;
Player.epl3 = true;
Player.litOTU3 = false;
}
else
{
if (OTP3 == 4)
{
Player.inv3 = false;
Player.stt3 = false;
Player.epl3 = false;
Player.litOTU3 = true;
}
}
}
}
}


// Slot-one chain. Every branch it can match assigns all sixteen slot-one flags: fifteen on Player
// and spin1 on SpinScript. So moving from one matched value to another never leaves an earlier
// effect on. Values 1 to 8, 10, 11, 13 and 15 to 17 each enable one flag, and 37 and 38 enable
// ast1 and mir1. Values 0, 9, 12 and 14 enable none, and 18 to 36 copy a crafted row.
if (oneN == 0)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 1 leaves only Player.spready on; crafted rows carry the same flag at index 0.
if (oneN == 1)
{
Player.mir1 = false;
Player.spready = true;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 2 keeps only Player.biger, which crafted rows hold at index 1.
if (oneN == 2)
{
Player.mir1 = false;
Player.biger = true;
Player.spready = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 3 keeps only Player.split, crafted index 2.
if (oneN == 3)
{
Player.mir1 = false;
Player.biger = false;
Player.spready = false;
Player.split = true;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 4 keeps only ls1, crafted index 3.
if (oneN == 4)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = true;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 5 keeps only hg1, crafted index 4.
if (oneN == 5)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = true;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 6 keeps on the one slot-one flag that lives on SpinScript rather than Player; crafted
// index 5 drives it.
if (oneN == 6)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = true;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 7 keeps only ret1, crafted index 6.
if (oneN == 7)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = true;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 8 keeps only slow1, crafted index 7.
if (oneN == 8)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = true;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 9 clears every slot-one flag exactly as 0 does, and index 8 of the crafted rows is
// likewise never read. texter[9] can therefore be shown with no flag behind it.
if (oneN == 9)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 10 keeps only hs1, crafted index 9.
if (oneN == 10)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = true;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 11 keeps only cr1, crafted index 10.
if (oneN == 11)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = true;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 12 is another all-off case, mirroring the unread crafted index 11.
if (oneN == 12)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 13 keeps only fa1, crafted index 12.
if (oneN == 13)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = true;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 14 also clears everything, mirroring the unread crafted index 13.
if (oneN == 14)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.gro1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.bak1 = false;
}
else
{
// Value 15 keeps only np1, crafted index 14.
if (oneN == 15)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.fa1 = false;
Player.np1 = true;
Player.gro1 = false;
Player.bak1 = false;
}
else
{
// Value 16 keeps only gro1, crafted index 15.
if (oneN == 16)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.gro1 = true;
Player.bak1 = false;
}
else
{
// Value 17 keeps only bak1, crafted index 16. For single values 1 to 17, a flag's crafted index is
// its single value minus one.
if (oneN == 17)
{
Player.mir1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.ast1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.gro1 = false;
Player.bak1 = true;
}
else
{
// Values 18 to 36 select a crafted row; 18 reads num2, copied from theArr1 to theArr19 earlier in
// this Update. Each flag is set on only when its entry equals exactly 1, and any other number, 0,
// 2 or -1 alike, sets it off, so several flags can be on together. A row holding 1 at indices 0
// and 9 and 0 elsewhere enables Player.spready and Player.hs1 and clears the other fourteen.
if (oneN == 18)
{
if (num2[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num2[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num2[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num2[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num2[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

// spin1 is the only flag in this row written on SpinScript instead of Player.
if (num2[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num2[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num2[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

// Index 8 is skipped, as value 9 sets no flag; hs1 reads index 9 because its single value is 10.
if (num2[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num2[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

// Index 11 is skipped in the same way, matching the all-off value 12.
if (num2[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

// Index 13 is skipped too, for value 14; np1 reads index 14 because its single value is 15.
if (num2[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num2[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num2[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

// ast1 and mir1 break the minus-one rule: their single values are 37 and 38, yet crafted rows keep
// them at indices 17 and 18.
if (num2[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num2[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 19 reads num3, the P2theArr copy, with the same index layout, and each crafted branch
// below does the same with the next row. Here ls1 follows P2theArr4 through num3[3].
if (oneN == 19)
{
if (num3[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num3[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num3[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num3[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num3[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num3[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num3[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num3[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num3[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num3[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num3[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num3[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num3[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num3[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num3[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num3[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 20 reads num4; hs1 follows P3theArr10 through num4[9].
if (oneN == 20)
{
if (num4[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num4[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num4[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num4[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num4[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num4[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num4[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num4[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num4[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num4[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num4[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num4[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num4[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num4[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num4[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num4[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 21 reads num5; SpinScript.spin1 follows P4theArr6 through num5[5].
if (oneN == 21)
{
if (num5[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num5[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num5[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num5[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num5[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num5[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num5[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num5[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num5[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num5[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num5[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num5[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num5[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num5[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num5[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num5[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 22 reads num6; mir1 follows P5theArr19 through num6[18].
if (oneN == 22)
{
if (num6[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num6[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num6[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num6[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num6[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num6[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num6[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num6[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num6[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num6[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num6[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num6[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num6[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num6[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num6[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num6[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 23 reads num7; fa1 follows P6theArr13 through num7[12].
if (oneN == 23)
{
if (num7[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num7[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num7[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num7[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num7[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num7[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num7[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num7[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num7[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num7[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num7[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num7[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num7[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num7[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num7[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num7[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 24 reads num8; Player.spready follows P7theArr1 through num8[0].
if (oneN == 24)
{
if (num8[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num8[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num8[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num8[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num8[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num8[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num8[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num8[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num8[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num8[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num8[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num8[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num8[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num8[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num8[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num8[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 25 reads num9; ast1 follows P8theArr18 through num9[17].
if (oneN == 25)
{
if (num9[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num9[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num9[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num9[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num9[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num9[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num9[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num9[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num9[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num9[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num9[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num9[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num9[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num9[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num9[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num9[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 26 reads num10; cr1 follows P9theArr11 through num10[10].
if (oneN == 26)
{
if (num10[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num10[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num10[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num10[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num10[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num10[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num10[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num10[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num10[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num10[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num10[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num10[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num10[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num10[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num10[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num10[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 27 reads num11; bak1 follows P10theArr17 through num11[16].
if (oneN == 27)
{
if (num11[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num11[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num11[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num11[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num11[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num11[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num11[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num11[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num11[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num11[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num11[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num11[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num11[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num11[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num11[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num11[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 28 reads num12; Player.biger follows P11theArr2 through num12[1].
if (oneN == 28)
{
if (num12[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num12[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num12[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num12[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num12[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num12[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num12[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num12[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num12[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num12[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num12[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num12[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num12[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num12[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num12[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num12[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 29 reads num13; gro1 follows P12theArr16 through num13[15].
if (oneN == 29)
{
if (num13[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num13[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num13[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num13[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num13[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num13[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num13[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num13[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num13[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num13[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num13[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num13[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num13[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num13[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num13[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num13[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 30 reads num14; slow1 follows P13theArr8 through num14[7].
if (oneN == 30)
{
if (num14[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num14[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num14[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num14[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num14[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num14[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num14[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num14[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num14[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num14[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num14[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num14[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num14[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num14[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num14[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num14[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 31 reads num15; np1 follows P14theArr15 through num15[14].
if (oneN == 31)
{
if (num15[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num15[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num15[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num15[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num15[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num15[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num15[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num15[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num15[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num15[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num15[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num15[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num15[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num15[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num15[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num15[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 32 reads num16; ret1 follows P15theArr7 through num16[6].
if (oneN == 32)
{
if (num16[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num16[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num16[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num16[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num16[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num16[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num16[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num16[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num16[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num16[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num16[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num16[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num16[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num16[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num16[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num16[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 33 reads num17; Player.split follows P16theArr3 through num17[2].
if (oneN == 33)
{
if (num17[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num17[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num17[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num17[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num17[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num17[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num17[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num17[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num17[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num17[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num17[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num17[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num17[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num17[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num17[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num17[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 34 reads num18; hg1 follows P17theArr5 through num18[4].
if (oneN == 34)
{
if (num18[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num18[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num18[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num18[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num18[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num18[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num18[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num18[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num18[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num18[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num18[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num18[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num18[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num18[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num18[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num18[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 35 reads num19; mir1 follows P18theArr19 through num19[18].
if (oneN == 35)
{
if (num19[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num19[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num19[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num19[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num19[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num19[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num19[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num19[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num19[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num19[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num19[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num19[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num19[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num19[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num19[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num19[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 36, the last crafted value, reads num20; ast1 follows P19theArr18 through num20[17].
if (oneN == 36)
{
if (num20[0] == 1)
{
Player.spready = true;
}
else
{
Player.spready = false;
}

if (num20[1] == 1)
{
Player.biger = true;
}
else
{
Player.biger = false;
}

if (num20[2] == 1)
{
Player.split = true;
}
else
{
Player.split = false;
}

if (num20[3] == 1)
{
Player.ls1 = true;
}
else
{
Player.ls1 = false;
}

if (num20[4] == 1)
{
Player.hg1 = true;
}
else
{
Player.hg1 = false;
}

if (num20[5] == 1)
{
SpinScript.spin1 = true;
}
else
{
SpinScript.spin1 = false;
}

if (num20[6] == 1)
{
Player.ret1 = true;
}
else
{
Player.ret1 = false;
}

if (num20[7] == 1)
{
Player.slow1 = true;
}
else
{
Player.slow1 = false;
}

if (num20[9] == 1)
{
Player.hs1 = true;
}
else
{
Player.hs1 = false;
}

if (num20[10] == 1)
{
Player.cr1 = true;
}
else
{
Player.cr1 = false;
}

if (num20[12] == 1)
{
Player.fa1 = true;
}
else
{
Player.fa1 = false;
}

if (num20[14] == 1)
{
Player.np1 = true;
}
else
{
Player.np1 = false;
}

if (num20[15] == 1)
{
Player.gro1 = true;
}
else
{
Player.gro1 = false;
}

if (num20[16] == 1)
{
Player.bak1 = true;
}
else
{
Player.bak1 = false;
}

if (num20[17] == 1)
{
Player.ast1 = true;
}
else
{
Player.ast1 = false;
}

if (num20[18] == 1)
{
Player.mir1 = true;
}
else
{
Player.mir1 = false;
}
}
else
{
// Value 37 leaves only Player.ast1 on; it stands apart from the 1-to-17 run, beyond the crafted
// range.
if (oneN == 37)
{
Player.mir1 = false;
Player.ast1 = true;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.gro1 = false;
Player.bak1 = false;
}
else
{
// Value 38 leaves only Player.mir1 on. No branch follows, so values above 38, negatives and
// fractions leave all sixteen slot-one flags as they were.
if (oneN == 38)
{
Player.mir1 = true;
Player.ast1 = false;
Player.spready = false;
Player.biger = false;
Player.split = false;
Player.ls1 = false;
Player.hg1 = false;
SpinScript.spin1 = false;
Player.ret1 = false;
Player.slow1 = false;
Player.hs1 = false;
Player.cr1 = false;
Player.fa1 = false;
Player.np1 = false;
Player.gro1 = false;
Player.bak1 = false;
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}

// Slot-two chain, with the same values and row layout as slot one, but writing the flags ending in
// 2, SpinScript.spin2 and Player.spreadyl2. It reads the same num rows as slot one, so two slots
// holding the same crafted value get matching flag sets, each on its own fields. The chains write
// disjoint fields, so their order does not change the result.
if (twoN == 0)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.ast2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.gro2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 1 enables only spreadyl2. Moving twoN from 1 to 2 turns it off and biger2 on in one
// Update, since both branches write every flag.
if (twoN == 1)
{
Player.mir2 = false;
Player.spreadyl2 = true;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.ast2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.gro2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 2 enables only biger2.
if (twoN == 2)
{
Player.mir2 = false;
Player.biger2 = true;
Player.spreadyl2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.ast2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.gro2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 3 enables only split2.
if (twoN == 3)
{
Player.mir2 = false;
Player.biger2 = false;
Player.spreadyl2 = false;
Player.split2 = true;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.ast2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.gro2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 4 enables only ls2.
if (twoN == 4)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = true;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.ast2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.gro2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 5 enables only hg2.
if (twoN == 5)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = true;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.ast2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.gro2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 6 enables spin2 on SpinScript. ast2 is assigned last here, but since all sixteen fields
// are assigned, the order has no effect.
if (twoN == 6)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = true;
Player.ret2 = false;
Player.slow2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.gro2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
Player.ast2 = false;
}
else
{
// Value 7 enables only ret2.
if (twoN == 7)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = true;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 8 enables only slow2.
if (twoN == 8)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = true;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 9 clears all sixteen slot-two flags, like 0.
if (twoN == 9)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 10 enables only hs2.
if (twoN == 10)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = true;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 11 enables only cr2.
if (twoN == 11)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = true;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 12 clears all slot-two flags.
if (twoN == 12)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 13 enables only fa2.
if (twoN == 13)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = true;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 14 clears all slot-two flags as well.
if (twoN == 14)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.bak2 = false;
}
else
{
// Value 15 enables only np2.
if (twoN == 15)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.gro2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = true;
Player.bak2 = false;
}
else
{
// Value 16 enables only gro2.
if (twoN == 16)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.gro2 = true;
Player.bak2 = false;
}
else
{
// Value 17 enables only bak2, the last single value before the crafted range.
if (twoN == 17)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.gro2 = false;
Player.bak2 = true;
}
else
{
// Crafted set for twoN 18, read from num2. Entries equal to exactly 1 turn effects on, each at its
// single-effect value minus one, as in slot one.
if (twoN == 18)
{
// Slot two writes index 0 into Player.spreadyl2, where slot one writes Player.spready from the
// same entry.
if (num2[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num2[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num2[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num2[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num2[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num2[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num2[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num2[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num2[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num2[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num2[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num2[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num2[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num2[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num2[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num2[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 19 reads num3 and shows texter[19] from Pup2; cr2 follows P2theArr11 through num3[10].
if (twoN == 19)
{
if (num3[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num3[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num3[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num3[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num3[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num3[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num3[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num3[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num3[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num3[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num3[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num3[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num3[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num3[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num3[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num3[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 20 reads num4, with its icon from Pup3; mir2 follows P3theArr19 through num4[18].
if (twoN == 20)
{
if (num4[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num4[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num4[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num4[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num4[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num4[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num4[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num4[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num4[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num4[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num4[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num4[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num4[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num4[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num4[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num4[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 21 reads num5, with its icon from Pup4; spreadyl2 follows P4theArr1 through num5[0].
if (twoN == 21)
{
if (num5[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num5[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num5[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num5[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num5[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num5[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num5[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num5[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num5[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num5[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num5[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num5[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num5[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num5[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num5[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num5[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 22 reads num6, with its icon from Pup5; bak2 follows P5theArr17 through num6[16].
if (twoN == 22)
{
if (num6[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num6[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num6[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num6[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num6[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num6[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num6[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num6[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num6[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num6[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num6[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num6[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num6[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num6[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num6[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num6[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 23 reads num7, with its icon from Pup6; slow2 follows P6theArr8 through num7[7].
if (twoN == 23)
{
if (num7[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num7[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num7[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num7[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num7[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num7[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num7[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num7[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num7[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num7[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num7[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num7[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num7[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num7[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num7[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num7[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 24 reads num8, with its icon from Pup7; hs2 follows P7theArr10 through num8[9].
if (twoN == 24)
{
if (num8[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num8[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num8[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num8[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num8[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num8[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num8[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num8[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num8[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num8[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num8[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num8[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num8[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num8[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num8[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num8[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 25 reads num9, with its icon from Pup8; SpinScript.spin2 follows P8theArr6 through
// num9[5].
if (twoN == 25)
{
if (num9[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num9[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num9[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num9[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num9[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num9[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num9[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num9[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num9[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num9[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num9[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num9[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num9[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num9[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num9[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num9[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 26 reads num10, with its icon from Pup9; np2 follows P9theArr15 through num10[14].
if (twoN == 26)
{
if (num10[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num10[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num10[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num10[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num10[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num10[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num10[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num10[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num10[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num10[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num10[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num10[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num10[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num10[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num10[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num10[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 27 reads num11, with its icon from Pup10; biger2 follows P10theArr2 through num11[1].
if (twoN == 27)
{
if (num11[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num11[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num11[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num11[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num11[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num11[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num11[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num11[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num11[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num11[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num11[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num11[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num11[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num11[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num11[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num11[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 28 reads num12, with its icon from Pup11; ast2 follows P11theArr18 through num12[17].
if (twoN == 28)
{
if (num12[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num12[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num12[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num12[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num12[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num12[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num12[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num12[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num12[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num12[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num12[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num12[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num12[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num12[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num12[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num12[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 29 reads num13, with its icon from Pup12; ret2 follows P12theArr7 through num13[6].
if (twoN == 29)
{
if (num13[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num13[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num13[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num13[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num13[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num13[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num13[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num13[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num13[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num13[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num13[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num13[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num13[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num13[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num13[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num13[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 30 reads num14, with its icon from Pup13; fa2 follows P13theArr13 through num14[12].
if (twoN == 30)
{
if (num14[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num14[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num14[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num14[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num14[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num14[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num14[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num14[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num14[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num14[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num14[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num14[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num14[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num14[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num14[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num14[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 31 reads num15, with its icon from Pup14; hg2 follows P14theArr5 through num15[4].
if (twoN == 31)
{
if (num15[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num15[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num15[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num15[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num15[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num15[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num15[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num15[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num15[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num15[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num15[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num15[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num15[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num15[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num15[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num15[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 32 reads num16, with its icon from Pup15; gro2 follows P15theArr16 through num16[15].
if (twoN == 32)
{
if (num16[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num16[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num16[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num16[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num16[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num16[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num16[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num16[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num16[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num16[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num16[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num16[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num16[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num16[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num16[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num16[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 33 reads num17, with its icon from Pup16; split2 follows P16theArr3 through num17[2].
if (twoN == 33)
{
if (num17[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num17[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num17[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num17[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num17[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num17[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num17[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num17[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num17[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num17[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num17[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num17[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num17[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num17[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num17[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num17[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 34 reads num18, with its icon from Pup17; ls2 follows P17theArr4 through num18[3].
if (twoN == 34)
{
if (num18[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num18[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num18[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num18[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num18[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num18[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num18[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num18[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num18[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num18[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num18[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num18[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num18[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num18[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num18[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num18[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 35 reads num19, with its icon from Pup18; cr2 follows P18theArr11 through num19[10].
if (twoN == 35)
{
if (num19[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num19[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num19[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num19[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num19[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num19[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num19[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num19[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num19[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num19[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num19[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num19[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num19[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num19[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num19[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num19[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 36 reads num20, with its icon from Pup19; mir2 follows P19theArr19 through num20[18].
if (twoN == 36)
{
if (num20[0] == 1)
{
Player.spreadyl2 = true;
}
else
{
Player.spreadyl2 = false;
}

if (num20[1] == 1)
{
Player.biger2 = true;
}
else
{
Player.biger2 = false;
}

if (num20[2] == 1)
{
Player.split2 = true;
}
else
{
Player.split2 = false;
}

if (num20[3] == 1)
{
Player.ls2 = true;
}
else
{
Player.ls2 = false;
}

if (num20[4] == 1)
{
Player.hg2 = true;
}
else
{
Player.hg2 = false;
}

if (num20[5] == 1)
{
SpinScript.spin2 = true;
}
else
{
SpinScript.spin2 = false;
}

if (num20[6] == 1)
{
Player.ret2 = true;
}
else
{
Player.ret2 = false;
}

if (num20[7] == 1)
{
Player.slow2 = true;
}
else
{
Player.slow2 = false;
}

if (num20[9] == 1)
{
Player.hs2 = true;
}
else
{
Player.hs2 = false;
}

if (num20[10] == 1)
{
Player.cr2 = true;
}
else
{
Player.cr2 = false;
}

if (num20[12] == 1)
{
Player.fa2 = true;
}
else
{
Player.fa2 = false;
}

if (num20[14] == 1)
{
Player.np2 = true;
}
else
{
Player.np2 = false;
}

if (num20[15] == 1)
{
Player.gro2 = true;
}
else
{
Player.gro2 = false;
}

if (num20[16] == 1)
{
Player.bak2 = true;
}
else
{
Player.bak2 = false;
}

if (num20[17] == 1)
{
Player.ast2 = true;
}
else
{
Player.ast2 = false;
}

if (num20[18] == 1)
{
Player.mir2 = true;
}
else
{
Player.mir2 = false;
}
}
else
{
// Value 37 enables only ast2, the flag that crafted rows hold at index 17.
if (twoN == 37)
{
Player.mir2 = false;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = true;
Player.fa2 = false;
Player.np2 = false;
Player.gro2 = false;
Player.bak2 = false;
}
else
{
// Value 38 enables only mir2. Values beyond it, negatives and fractions leave the slot-two flags
// untouched.
if (twoN == 38)
{
Player.mir2 = true;
Player.spreadyl2 = false;
Player.biger2 = false;
Player.split2 = false;
Player.ls2 = false;
Player.hg2 = false;
SpinScript.spin2 = false;
Player.ret2 = false;
Player.slow2 = false;
Player.hs2 = false;
Player.cr2 = false;
Player.ast2 = false;
Player.fa2 = false;
Player.np2 = false;
Player.gro2 = false;
Player.bak2 = false;
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}

// Slot-three chain and the last step of Update, with the same value meanings and row layout,
// writing the flags ending in 3, SpinScript.spin3 and Player.spreadyl3. When all three slots hold
// 20, for example, num4 decides all three flag sets alike.
if (threeN == 0)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.gro3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.ast3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 1 enables only spreadyl3.
if (threeN == 1)
{
Player.mir3 = false;
Player.spreadyl3 = true;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 2 enables only biger3.
if (threeN == 2)
{
Player.mir3 = false;
Player.biger3 = true;
Player.spreadyl3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.np3 = false;
Player.fa3 = false;
Player.bak3 = false;
}
else
{
// Value 3 enables only split3.
if (threeN == 3)
{
Player.mir3 = false;
Player.biger3 = false;
Player.spreadyl3 = false;
Player.split3 = true;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 4 enables only ls3.
if (threeN == 4)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = true;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 5 enables only hg3.
if (threeN == 5)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = true;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 6 enables only spin3, on SpinScript.
if (threeN == 6)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = true;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 7 enables only ret3.
if (threeN == 7)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = true;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 8 enables only slow3.
if (threeN == 8)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = true;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
if (threeN == 9)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 10 enables only hs3.
if (threeN == 10)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = true;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 11 enables only cr3.
if (threeN == 11)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = true;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 12 clears every slot-three flag.
if (threeN == 12)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 13 enables only fa3.
if (threeN == 13)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = true;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 14 clears every slot-three flag.
if (threeN == 14)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 15 enables only np3.
if (threeN == 15)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = true;
Player.bak3 = false;
}
else
{
// Value 16 enables only gro3.
if (threeN == 16)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = true;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 17 enables only bak3.
if (threeN == 17)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = true;
}
else
{
// Crafted set for threeN 18, read from num2. Entries equal to exactly 1 turn effects on, and on
// this slot np3 reads index 14, ast3 index 17 and mir3 index 18.
if (threeN == 18)
{
// spreadyl3 follows PUPCraftingStore.theArr1 through num2[0].
if (num2[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num2[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num2[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num2[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num2[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num2[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num2[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num2[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num2[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num2[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num2[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num2[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num2[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num2[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num2[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num2[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 19 reads num3; biger3 follows P2theArr2 through num3[1].
if (threeN == 19)
{
if (num3[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num3[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num3[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num3[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num3[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num3[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num3[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num3[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num3[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num3[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num3[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num3[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num3[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num3[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num3[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num3[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 20 reads num4; split3 follows P3theArr3 through num4[2].
if (threeN == 20)
{
if (num4[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num4[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num4[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num4[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num4[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num4[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num4[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num4[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num4[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num4[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num4[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num4[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num4[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num4[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num4[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num4[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 21 reads num5; ls3 follows P4theArr4 through num5[3].
if (threeN == 21)
{
if (num5[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num5[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num5[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num5[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num5[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num5[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num5[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num5[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num5[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num5[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num5[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num5[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num5[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num5[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num5[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num5[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 22 reads num6; hg3 follows P5theArr5 through num6[4].
if (threeN == 22)
{
if (num6[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num6[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num6[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num6[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num6[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num6[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num6[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num6[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num6[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num6[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num6[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num6[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num6[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num6[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num6[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num6[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 23 reads num7; SpinScript.spin3 follows P6theArr6 through num7[5].
if (threeN == 23)
{
if (num7[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num7[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num7[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num7[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num7[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num7[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num7[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num7[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num7[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num7[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num7[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num7[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num7[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num7[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num7[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num7[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 24 reads num8; ret3 follows P7theArr7 through num8[6].
if (threeN == 24)
{
if (num8[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num8[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num8[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num8[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num8[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num8[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num8[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num8[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num8[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num8[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num8[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num8[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num8[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num8[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num8[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num8[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 25 reads num9; slow3 follows P8theArr8 through num9[7].
if (threeN == 25)
{
if (num9[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num9[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num9[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num9[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num9[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num9[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num9[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num9[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num9[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num9[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num9[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num9[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num9[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num9[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num9[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num9[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 26 reads num10; hs3 follows P9theArr10 through num10[9], one field past P9theArr9, which
// no flag reads.
if (threeN == 26)
{
if (num10[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num10[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num10[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num10[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num10[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num10[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num10[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num10[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num10[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num10[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num10[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num10[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num10[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num10[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num10[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num10[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 27 reads num11; cr3 follows P10theArr11 through num11[10].
if (threeN == 27)
{
if (num11[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num11[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num11[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num11[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num11[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num11[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num11[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num11[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num11[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num11[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num11[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num11[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num11[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num11[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num11[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num11[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 28 reads num12; fa3 follows P11theArr13 through num12[12].
if (threeN == 28)
{
if (num12[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num12[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num12[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num12[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num12[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num12[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num12[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num12[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num12[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num12[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num12[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num12[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num12[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num12[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num12[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num12[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 29 reads num13; np3 follows P12theArr15 through num13[14].
if (threeN == 29)
{
if (num13[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num13[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num13[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num13[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num13[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num13[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num13[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num13[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num13[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num13[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num13[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num13[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num13[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num13[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num13[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num13[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 30 reads num14; gro3 follows P13theArr16 through num14[15].
if (threeN == 30)
{
if (num14[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num14[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num14[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num14[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num14[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num14[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num14[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num14[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num14[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num14[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num14[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num14[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num14[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num14[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num14[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num14[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 31 reads num15; bak3 follows P14theArr17 through num15[16].
if (threeN == 31)
{
if (num15[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num15[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num15[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num15[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num15[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num15[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num15[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num15[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num15[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num15[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num15[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num15[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num15[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num15[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num15[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num15[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 32 reads num16; ast3 follows P15theArr18 through num16[17].
if (threeN == 32)
{
if (num16[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num16[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num16[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num16[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num16[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num16[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num16[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num16[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num16[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num16[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num16[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num16[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num16[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num16[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num16[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num16[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 33 reads num17; mir3 follows P16theArr19 through num17[18].
if (threeN == 33)
{
if (num17[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num17[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num17[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num17[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num17[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num17[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num17[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num17[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num17[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num17[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num17[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num17[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num17[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num17[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num17[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num17[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 34 reads num18. P17theArr9, copied into num18[8], affects no flag here.
if (threeN == 34)
{
if (num18[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num18[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num18[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num18[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num18[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num18[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num18[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num18[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num18[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num18[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num18[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num18[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num18[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num18[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num18[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num18[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 35 reads num19. P18theArr12, copied into num19[11], likewise affects no flag.
if (threeN == 35)
{
if (num19[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num19[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num19[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num19[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num19[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num19[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num19[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num19[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num19[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num19[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num19[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num19[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num19[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num19[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num19[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num19[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 36 reads num20. P19theArr14, copied into num20[13], has no reader either.
if (threeN == 36)
{
if (num20[0] == 1)
{
Player.spreadyl3 = true;
}
else
{
Player.spreadyl3 = false;
}

if (num20[1] == 1)
{
Player.biger3 = true;
}
else
{
Player.biger3 = false;
}

if (num20[2] == 1)
{
Player.split3 = true;
}
else
{
Player.split3 = false;
}

if (num20[3] == 1)
{
Player.ls3 = true;
}
else
{
Player.ls3 = false;
}

if (num20[4] == 1)
{
Player.hg3 = true;
}
else
{
Player.hg3 = false;
}

if (num20[5] == 1)
{
SpinScript.spin3 = true;
}
else
{
SpinScript.spin3 = false;
}

if (num20[6] == 1)
{
Player.ret3 = true;
}
else
{
Player.ret3 = false;
}

if (num20[7] == 1)
{
Player.slow3 = true;
}
else
{
Player.slow3 = false;
}

if (num20[9] == 1)
{
Player.hs3 = true;
}
else
{
Player.hs3 = false;
}

if (num20[10] == 1)
{
Player.cr3 = true;
}
else
{
Player.cr3 = false;
}

if (num20[12] == 1)
{
Player.fa3 = true;
}
else
{
Player.fa3 = false;
}

if (num20[14] == 1)
{
Player.np3 = true;
}
else
{
Player.np3 = false;
}

if (num20[15] == 1)
{
Player.gro3 = true;
}
else
{
Player.gro3 = false;
}

if (num20[16] == 1)
{
Player.bak3 = true;
}
else
{
Player.bak3 = false;
}

if (num20[17] == 1)
{
Player.ast3 = true;
}
else
{
Player.ast3 = false;
}

if (num20[18] == 1)
{
Player.mir3 = true;
}
else
{
Player.mir3 = false;
}
}
else
{
// Value 37 enables only ast3.
if (threeN == 37)
{
Player.mir3 = false;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = true;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
else
{
// Value 38 enables only mir3. Nothing follows, so unmatched values keep the slot-three flags as
// they were, and Update ends after this chain.
if (threeN == 38)
{
Player.mir3 = true;
Player.spreadyl3 = false;
Player.biger3 = false;
Player.split3 = false;
Player.ls3 = false;
Player.hg3 = false;
SpinScript.spin3 = false;
Player.ret3 = false;
Player.slow3 = false;
Player.ast3 = false;
Player.hs3 = false;
Player.cr3 = false;
Player.gro3 = false;
Player.fa3 = false;
Player.np3 = false;
Player.bak3 = false;
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
