/// <summary>
/// Holds one fixed table of PlayerInfo records and nothing else: a single static jagged array,
/// built once when the type is first used and read directly by index. The table has 50 groups of
/// exactly five entries. Every entry in a group repeats the same first constructor argument. Across
/// groups, those first arguments rise strictly from 1 to 88, with gaps. No lookup method exists, so
/// callers must deal with the gaps and the order inside each group themselves.
/// </summary>
public class PlayerInfoData
{
    /// <summary>
    /// The outer index is a zero-based position, not the group's first argument: datas[0] holds the
    /// 1 entries, datas[1] the 3 entries and datas[49] the 88 entries. Finding a group by that
    /// number therefore needs a search, and a value that is absent, such as 2, matches nothing.
    /// Within a group the second argument takes each value 1 to 5 once, in varying order, so
    /// datas[i][j] is not entry j+1. readonly fixes only the outer reference, so inner slots can
    /// still be reassigned.
    /// </summary>
    public static readonly PlayerInfo[][] datas =
    {
        new[]
        {
            new PlayerInfo(1, 1, 2, 115, "head04", 62f, 95f, 100f, 150f, 25f),
            new PlayerInfo(1, 2, 1, 113, "head02", 55f, 90f, 100f, 150f, 25f),
            new PlayerInfo(1, 3, 0, 114, "head03", 58f, 90f, 100f, 150f, 25f),
            new PlayerInfo(1, 4, 1, 112, "head01", 52f, 90f, 100f, 150f, 25f),
            new PlayerInfo(1, 5, 0, 116, "head05", 55f, 90f, 100f, 150f, 25f)
        },
        new[]
        {
            new PlayerInfo(3, 1, 2, 113, "head02", 60f, 120f, 110f, 150f, 25f),
            new PlayerInfo(3, 3, 1, 115, "head04", 67f, 110f, 110f, 150f, 25f),
            new PlayerInfo(3, 2, 2, 114, "head03", 63f, 110f, 100f, 150f, 25f),
            new PlayerInfo(3, 4, 0, 112, "head01", 52f, 110f, 100f, 150f, 25f),
            new PlayerInfo(3, 5, 1, 117, "head06", 68f, 110f, 100f, 150f, 25f)
        },
        new[]
        {
            new PlayerInfo(5, 5, 2, 117, "head06", 58f, 150f, 110f, 150f, 27.5f),
            new PlayerInfo(5, 3, 1, 115, "head04", 55f, 130f, 110f, 150f, 27.5f),
            new PlayerInfo(5, 2, 2, 112, "head01", 63f, 130f, 90f, 150f, 27.5f),
            new PlayerInfo(5, 4, 1, 113, "head02", 55f, 120f, 100f, 150f, 27.5f),
            new PlayerInfo(5, 1, 0, 114, "head03", 63f, 120f, 100f, 150f, 27.5f)
        },
        new[]
        {
            new PlayerInfo(6, 4, 3, 117, "head06", 58f, 150f, 110f, 150f, 27.5f),
            new PlayerInfo(6, 1, 1, 113, "head02", 55f, 140f, 100f, 150f, 27.5f),
            new PlayerInfo(6, 3, 0, 114, "head03", 63f, 130f, 100f, 150f, 27.5f),
            new PlayerInfo(6, 2, 1, 115, "head04", 55f, 120f, 100f, 150f, 27.5f),
            new PlayerInfo(6, 5, 2, 116, "head05", 63f, 120f, 100f, 150f, 27.5f)
        },
        new[]
        {
            new PlayerInfo(10, 3, 3, 117, "head06", 58f, 150f, 130f, 150f, 27.5f),
            new PlayerInfo(10, 2, 2, 113, "head02", 55f, 130f, 120f, 150f, 27.5f),
            new PlayerInfo(10, 1, 1, 114, "head03", 63f, 130f, 100f, 150f, 27.5f),
            new PlayerInfo(10, 4, 0, 115, "head04", 55f, 120f, 100f, 150f, 27.5f),
            new PlayerInfo(10, 5, 2, 112, "head01", 63f, 120f, 100f, 150f, 27.5f)
        },
        new[]
        {
            new PlayerInfo(12, 2, 3, 117, "head06", 58f, 160f, 120f, 150f, 30f),
            new PlayerInfo(12, 4, 1, 113, "head02", 55f, 140f, 120f, 150f, 30f),
            new PlayerInfo(12, 3, 2, 112, "head01", 63f, 140f, 110f, 150f, 30f),
            new PlayerInfo(12, 1, 1, 115, "head04", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(12, 5, 2, 114, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(13, 1, 3, 117, "head06", 58f, 160f, 120f, 150f, 30f),
            new PlayerInfo(13, 2, 1, 113, "head02", 55f, 140f, 110f, 150f, 30f),
            new PlayerInfo(13, 3, 2, 115, "head04", 63f, 140f, 100f, 150f, 30f),
            new PlayerInfo(13, 4, 1, 116, "head05", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(13, 5, 2, 114, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(15, 5, 4, 117, "head06", 58f, 160f, 130f, 150f, 30f),
            new PlayerInfo(15, 2, 3, 113, "head02", 55f, 150f, 120f, 150f, 30f),
            new PlayerInfo(15, 3, 2, 116, "head05", 63f, 140f, 110f, 150f, 30f),
            new PlayerInfo(15, 4, 1, 112, "head01", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(15, 1, 2, 114, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(16, 4, 4, 117, "head06", 58f, 160f, 130f, 150f, 30f),
            new PlayerInfo(16, 2, 1, 115, "head04", 55f, 150f, 120f, 150f, 30f),
            new PlayerInfo(16, 3, 2, 114, "head03", 63f, 140f, 110f, 150f, 30f),
            new PlayerInfo(16, 1, 1, 112, "head01", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(16, 5, 2, 113, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(18, 4, 4, 117, "head06", 58f, 160f, 130f, 150f, 30f),
            new PlayerInfo(18, 2, 1, 115, "head04", 55f, 150f, 130f, 150f, 30f),
            new PlayerInfo(18, 3, 2, 114, "head03", 63f, 140f, 110f, 150f, 30f),
            new PlayerInfo(18, 1, 1, 116, "head05", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(18, 5, 2, 113, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(19, 4, 4, 117, "head06", 58f, 170f, 130f, 150f, 30f),
            new PlayerInfo(19, 2, 1, 112, "head01", 55f, 150f, 120f, 150f, 30f),
            new PlayerInfo(19, 3, 2, 114, "head03", 63f, 140f, 110f, 150f, 30f),
            new PlayerInfo(19, 1, 1, 116, "head05", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(19, 5, 2, 113, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(21, 3, 4, 117, "head06", 58f, 170f, 140f, 140f, 30f),
            new PlayerInfo(21, 2, 3, 115, "head04", 55f, 150f, 120f, 140f, 30f),
            new PlayerInfo(21, 1, 2, 114, "head03", 63f, 140f, 110f, 140f, 30f),
            new PlayerInfo(21, 4, 0, 113, "head02", 55f, 130f, 110f, 140f, 30f),
            new PlayerInfo(21, 5, 2, 112, "head01", 63f, 130f, 110f, 140f, 30f)
        },
        new[]
        {
            new PlayerInfo(22, 2, 4, 117, "head06", 58f, 170f, 140f, 150f, 30f),
            new PlayerInfo(22, 1, 1, 113, "head02", 55f, 150f, 120f, 150f, 30f),
            new PlayerInfo(22, 3, 0, 112, "head03", 63f, 140f, 110f, 150f, 30f),
            new PlayerInfo(22, 4, 1, 115, "head02", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(22, 5, 0, 114, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(24, 1, 4, 117, "head06", 58f, 170f, 140f, 150f, 30f),
            new PlayerInfo(24, 2, 2, 116, "head05", 55f, 160f, 130f, 150f, 30f),
            new PlayerInfo(24, 3, 2, 115, "head04", 63f, 140f, 120f, 150f, 30f),
            new PlayerInfo(24, 4, 1, 113, "head02", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(24, 5, 2, 114, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(26, 2, 3, 117, "head06", 58f, 170f, 140f, 150f, 30f),
            new PlayerInfo(26, 1, 1, 115, "head04", 55f, 150f, 130f, 150f, 30f),
            new PlayerInfo(26, 3, 2, 116, "head05", 63f, 140f, 120f, 150f, 30f),
            new PlayerInfo(26, 4, 1, 113, "head02", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(26, 5, 0, 114, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(27, 2, 3, 117, "head06", 58f, 170f, 150f, 150f, 30f),
            new PlayerInfo(27, 1, 1, 116, "head05", 55f, 150f, 130f, 150f, 30f),
            new PlayerInfo(27, 3, 2, 112, "head01", 63f, 140f, 120f, 150f, 30f),
            new PlayerInfo(27, 4, 1, 113, "head02", 55f, 130f, 110f, 150f, 30f),
            new PlayerInfo(27, 5, 0, 114, "head03", 63f, 130f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(30, 3, 4, 117, "head06", 58f, 170f, 160f, 140f, 30f),
            new PlayerInfo(30, 2, 3, 112, "head01", 55f, 160f, 140f, 140f, 30f),
            new PlayerInfo(30, 1, 2, 114, "head03", 63f, 150f, 110f, 140f, 30f),
            new PlayerInfo(30, 4, 1, 116, "head05", 55f, 130f, 110f, 140f, 30f),
            new PlayerInfo(30, 5, 2, 113, "head03", 63f, 130f, 110f, 140f, 30f)
        },
        new[]
        {
            new PlayerInfo(32, 4, 4, 117, "head06", 58f, 170f, 160f, 150f, 30f),
            new PlayerInfo(32, 2, 3, 112, "head01", 55f, 150f, 140f, 150f, 30f),
            new PlayerInfo(32, 3, 2, 113, "head03", 63f, 150f, 120f, 150f, 30f),
            new PlayerInfo(32, 1, 1, 116, "head05", 55f, 140f, 110f, 150f, 30f),
            new PlayerInfo(32, 5, 0, 114, "head03", 63f, 140f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(33, 5, 4, 117, "head06", 58f, 170f, 160f, 150f, 30f),
            new PlayerInfo(33, 2, 2, 115, "head04", 55f, 160f, 130f, 150f, 30f),
            new PlayerInfo(33, 3, 3, 114, "head03", 63f, 150f, 120f, 150f, 30f),
            new PlayerInfo(33, 4, 1, 116, "head05", 55f, 150f, 110f, 150f, 30f),
            new PlayerInfo(33, 1, 2, 113, "head03", 63f, 150f, 110f, 150f, 30f)
        },
        new[]
        {
            new PlayerInfo(35, 5, 5, 117, "head06", 58f, 175f, 160f, 160f, 30f),
            new PlayerInfo(35, 4, 4, 115, "head04", 55f, 160f, 140f, 160f, 30f),
            new PlayerInfo(35, 3, 2, 114, "head03", 63f, 150f, 130f, 160f, 30f),
            new PlayerInfo(35, 2, 1, 116, "head05", 55f, 130f, 130f, 160f, 30f),
            new PlayerInfo(35, 1, 2, 112, "head03", 63f, 130f, 130f, 160f, 30f)
        },
        new[]
        {
            new PlayerInfo(37, 5, 5, 117, "head06", 58f, 175f, 160f, 160f, 30f),
            new PlayerInfo(37, 2, 4, 113, "head02", 55f, 160f, 140f, 160f, 30f),
            new PlayerInfo(37, 3, 3, 116, "head05", 63f, 150f, 130f, 160f, 30f),
            new PlayerInfo(37, 4, 1, 114, "head03", 55f, 140f, 130f, 160f, 30f),
            new PlayerInfo(37, 1, 2, 115, "head04", 63f, 140f, 130f, 160f, 30f)
        },
        new[]
        {
            new PlayerInfo(41, 4, 5, 117, "head06", 58f, 180f, 160f, 160f, 30f),
            new PlayerInfo(41, 2, 3, 116, "head05", 55f, 160f, 140f, 160f, 30f),
            new PlayerInfo(41, 3, 2, 115, "head04", 63f, 150f, 130f, 160f, 30f),
            new PlayerInfo(41, 1, 1, 113, "head02", 55f, 130f, 130f, 160f, 30f),
            new PlayerInfo(41, 5, 2, 114, "head03", 63f, 130f, 130f, 160f, 30f)
        },
        new[]
        {
            new PlayerInfo(44, 3, 5, 117, "head06", 58f, 180f, 160f, 160f, 32.5f),
            new PlayerInfo(44, 2, 4, 112, "head01", 55f, 160f, 140f, 150f, 32.5f),
            new PlayerInfo(44, 1, 3, 116, "head05", 63f, 150f, 130f, 140f, 32.5f),
            new PlayerInfo(44, 4, 1, 113, "head02", 55f, 150f, 120f, 140f, 32.5f),
            new PlayerInfo(44, 5, 2, 114, "head03", 63f, 150f, 120f, 140f, 32.5f)
        },
        new[]
        {
            new PlayerInfo(46, 2, 5, 117, "head06", 58f, 170f, 170f, 160f, 32.5f),
            new PlayerInfo(46, 1, 4, 112, "head01", 55f, 170f, 160f, 150f, 32.5f),
            new PlayerInfo(46, 3, 3, 114, "head03", 63f, 140f, 140f, 140f, 32.5f),
            new PlayerInfo(46, 4, 1, 113, "head02", 55f, 140f, 130f, 140f, 32.5f),
            new PlayerInfo(46, 5, 2, 116, "head05", 63f, 140f, 130f, 140f, 32.5f)
        },
        new[]
        {
            new PlayerInfo(48, 1, 5, 117, "head06", 58f, 180f, 160f, 160f, 32.5f),
            new PlayerInfo(48, 2, 4, 112, "head01", 55f, 150f, 150f, 150f, 32.5f),
            new PlayerInfo(48, 3, 2, 116, "head05", 63f, 140f, 140f, 140f, 32.5f),
            new PlayerInfo(48, 4, 1, 113, "head02", 55f, 140f, 130f, 140f, 32.5f),
            new PlayerInfo(48, 5, 2, 114, "head03", 63f, 140f, 130f, 140f, 32.5f)
        },
        new[]
        {
            new PlayerInfo(49, 2, 6, 117, "head06", 58f, 180f, 160f, 160f, 32.5f),
            new PlayerInfo(49, 1, 5, 116, "head05", 55f, 160f, 150f, 150f, 32.5f),
            new PlayerInfo(49, 3, 4, 112, "head01", 63f, 160f, 140f, 140f, 32.5f),
            new PlayerInfo(49, 4, 1, 113, "head02", 55f, 150f, 130f, 140f, 32.5f),
            new PlayerInfo(49, 5, 2, 114, "head03", 63f, 150f, 130f, 140f, 32.5f)
        },
        new[]
        {
            new PlayerInfo(52, 3, 6, 117, "head06", 58f, 180f, 160f, 160f, 35f),
            new PlayerInfo(52, 2, 5, 112, "head01", 55f, 150f, 150f, 150f, 35f),
            new PlayerInfo(52, 1, 2, 116, "head05", 63f, 150f, 140f, 140f, 35f),
            new PlayerInfo(52, 4, 3, 113, "head02", 55f, 140f, 130f, 140f, 35f),
            new PlayerInfo(52, 5, 2, 114, "head03", 63f, 140f, 130f, 140f, 35f)
        },
        new[]
        {
            new PlayerInfo(53, 4, 7, 117, "head06", 58f, 180f, 160f, 160f, 37.5f),
            new PlayerInfo(53, 2, 6, 115, "head04", 55f, 160f, 150f, 150f, 37.5f),
            new PlayerInfo(53, 3, 4, 116, "head05", 63f, 150f, 140f, 140f, 37.5f),
            new PlayerInfo(53, 1, 2, 113, "head02", 55f, 140f, 130f, 140f, 37.5f),
            new PlayerInfo(53, 5, 3, 114, "head03", 63f, 140f, 130f, 140f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(56, 5, 7, 117, "head06", 58f, 180f, 160f, 160f, 32.5f),
            new PlayerInfo(56, 2, 5, 115, "head04", 55f, 160f, 150f, 150f, 32.5f),
            new PlayerInfo(56, 3, 4, 116, "head05", 63f, 150f, 140f, 140f, 32.5f),
            new PlayerInfo(56, 4, 3, 113, "head02", 55f, 150f, 130f, 140f, 32.5f),
            new PlayerInfo(56, 1, 2, 114, "head03", 63f, 150f, 130f, 140f, 32.5f)
        },
        new[]
        {
            new PlayerInfo(57, 5, 7, 117, "head06", 58f, 190f, 160f, 160f, 35f),
            new PlayerInfo(57, 4, 6, 115, "head04", 55f, 165f, 150f, 150f, 35f),
            new PlayerInfo(57, 3, 5, 116, "head05", 63f, 155f, 140f, 140f, 35f),
            new PlayerInfo(57, 2, 3, 113, "head02", 55f, 140f, 130f, 140f, 35f),
            new PlayerInfo(57, 1, 2, 114, "head03", 63f, 140f, 130f, 140f, 35f)
        },
        new[]
        {
            new PlayerInfo(58, 5, 8, 117, "head06", 58f, 190f, 160f, 160f, 35f),
            new PlayerInfo(58, 2, 7, 115, "head04", 55f, 160f, 150f, 150f, 35f),
            new PlayerInfo(58, 3, 5, 116, "head05", 63f, 155f, 140f, 140f, 35f),
            new PlayerInfo(58, 4, 3, 113, "head02", 55f, 150f, 130f, 140f, 35f),
            new PlayerInfo(58, 1, 2, 114, "head03", 63f, 150f, 130f, 140f, 35f)
        },
        new[]
        {
            new PlayerInfo(59, 5, 8, 117, "head06", 58f, 190f, 160f, 160f, 35f),
            new PlayerInfo(59, 2, 7, 115, "head04", 55f, 160f, 150f, 150f, 35f),
            new PlayerInfo(59, 3, 5, 116, "head05", 63f, 155f, 140f, 140f, 35f),
            new PlayerInfo(59, 4, 3, 113, "head02", 55f, 150f, 130f, 140f, 35f),
            new PlayerInfo(59, 1, 2, 114, "head03", 63f, 150f, 130f, 140f, 35f)
        },
        new[]
        {
            new PlayerInfo(61, 4, 8, 117, "head06", 58f, 190f, 160f, 160f, 32.5f),
            new PlayerInfo(61, 2, 7, 115, "head04", 55f, 160f, 150f, 150f, 32.5f),
            new PlayerInfo(61, 3, 4, 116, "head05", 63f, 155f, 140f, 140f, 32.5f),
            new PlayerInfo(61, 1, 6, 113, "head02", 55f, 150f, 130f, 140f, 32.5f),
            new PlayerInfo(61, 5, 2, 114, "head03", 63f, 150f, 130f, 140f, 32.5f)
        },
        new[]
        {
            new PlayerInfo(63, 3, 8, 117, "head06", 58f, 190f, 180f, 160f, 35f),
            new PlayerInfo(63, 2, 6, 115, "head04", 55f, 180f, 170f, 150f, 35f),
            new PlayerInfo(63, 1, 5, 116, "head05", 63f, 165f, 160f, 140f, 35f),
            new PlayerInfo(63, 4, 4, 113, "head02", 55f, 150f, 150f, 140f, 35f),
            new PlayerInfo(63, 5, 7, 114, "head03", 63f, 150f, 150f, 140f, 35f)
        },
        new[]
        {
            new PlayerInfo(64, 2, 9, 117, "head06", 58f, 190f, 180f, 160f, 35f),
            new PlayerInfo(64, 1, 8, 115, "head04", 55f, 180f, 170f, 150f, 35f),
            new PlayerInfo(64, 3, 7, 116, "head05", 63f, 150f, 160f, 140f, 35f),
            new PlayerInfo(64, 4, 6, 113, "head02", 55f, 150f, 150f, 140f, 35f),
            new PlayerInfo(64, 5, 5, 114, "head03", 63f, 150f, 150f, 140f, 35f)
        },
        new[]
        {
            new PlayerInfo(68, 1, 9, 117, "head06", 58f, 190f, 170f, 180f, 35f),
            new PlayerInfo(68, 2, 7, 115, "head04", 55f, 180f, 160f, 170f, 35f),
            new PlayerInfo(68, 3, 8, 116, "head05", 63f, 140f, 150f, 160f, 35f),
            new PlayerInfo(68, 4, 6, 113, "head02", 55f, 140f, 140f, 150f, 35f),
            new PlayerInfo(68, 5, 5, 114, "head03", 63f, 140f, 140f, 150f, 35f)
        },
        new[]
        {
            new PlayerInfo(69, 1, 0, 112, "head01", 42f, 190f, 170f, 180f, 35f),
            new PlayerInfo(69, 2, 1, 113, "head02", 55f, 160f, 160f, 170f, 35f),
            new PlayerInfo(69, 3, 2, 114, "head03", 63f, 150f, 150f, 160f, 35f),
            new PlayerInfo(69, 4, 3, 115, "head03", 63f, 150f, 140f, 150f, 35f),
            new PlayerInfo(69, 5, 4, 116, "head03", 63f, 150f, 140f, 150f, 35f)
        },
        new[]
        {
            new PlayerInfo(72, 1, 0, 112, "head01", 42f, 190f, 180f, 190f, 35f),
            new PlayerInfo(72, 2, 1, 113, "head02", 55f, 160f, 170f, 190f, 35f),
            new PlayerInfo(72, 3, 2, 114, "head03", 63f, 150f, 160f, 190f, 35f),
            new PlayerInfo(72, 4, 3, 115, "head03", 63f, 140f, 150f, 190f, 35f),
            new PlayerInfo(72, 5, 4, 116, "head03", 63f, 140f, 150f, 190f, 35f)
        },
        new[]
        {
            new PlayerInfo(74, 1, 0, 112, "head01", 42f, 190f, 180f, 190f, 35f),
            new PlayerInfo(74, 2, 1, 113, "head02", 55f, 160f, 170f, 190f, 35f),
            new PlayerInfo(74, 3, 2, 114, "head03", 63f, 150f, 160f, 190f, 35f),
            new PlayerInfo(74, 4, 3, 115, "head03", 63f, 150f, 150f, 190f, 35f),
            new PlayerInfo(74, 5, 4, 116, "head03", 63f, 150f, 150f, 190f, 35f)
        },
        new[]
        {
            new PlayerInfo(76, 1, 0, 112, "head01", 42f, 190f, 180f, 190f, 35f),
            new PlayerInfo(76, 2, 1, 113, "head02", 55f, 160f, 170f, 190f, 35f),
            new PlayerInfo(76, 3, 2, 114, "head03", 63f, 150f, 160f, 190f, 35f),
            new PlayerInfo(76, 4, 3, 115, "head03", 63f, 150f, 150f, 190f, 35f),
            new PlayerInfo(76, 5, 4, 116, "head03", 63f, 150f, 150f, 190f, 35f)
        },
        new[]
        {
            new PlayerInfo(77, 1, 0, 112, "head01", 42f, 190f, 190f, 190f, 35f),
            new PlayerInfo(77, 2, 1, 113, "head02", 55f, 160f, 180f, 190f, 35f),
            new PlayerInfo(77, 3, 2, 114, "head03", 63f, 150f, 170f, 190f, 35f),
            new PlayerInfo(77, 4, 3, 115, "head03", 63f, 140f, 160f, 190f, 35f),
            new PlayerInfo(77, 5, 4, 116, "head03", 63f, 140f, 160f, 190f, 35f)
        },
        new[]
        {
            new PlayerInfo(78, 1, 0, 112, "head01", 42f, 190f, 180f, 200f, 35f),
            new PlayerInfo(78, 2, 1, 113, "head02", 55f, 160f, 170f, 200f, 35f),
            new PlayerInfo(78, 3, 2, 114, "head03", 63f, 150f, 160f, 200f, 35f),
            new PlayerInfo(78, 4, 3, 115, "head03", 63f, 140f, 150f, 200f, 35f),
            new PlayerInfo(78, 5, 4, 116, "head03", 63f, 140f, 150f, 200f, 35f)
        },
        new[]
        {
            new PlayerInfo(81, 1, 0, 112, "head01", 42f, 190f, 200f, 200f, 37.5f),
            new PlayerInfo(81, 2, 1, 113, "head02", 55f, 180f, 180f, 200f, 37.5f),
            new PlayerInfo(81, 3, 2, 114, "head03", 63f, 160f, 170f, 200f, 37.5f),
            new PlayerInfo(81, 4, 3, 115, "head03", 63f, 150f, 160f, 200f, 37.5f),
            new PlayerInfo(81, 5, 4, 116, "head03", 63f, 150f, 160f, 200f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(82, 1, 0, 112, "head01", 42f, 190f, 200f, 200f, 37.5f),
            new PlayerInfo(82, 2, 1, 113, "head02", 55f, 180f, 180f, 200f, 37.5f),
            new PlayerInfo(82, 3, 2, 114, "head03", 63f, 160f, 170f, 200f, 37.5f),
            new PlayerInfo(82, 4, 3, 115, "head03", 63f, 150f, 160f, 200f, 37.5f),
            new PlayerInfo(82, 5, 4, 116, "head03", 63f, 150f, 160f, 200f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(83, 1, 0, 112, "head01", 42f, 190f, 200f, 200f, 37.5f),
            new PlayerInfo(83, 2, 1, 113, "head02", 55f, 180f, 180f, 200f, 37.5f),
            new PlayerInfo(83, 3, 2, 114, "head03", 63f, 170f, 170f, 200f, 37.5f),
            new PlayerInfo(83, 4, 3, 115, "head03", 63f, 160f, 160f, 200f, 37.5f),
            new PlayerInfo(83, 5, 4, 116, "head03", 63f, 160f, 160f, 200f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(84, 1, 0, 112, "head01", 42f, 190f, 200f, 200f, 37.5f),
            new PlayerInfo(84, 2, 1, 113, "head02", 55f, 180f, 190f, 200f, 37.5f),
            new PlayerInfo(84, 3, 2, 114, "head03", 63f, 170f, 180f, 200f, 37.5f),
            new PlayerInfo(84, 4, 3, 115, "head03", 63f, 160f, 170f, 200f, 37.5f),
            new PlayerInfo(84, 5, 4, 116, "head03", 63f, 160f, 170f, 200f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(85, 1, 0, 112, "head01", 42f, 200f, 200f, 200f, 37.5f),
            new PlayerInfo(85, 2, 1, 113, "head02", 55f, 190f, 190f, 200f, 37.5f),
            new PlayerInfo(85, 3, 2, 114, "head03", 63f, 180f, 180f, 200f, 37.5f),
            new PlayerInfo(85, 4, 3, 115, "head03", 63f, 160f, 170f, 200f, 37.5f),
            new PlayerInfo(85, 5, 4, 116, "head03", 63f, 160f, 170f, 200f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(86, 1, 0, 112, "head01", 42f, 200f, 200f, 200f, 37.5f),
            new PlayerInfo(86, 2, 1, 113, "head02", 55f, 190f, 190f, 200f, 37.5f),
            new PlayerInfo(86, 3, 2, 114, "head03", 63f, 180f, 180f, 200f, 37.5f),
            new PlayerInfo(86, 4, 3, 115, "head03", 63f, 160f, 170f, 200f, 37.5f),
            new PlayerInfo(86, 5, 4, 116, "head03", 63f, 160f, 170f, 200f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(87, 1, 0, 112, "head01", 42f, 200f, 210f, 200f, 37.5f),
            new PlayerInfo(87, 2, 1, 113, "head02", 55f, 190f, 210f, 200f, 37.5f),
            new PlayerInfo(87, 3, 2, 114, "head03", 63f, 180f, 210f, 200f, 37.5f),
            new PlayerInfo(87, 4, 3, 115, "head03", 63f, 160f, 200f, 200f, 37.5f),
            new PlayerInfo(87, 5, 4, 116, "head03", 63f, 160f, 200f, 200f, 37.5f)
        },
        new[]
        {
            new PlayerInfo(88, 1, 0, 112, "head01", 42f, 200f, 210f, 200f, 37.5f),
            new PlayerInfo(88, 2, 1, 113, "head02", 55f, 190f, 210f, 200f, 37.5f),
            new PlayerInfo(88, 3, 2, 114, "head03", 63f, 190f, 200f, 200f, 37.5f),
            new PlayerInfo(88, 4, 3, 115, "head03", 63f, 180f, 200f, 200f, 37.5f),
            new PlayerInfo(88, 5, 4, 116, "head03", 63f, 180f, 200f, 200f, 37.5f)
        }
    };
}
