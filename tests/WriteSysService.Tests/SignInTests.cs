using Xunit;

[Collection("service")]
public class SignInTests
{
    private readonly ServiceFixture fx;
    public SignInTests(ServiceFixture fx) { this.fx = fx; }

    // J01: the client lets a user in only on "02"; no registration scheme exists, so the check refuses.
    [Fact]
    public void LicenceCheckRefuses()
    {
        Assert.Equal("03", fx.Service.CheckReg());
    }
}
