/*
 * Each fact calls one family of Module1 functions with literal inputs and compares the results,
 * and no fact prepares state for another. The expected values pin edges and worked cases, so a
 * change to any table or tolerance shows up as a single failing assert.
 */
using Xunit;

/// <summary>
/// The barcode reading math and the barcode writing helpers of the first commit.
/// </summary>
public class BarcodeMathTests
{
    [Fact]
    public void EncodeElementShiftsOneBitOrRejects()
    {
        // Starting from 1, an accepted width shifts it left and appends one bit: 10 of 40 gives 3
        // (binary 11) and 3 of 40 gives 2 (binary 10). 255 is the rejection value, returned here
        // for 20 and for 0.
        Assert.Equal(3, Module1.EncodeElement72(1, 10, 40));
        Assert.Equal(2, Module1.EncodeElement72(1, 3, 40));
        Assert.Equal(255, Module1.EncodeElement72(1, 20, 40));
        Assert.Equal(255, Module1.EncodeElement72(1, 0, 40));
        // The 45 variant follows the same shape: 5 appends a one bit, 2 appends a zero bit, and 10
        // is rejected with 255.
        Assert.Equal(3, Module1.EncodeElement45(1, 5, 40));
        Assert.Equal(2, Module1.EncodeElement45(1, 2, 40));
        Assert.Equal(255, Module1.EncodeElement45(1, 10, 40));
    }

    [Fact]
    public void DecodeElementMapsOntoTheScaleBelowNMinus3()
    {
        // All six decode variants are held to the same two points: 10 of 40 with 15 maps to 2,
        // while 40 of 40 falls outside and returns -1.
        foreach (var decode in new System.Func<uint, uint, uint, int>[] { Module1.DecodeElementA, Module1.DecodeElementB, Module1.DecodeElementC, Module1.DecodeElementD, Module1.DecodeElementE, Module1.DecodeElementF })
        {
            Assert.Equal(2, decode(10, 40, 15));
            Assert.Equal(-1, decode(40, 40, 15));
        }
    }

    [Fact]
    public void WidthChecksAcceptTheirTolerance()
    {
        // The accepted band around 10 at 14 is pinned at both edges: 8 and 12 pass, 7 and 13 fail,
        // so any change to the tolerance moves one of these four asserts.
        Assert.Equal(1, Module1.CheckWidthN(10, 8, 14));
        Assert.Equal(1, Module1.CheckWidthN(10, 12, 14));
        Assert.Equal(0, Module1.CheckWidthN(10, 7, 14));
        Assert.Equal(0, Module1.CheckWidthN(10, 13, 14));
        // For 16 the pair check's edges are 14 and 18 accepted, 13 and 19 rejected, two either
        // way.
        Assert.Equal(1, Module1.CheckWidthPair(16, 14));
        Assert.Equal(1, Module1.CheckWidthPair(16, 18));
        Assert.Equal(0, Module1.CheckWidthPair(16, 13));
        Assert.Equal(0, Module1.CheckWidthPair(16, 19));
    }

    [Fact]
    public void ValidateSignatureFlagsANegativeDifference()
    {
        // Only zero must come back as 0; for 4 the test accepts any non-zero flag rather than one
        // particular value.
        Assert.Equal(0, Module1.ValidateSignature(0));
        Assert.NotEqual(0, Module1.ValidateSignature(4));
    }

    [Fact]
    public void CalculateCheckFoldsBothSignatures()
    {
        // Both calls use 79 as the fourth argument, and moving the third argument from 0 to 1
        // changes the result from 41 to 6, so that argument enters the fold.
        Assert.Equal(41u, Module1.CalculateCheck(0, 0, 0, 79));
        Assert.Equal(6u, Module1.CalculateCheck(0, 0, 1, 79));
    }

    [Fact]
    public void CalculateValue4CountsOrRejects()
    {
        // Widths 2,1,1,1 of 5 modules come third in the standard's order, widths 1,2,1,1 second.
        Assert.Equal(3, Module1.CalculateValue4(0x2111, 5, 4, 0));
        Assert.Equal(2, Module1.CalculateValue4(0x1211, 5, 4, 0));
        // Each hex digit is one element's width, so 0x5111 and 0x2222 both add up to the stated 8
        // modules yet are expected to be rejected with -1; a matching sum alone does not make a
        // pattern valid.
        Assert.Equal(-1, Module1.CalculateValue4(0x5111, 8, 4, 0));
        Assert.Equal(-1, Module1.CalculateValue4(0x2222, 8, 4, 0));
    }

    [Fact]
    public void IntegerRootsLogsAndHypotenuse()
    {
        // 99 lies between 9 squared (81) and 10 squared (100), so the floor root is 9;
        // uint.MaxValue stays below 65536 squared, giving 65535.
        Assert.Equal(9u, Module1.qr_isqrt(99));
        Assert.Equal(10u, Module1.qr_isqrt(100));
        Assert.Equal(65535u, Module1.qr_isqrt(uint.MaxValue));
        // The log counts significant bits: 255 needs 8 and 256 needs 9, while 0 gives 0 and 1
        // gives 1.
        Assert.Equal(0, Module1.qr_ilog(0));
        Assert.Equal(1, Module1.qr_ilog(1));
        Assert.Equal(8, Module1.qr_ilog(255));
        Assert.Equal(9, Module1.qr_ilog(256));
        // Signs are ignored, so (-3, 4) gives 5 and (600, -800) gives 1000.
        Assert.Equal(5u, Module1.qr_ihypot(-3, 4));
        Assert.Equal(1000u, Module1.qr_ihypot(600, -800));
        // int.MinValue has no positive int counterpart, and the call is expected to throw
        // OverflowException.
        Assert.Throws<System.OverflowException>(() => Module1.qr_ihypot(int.MinValue, 0));
    }

    [Fact]
    public void HammingDistanceStopsAtItsLimit()
    {
        // 1011 xor 0001 is 1010, two differing bits; the third argument caps the count, so a limit
        // of 1 stops at 1 and a limit of 0 returns 0.
        Assert.Equal(2, Module1.HammingDistance(0b1011, 0b0001, 32));
        Assert.Equal(1, Module1.HammingDistance(0b1011, 0b0001, 1));
        Assert.Equal(0, Module1.HammingDistance(0b1011, 0b0001, 0));
    }

    [Fact]
    public void CodewordCountPerVersion()
    {
        Assert.Equal(26, Module1.CodewordCount(1));
        Assert.Equal(44, Module1.CodewordCount(2));
        Assert.Equal(196, Module1.CodewordCount(7));
    }

    [Fact]
    public void EdiAndX12AcceptTheSameSet()
    {
        // Both predicates are held to one table: 13, '*', a digit and an upper-case letter are
        // accepted, while a lower-case letter and '#' are not.
        foreach (var accepts in new System.Func<byte, int>[] { Module1.isedi, Module1.isx12 })
        {
            Assert.Equal(1, accepts(13));
            Assert.Equal(1, accepts((byte)'*'));
            Assert.Equal(1, accepts((byte)'5'));
            Assert.Equal(1, accepts((byte)'Q'));
            Assert.Equal(0, accepts((byte)'a'));
            Assert.Equal(0, accepts((byte)'#'));
        }
    }

    [Fact]
    public void ModesByCharacterClass()
    {
        // The high bytes land in the same classes as the low ones: 140 gives 90 as the control
        // byte 10 does, 200 gives 96 as 'A' does, and 240 gives 92 as 'a' does.
        Assert.Equal(90, Module1.parunmodd(10));
        Assert.Equal(97, Module1.parunmodd((byte)'5'));
        Assert.Equal(96, Module1.parunmodd((byte)'A'));
        Assert.Equal(92, Module1.parunmodd((byte)'a'));
        Assert.Equal(90, Module1.parunmodd(140));
        Assert.Equal(96, Module1.parunmodd(200));
        Assert.Equal(92, Module1.parunmodd(240));
        // quelmode takes a signed byte, so -56 stands for the byte 200 and joins 1 in 901; digits
        // give 902, and both a letter and a tab give 900.
        Assert.Equal(902, Module1.quelmode((sbyte)'5'));
        Assert.Equal(900, Module1.quelmode((sbyte)'A'));
        Assert.Equal(900, Module1.quelmode((sbyte)'\t'));
        Assert.Equal(901, Module1.quelmode(-56));
        Assert.Equal(901, Module1.quelmode(1));
    }

    [Fact]
    public void DigitsAndLettersConvertBothWays()
    {
        // ctoi and itoc invert each other on both sides of the digit boundary: '7' with 7 and 'A'
        // with 10.
        Assert.Equal(7, Module1.ctoi((sbyte)'7'));
        Assert.Equal(10, Module1.ctoi((sbyte)'A'));
        Assert.Equal((sbyte)'7', Module1.itoc(7));
        Assert.Equal((sbyte)'A', Module1.itoc(10));
    }

    [Fact]
    public void ClassifyByteByRange()
    {
        // 0x41 gives 24, while the high-bit cases alternate between 16 and 32 as the low part
        // rises through 10, 23, 50, 70, 77, 90 and 110.
        Assert.Equal(24, Module1.ClassifyByte(0x41));
        Assert.Equal(16, Module1.ClassifyByte(0x80 | 10));
        Assert.Equal(32, Module1.ClassifyByte(0x80 | 23));
        Assert.Equal(32, Module1.ClassifyByte(0x80 | 50));
        Assert.Equal(16, Module1.ClassifyByte(0x80 | 70));
        Assert.Equal(32, Module1.ClassifyByte(0x80 | 77));
        Assert.Equal(32, Module1.ClassifyByte(0x80 | 90));
        Assert.Equal(16, Module1.ClassifyByte(0x80 | 110));
    }

    [Fact]
    public void StackableAndExtendableSymbologies()
    {
        // 20 is the one value checked by both predicates: it is stackable but not extendable.
        Assert.Equal(1, Module1.is_stackable(20));
        Assert.Equal(1, Module1.is_stackable(60));
        Assert.Equal(1, Module1.is_stackable(129));
        Assert.Equal(0, Module1.is_stackable(58));
        Assert.Equal(1, Module1.is_extendable(13));
        Assert.Equal(1, Module1.is_extendable(130));
        Assert.Equal(0, Module1.is_extendable(20));
    }

    [Fact]
    public void RoundingUpPastTheThreshold()
    {
        // A fraction of 0.05 is not enough to round 2.05 up while 0.2 is, and -2.5 goes to -2,
        // upward.
        Assert.Equal(2, Module1.roundup(2.05f));
        Assert.Equal(3, Module1.roundup(2.2f));
        Assert.Equal(-2, Module1.roundup(-2.5f));
        // froundup keeps 3.005 exactly as given and lifts 3.2 to 4.0.
        Assert.Equal(3.005f, Module1.froundup(3.005f));
        Assert.Equal(4.0f, Module1.froundup(3.2f));
    }

    [Fact]
    public void CombinationsOfNOverR()
    {
        // 5 over 2 and 5 over 3 both give 10, pinning the symmetry C(n, r) = C(n, n - r); 4 over 0
        // is the empty choice, 1.
        Assert.Equal(10, Module1.combins(5, 2));
        Assert.Equal(10, Module1.combins(5, 3));
        Assert.Equal(20, Module1.combins(6, 3));
        Assert.Equal(1, Module1.combins(4, 0));
    }
}
