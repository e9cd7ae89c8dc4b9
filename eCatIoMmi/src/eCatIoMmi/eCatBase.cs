/// <summary>
/// 共通操作クラスの概要の説明です
/// </summary>
/// 

using System;
using System.Windows.Forms;

namespace eCatIoMmi
{
    /// <summary>
    /// Modbus共通クラスの概要の説明です
    /// </summary>
    public class eCatBase
    {
        //========================
        // クラスの能力
        //========================
        // スレーブデバイスの一つ
        // eCatモジュールでやる場合は　「１送受信」になるので
        // モジュールにひとつ  持たせれば　問題ない。
        
        // IoStateで送受信の決定を　行う
        public int OffsetBase;
        /// <summary>
        /// With OffsetBase above and ValueBase below, this picks the radix its string property
        /// shows and parses. Offset and Length know only 16, and Value knows 2, 8, 16 and 26
        /// (decimal plus hex); any other number means decimal.
        /// </summary>
        public int LengthBase;
        public int ValueBase;
        public int IoState;

        public int SlaveNo { set; get; }

        public int ArrayNo;


        /// <summary>
        /// _Value, _Offset and _Length hold the raw numbers behind the string properties. _Length
        /// is a bit count that also bounds _Value, since the Value getter keeps only its low
        /// _Length bits.
        /// </summary>
        public int _Value;
        public int _Offset;
        public int _Length;

        public int Offset16;
        public int Length16;


        //レジスタ定義のclass
        public eCatBase
                (
                    int slaveno,        // スレーブの番号
                    string name,        // レジスタ名
                    int offset,         // レジスタの種類　WORD値
                    int offset_base,    // OFFSETの表示タイプ
                    int length,         // レジスタ長 BIT値
                    int length_base,    // LENGHYの表示タイプ
                    int value,          // 表示表示したとき　結果を入れる　変数
                    int value_base,      // VALUEの表示タイプ
                    int iostate,        // 送信、受信の選択
                    int arrayno
                )
        {
            OffsetBase = offset_base;
            LengthBase = length_base;
            ValueBase = value_base;
            SlaveNo = slaveno;
            // A null name throws here; only trailing NUL characters are cut, and inner ones stay.
            Name = name.TrimEnd('\0');   // 終端のNULL文字を取り除く
            _Offset = offset;
            _Length = length;
            _Value = value;

            IoState = iostate;

            ArrayNo = arrayno;

        }
        ~eCatBase()
        {
            Name = null;
        }

        public string Name { set; get;}
        //---------------------------------------------------
        //　進数値変換
        //　クロス集計関連で数値表示必要
        //　数値を任意の進数に変換して　戻す
        //---------------------------------------------------
        public string Value{
            get{
            
                    string strValue;

                try
                {
                    // The getter also writes the masked number back into _Value. Example: _Length
                    // 4 and _Value 0x1F give the mask (1 << 4) - 1 = 0xF, so _Value becomes 0xF. A
                    // negative _Value is first widened through uint, so -1 with _Length 8 becomes
                    // 255.
                    _Value = (int)((uint)_Value & ((1L << _Length) - 1));

                    switch (ValueBase)
                    {

                        case 2: // BIN表示立ったら　表示を2進表示に
                            // Binary is left-padded to _Length digits, so 5 with _Length 8 shows
                            // as "00000101 b".
                            strValue = Convert.ToString(_Value, 2).PadLeft(_Length, '0') + " b";
                            break;

                        case 8: // 8進
                            strValue = Convert.ToString(_Value, 8) + " o";

                            break;

                        case 10:    //　10進
                            strValue = _Value.ToString() + "  ";
                            break;

                        case 16:    // 16
                            // The hex width is _Length / 4 digits by integer division: with
                            // _Length 16, 42 shows as "002A h", and _Length 10 pads to only two
                            // digits.
                            strValue = _Value.ToString("X" + (_Length / 4).ToString()) + " h";
                            break;

                        case 26:    // 10,16表示
                            // Case 26 shows both forms, e.g. 42 as "42 [2Ah]"; the setter reads it
                            // back from the decimal part before the first space.
                            strValue = _Value.ToString() + " [" + _Value.ToString("X") + "h]";
                            break;

                        default:
                            strValue = (_Value.ToString() + "  ");
                            break;
                    }


                }
                catch
                {
                    // Any formatting failure falls back to plain decimal, with the same two-space
                    // suffix the decimal case uses.
                    strValue = _Value.ToString() + "  ";
                }

                return strValue; 
            }
            set{
                try            
                {
                    // The text is read as the getter shows it: the digits before the first space,
                    // in the row's radix (2, 8 or 16; decimal for the others).
                    _Value = Convert.ToInt32(value.Split(' ')[0], (ValueBase == 2 || ValueBase == 8 || ValueBase == 16) ? ValueBase : 10);
                }
                catch
                {
                    // Text that does not parse in the chosen radix sets 0 instead of keeping the
                    // previous number.
                    _Value = 0;
                }
                
            
            }
        
        } 

        //---------------------------------------------------
        //　オフセット値変換・BIN表示
        //　　どこかに存在している　数値情報を表示する
        //---------------------------------------------------
        public string Offset{
            get{
                try
                {
                    // Only 16 changes the format, and the hex is not padded, so 256 shows as "100
                    // h".
                    switch (OffsetBase)
                    {
                        case 10:
                            return _Offset.ToString() + "  ";
                        case 16:
                            return _Offset.ToString("X") + " h";
                        default:
                            return (_Offset.ToString() + "  ");
                    }
                }
                catch
                {
                    return "-";
                }
                }
            set
            {
                try
                {
                    // The suffix after the first space is dropped, so "100 h" reads back as 256
                    // when OffsetBase is 16; text that fails to parse stores 0.
                    _Offset = Convert.ToInt32(value.Split(' ')[0], (OffsetBase == 16) ? 16 : 10);
                }
                catch { _Offset = 0; }
            }

        }
        //---------------------------------------------------
        //　レングス取得
        //---------------------------------------------------
        public string Length
        {
            get
            {
                try
                {
                    // The rules match Offset: 16 gives unpadded hex with " h", and anything else
                    // gives decimal with two spaces.
                    switch (LengthBase)
                    {
                        case 10:
                            return _Length.ToString() + "  ";
                        case 16:
                            return _Length.ToString("X") + " h";
                        default:
                            return (_Length.ToString() + "  ");
                    }
                }
                catch
                {
                    return "-";
                }
            }
            set
            {
                try
                {
                    // Changing _Length also changes how many bits the next Value read keeps and
                    // how wide its binary and hex forms are.
                    _Length = Convert.ToInt32(value.Split(' ')[0], (LengthBase == 16) ? 16 : 10);
                }
                catch { _Length = 0; }
            }
        }

    }

}
