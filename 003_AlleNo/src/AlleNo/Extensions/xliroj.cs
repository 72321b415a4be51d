/*
 * Derives short fingerprint strings and an integer from text, computes a block digest of bytes,
 * and holds assembly, time and string values. Each static helper folds a string's characters into
 * a 64-bit value by add-then-multiply, differing in start value, reading direction and where the
 * int[] seeds enter; empty text leaves only the start value. Results become text, get a suffix and
 * are cut with Substring, except ygpqgd, whose Math.Abs throws OverflowException if the cast hash
 * equals int.MinValue. The digest class keeps running state in fields, and two classes share base
 * type xlirmm, one live and one frozen.
 */
namespace AlleNo.Extensions{using System;using System.Reflection;using System.Text;internal static class xlirla{public static string ygpqfx(string text,int[]seeds){ulong hash=(ulong)xliroj.ynfrlk(0);for(int i=xliroj.ynfrlj(0);i<text.Length;i+= xliroj.ynfrlj(1)){hash+=(ulong)text[i];hash*=(ulong)xliroj.ynfrlk(1);}return (xlirkx.rrtpty(BitConverter.GetBytes(hash^(ulong)seeds[xliroj.ynfrlj(1)]),xliroj.ynfrlj(0)!=0)+xliroi.ynfrlg(389)).Substring(xliroj.ynfrlj(0),xliroj.ynfrlj(4));}public static string ygpqfy(string text){ulong hash=(ulong)xliroj.ynfrlk(2);for(int i=xliroj.ynfrlj(0);i<text.Length;i+= xliroj.ynfrlj(1)){hash+=(ulong)text[(text.Length-xliroj.ynfrlj(1))-i];hash*=(ulong)xliroj.ynfrlk(3);}return (xlirkx.rrtpty(BitConverter.GetBytes(hash),xliroj.ynfrlj(0)!=0)+xliroi.ynfrlg(545)).Substring(xliroj.ynfrlj(0),xliroj.ynfrlj(4));}public static string ygpqfz(string text){ulong hash=(ulong)xliroj.ynfrlk(4);for(int i=xliroj.ynfrlj(0);i<text.Length;i+= xliroj.ynfrlj(1)){hash+=(ulong)text[i];hash*=(ulong)xliroj.ynfrlk(5);}return (hash.ToString(xliroi.ynfrlg(539)) + xliroi.ynfrlg(525)).Substring(xliroj.ynfrlj(0),xliroj.ynfrlj(37));}public static string ygpqga(string text,int[] seeds){ulong hash=(ulong)xliroj.ynfrlk(6) + (ulong)seeds[xliroj.ynfrlj(6)];for(int i=xliroj.ynfrlj(0);i<text.Length;i+= xliroj.ynfrlj(1)){hash+=(ulong)text[i];hash*=(ulong)xliroj.ynfrlk(7);}return (hash.ToString(xliroi.ynfrlg(518)) + xliroi.ynfrlg(755)).Substring(xliroj.ynfrlj(0),xliroj.ynfrlj(24));}public static string ygpqgb(string text,int[]seeds){ulong hash=(ulong)xliroj.ynfrlk(8);for(int i=xliroj.ynfrlj(0);i<text.Length;i+= xliroj.ynfrlj(1)){hash+=(ulong)seeds[xliroj.ynfrlj(0)];hash+=(ulong)text[i];hash*=(ulong)xliroj.ynfrlk(9);}return (xlirkx.rrtpty(BitConverter.GetBytes(hash),xliroj.ynfrlj(0)!=0)+xliroi.ynfrlg(704)).Substring(xliroj.ynfrlj(0),xliroj.ynfrlj(4));}public static string ygpqgc(string text,int[]seeds){ulong hash=((ulong)xliroj.ynfrlk(6) + (ulong)seeds[xliroj.ynfrlj(6)]) - (ulong)seeds[xliroj.ynfrlj(0)];for(int i=xliroj.ynfrlj(0);i<text.Length;i+= xliroj.ynfrlj(1)){hash+=(ulong)text[i];hash*=(ulong)xliroj.ynfrlk(10);}return (xlirkx.rrtpty(BitConverter.GetBytes(hash),xliroj.ynfrlj(0)!=0)+xliroi.ynfrlg(683)).Substring(xliroj.ynfrlj(0),xliroj.ynfrlj(4));}public static int ygpqgd(string text,int[]seeds){ulong hash=(ulong)xliroj.ynfrlk(11);for(int i=xliroj.ynfrlj(0);i<text.Length;i+= xliroj.ynfrlj(1)){i+= i % seeds[xliroj.ynfrlj(1)]==xliroj.ynfrlj(0) ? 1 : 0;hash+=(ulong)text[(text.Length-xliroj.ynfrlj(1))-i];hash*=(ulong)xliroj.ynfrlk(12);}return Math.Abs((int)hash);}}
/// <summary>
/// rxsjpt UTF-8 encodes text for rxsjpu, which pads the input, loads and transforms it block by
/// block, then copies the four state words into the result through BitConverter, so their byte
/// order follows the platform. The starting state is saved before the loop and restored after, so
/// every call on one instance begins from identical state rather than continuing the previous
/// digest.
/// </summary>
internal sealed class xlirlc{private readonly uint[]_sineTable;private readonly int[]_shifts;private uint _stateA;private uint _stateB;private uint _stateC;private uint _stateD;private readonly uint[]_words;private byte[]_input;public byte[] rxsjpt(string text){return rxsjpu(Encoding.UTF8.GetBytes(text));}public byte[] rxsjpu(byte[] data){_input=data;uint startA=_stateA,startB=_stateB,startC=_stateC,startD=_stateD;byte[]padded=PadInput();uint blockIndex = (uint)xliroj.ynfrlj(0);uint wordCount = (uint)((padded.Length*xliroj.ynfrlj(24))/(uint)xliroj.ynfrlj(22));while (blockIndex<wordCount/(uint)xliroj.ynfrlj(54)){LoadWords(padded,blockIndex);TransformBlock();blockIndex +=(uint)xliroj.ynfrlj(1);}byte[]digest=new byte[xliroj.ynfrlj(54)];Array.Copy(BitConverter.GetBytes(_stateA),xliroj.ynfrlj(0),digest,xliroj.ynfrlj(0),xliroj.ynfrlj(7));Array.Copy(BitConverter.GetBytes(_stateB),xliroj.ynfrlj(0),digest,xliroj.ynfrlj(7),xliroj.ynfrlj(7));Array.Copy(BitConverter.GetBytes(_stateC),xliroj.ynfrlj(0),digest,xliroj.ynfrlj(24),xliroj.ynfrlj(7));Array.Copy(BitConverter.GetBytes(_stateD),xliroj.ynfrlj(0),digest,xliroj.ynfrlj(52),xliroj.ynfrlj(7));_stateA=startA;_stateB=startB;_stateC=startC;_stateD=startD;return digest;}
/// <summary>
/// Works on copies of the four state words for a fixed number of steps. The step's range picks one
/// of four bitwise mixes and a rule for choosing the loaded word; each step adds a table constant
/// and that word, rotates left by _shifts[step] (the right shift supplies the wrapped bits), and
/// shifts the roles of the four words. The state is updated only once, after all steps.
/// </summary>
private void TransformBlock(){uint workA = _stateA;uint workB = _stateB;uint workC = _stateC;uint workD = _stateD;uint mix =(uint)xliroj.ynfrlj(0);int wordIndex =xliroj.ynfrlj(0);for (int step = xliroj.ynfrlj(0); step < xliroj.ynfrlj(19); step +=  xliroj.ynfrlj(1)){if (step>=xliroj.ynfrlj(0)&&step<=xliroj.ynfrlj(51)){mix=(workB&workC)|(~workB&workD);wordIndex=step;}else if (step>=xliroj.ynfrlj(54)&&step<=xliroj.ynfrlj(656)){mix=(workB&workD)|(workC&~workD);wordIndex=((xliroj.ynfrlj(8)*step)+xliroj.ynfrlj(1))%xliroj.ynfrlj(54);}else if (step>=xliroj.ynfrlj(22)&&step<=xliroj.ynfrlj(46)){mix=(workB^workC)^workD;wordIndex=((xliroj.ynfrlj(6)*step)+xliroj.ynfrlj(8))%xliroj.ynfrlj(54);}else if (step>=xliroj.ynfrlj(20)&&step<=xliroj.ynfrlj(501)){mix=workC^(workB|~workD);wordIndex=(xliroj.ynfrlj(12)*step)%xliroj.ynfrlj(54);}uint previousD=workD;workD=workC;workC=workB;uint sum=workA+mix+_sineTable[step]+_words[wordIndex];sum=(sum<<(_shifts[step]&xliroj.ynfrlj(656)))|(sum>>((xliroj.ynfrlj(22)-_shifts[step])&xliroj.ynfrlj(656)));workB+=sum;workA=previousD;}_stateA +=workA;_stateB += workB;_stateC +=workC;_stateD +=workD;}
/// <summary>
/// Fills _words from one block of the padded buffer at an offset derived from blockIndex by a
/// shift. Each word packs four consecutive bytes with the lowest-positioned byte in the low-order
/// bits, so byte order here is fixed, not platform-dependent.
/// </summary>
private void LoadWords(byte[] buffer,uint blockIndex){uint offset=blockIndex<<xliroj.ynfrlj(4);uint position = (uint)xliroj.ynfrlj(0);while(position<(uint)xliroj.ynfrlj(1053)){_words[(int)position>>xliroj.ynfrlj(5)]= ((uint)buffer[(int)offset+((int)position+xliroj.ynfrlj(6))]<<xliroj.ynfrlj(127))|((uint)buffer[(int)offset+((int)position+xliroj.ynfrlj(5))]<<xliroj.ynfrlj(54))|((uint)buffer[(int)offset+((int)position+xliroj.ynfrlj(1))]<<xliroj.ynfrlj(24))|((uint)buffer[(int)(offset+position)]);position +=(uint)xliroj.ynfrlj(7);}}
/// <summary>
/// Builds the buffer the block loop reads: input bytes, a marker bit in the first byte after them,
/// zero fill, then the input bit length in the trailing bytes, low-order byte first. A padding size
/// of zero modulo the fixed bit count is replaced by a full unit, and empty input still gets marker
/// and length bytes.
/// </summary>
private byte[] PadInput(){int remainder=xliroj.ynfrlj(1058)-(((_input.Length*xliroj.ynfrlj(24))%xliroj.ynfrlj(1059)));uint padBits = (((uint)((remainder+xliroj.ynfrlj(1059))%xliroj.ynfrlj(1059))) != 0) ? ((uint)((remainder+xliroj.ynfrlj(1059))%xliroj.ynfrlj(1059))) : ((uint)xliroj.ynfrlj(1059));uint totalLength = (((uint)_input.Length+(padBits/(uint)xliroj.ynfrlj(24)))+(uint)xliroj.ynfrlj(24));byte[]padded=new byte[totalLength];Array.Copy(_input,padded,_input.Length);ref byte marker=ref padded[_input.Length];marker=(byte)(marker|xliroj.ynfrlj(1060));ulong bitLength=((ulong)_input.Length*(ulong)xliroj.ynfrlj(24));for(int i = xliroj.ynfrlj(24);i>xliroj.ynfrlj(0);i-=xliroj.ynfrlj(1)){padded[totalLength-i]=(byte)((int)(bitLength>>(((xliroj.ynfrlj(24)-i)*xliroj.ynfrlj(24))&xliroj.ynfrlj(501)))&xliroj.ynfrlj(676));}return padded;}}
/// <summary>
/// The constructor reads each property of the source once, so later changes to the source are not
/// seen. The source's yndgya survives as cftabk, while yndgya becomes a fixed string from
/// xliroi.ynfrlg. htyawf subtracts a constant from its argument, maps listed offsets to constant
/// results, and sends any other input to the default arm.
/// </summary>
internal class xlirld:xlirmm{private readonly Assembly _assembly;private readonly DateTime _timestamp;private readonly string _key;private readonly string _sourceKey;private readonly string _valueB;private readonly string _valueC;private readonly string _valueD;private readonly string _valueE;private readonly string _valueF;private readonly string _valueG;public Assembly yndgxy=>_assembly;public DateTime yndgxz=>_timestamp;public string yndgya=>_key;public string cftabk=>_sourceKey;public string yndgyb=>_valueB;public string yndgyc=>_valueC;public string yndgyd=>_valueD;public string yndgye=>_valueE;public string yndgyf=>_valueF;public string yndgyg=>_valueG;public xlirld(xlirmm source){_assembly=source.yndgxy;_timestamp=source.yndgxz;_valueB=source.yndgyb;_sourceKey=source.yndgya;_valueE=source.yndgye;_key=xliroi.ynfrlg(25131);_valueD=source.yndgyd;_valueF=source.yndgyf;_valueC=source.yndgyc;_valueG=source.yndgyg;}internal static int htyawf(int value) => (value - unchecked((1018432128 ^ 659239352) - 469711641)) switch
{
    0 => unchecked((387783783 - 325579572 ^ 638824200) + -631674363) >> 6,
    6 => ~unchecked((-45288994 << 3) - -362312009),
    3 => ~unchecked(-(-11)),
    21 => ~243 >> 2,
    20 => ~~unchecked(-332928855 + 332928849),
    16 => unchecked((124205395 ^ -592545357) + 607567496) >> 3,
    11 => ~unchecked(-588639641 - -588639668),
    15 => unchecked(-(56968204) + 56968190),
    8 => unchecked(-371939579 - -371938171) >> 6,
    9 => unchecked(-(-(144982901 - 144982927))),
    17 => unchecked(-14614353 - -14612305) >> 6,
    12 => ~unchecked((-30532750 << 3 >> 3) - -30532762),
    _ => unchecked(-(~160401030 + 160401032))
}
    /// <summary>
    /// yndgxy and yndgxz are re-evaluated on each read, so the timestamp is the current UTC time at
    /// every access. yndgya comes from the constructor and, like four of the strings, can be
    /// reassigned; the last two strings stay as initialised from xliroi.ynfrlg.
    /// </summary>
    ;}internal class xlirle:xlirmm{public Assembly yndgxy=>typeof(xlirle).Assembly;public DateTime yndgxz=>DateTime.UtcNow;public string yndgya{get=>_key;set=>_key=value;}public string yndgyb{get=>_valueB;set=>_valueB=value;}public string yndgyc{get=>_valueC;set=>_valueC=value;}public string yndgyd{get=>_valueD;set=>_valueD=value;}public string yndgye{get=>_valueE;set=>_valueE=value;}public string yndgyf=>_valueF;public string yndgyg=>_valueG;private string _key;private string _valueB=xliroi.ynfrlg(25097);private string _valueC=xliroi.ynfrlg(25340);private string _valueD=xliroi.ynfrlg(25301);private string _valueE=xliroi.ynfrlg(25276);private readonly string _valueF=xliroi.ynfrlg(25265);private readonly string _valueG=xliroi.ynfrlg(25251);public xlirle(string key){yndgya=key;}}}
