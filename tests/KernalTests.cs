/*
 * Tests the wrapper types by casting the address of a plain int to each wrapper pointer, so each
 * value is one 32-bit int.
 */
using Xunit;

public unsafe class KernalTests
{
    [Fact]
    public void CloseKeyReturnsTheNativeStatus()
    {
        var regedit = new RegeditOperate();
        Assert.Equal(0, regedit.CloseKey((HKEY__*)unchecked((int)0x80000001)));
        // A null key is expected to give status 6, not an exception.
        Assert.Equal(6, regedit.CloseKey(null));
    }

    [Fact]
    public void QStringCopiesThenReleases()
    {
        int s = 7, c = 0;
        // The source stays 7 after the copy.
        QString.CopyFrom((QString*)&c, (QString*)&s);
        Assert.Equal(new[] { 7, 7 }, new[] { c, s });
        // `Release` must reset the destination int to 0.
        QString.Release((QString*)&c);
        Assert.Equal(0, c);
    }

    [Fact]
    public void FixedIntsCopyTheirInt()
    {
        int s = 5, a = 0, b = 0, c = 0, d = 0;
        // Each type gets its own destination, which starts at 0. A copy that fails leaves a 0 in
        // its array position.
        FixedIntA.CopyFrom((FixedIntA*)&a, (FixedIntA*)&s);
        FixedIntB.CopyFrom((FixedIntB*)&b, (FixedIntB*)&s);
        FixedIntC.CopyFrom((FixedIntC*)&c, (FixedIntC*)&s);
        FixedIntD.CopyFrom((FixedIntD*)&d, (FixedIntD*)&s);
        Assert.Equal(new[] { 5, 5, 5, 5 }, new[] { a, b, c, d });
    }
}
