//===========================================================
// ビット検出テーブル
//===========================================================
public class BitDetectionTB
{
    public ushort[] uiMixIndex;
    public ushort[] uiCondition;
    public uint[] uiValue;
    public string[] strMemo;

    //---------------------------------------------------
    //　デストラクタ
    //---------------------------------------------------
    ~BitDetectionTB()
    {
        // The finalizer only drops the four array references; no unmanaged resource is held.
        uiMixIndex = null;
        uiCondition = null;
        uiValue = null;
        strMemo = null;
    }

    public BitDetectionTB()
    {
        // Each of the four arrays is sized to eight entries; numeric entries start at zero and
        // strMemo entries at null.
        uiCondition = new ushort[8];
        uiValue = new uint[8];
        uiMixIndex = new ushort[8];
        strMemo = new string[8];
    }
}
