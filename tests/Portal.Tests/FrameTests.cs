/*
 * Checks the frame's answers through PortalFixture.Get, which follows no redirects and can send a
 * user by basic authentication. The cases are the root redirect, the 404 page for an unknown
 * control, sign-in with and without a named user, and refusal of an unknown user.
 */
using System.Net;
using Xunit;

namespace Portal.Tests
{
    /// <summary>
    /// The portal frame (MainFrame.aspx) as ./start serves it: first screen, sign-in, unknown screen.
    /// </summary>
    [Collection("Portal")]
    public class FrameTests
    {
        private readonly PortalFixture portal;

        public FrameTests(PortalFixture portal)
        {
            this.portal = portal;
        }

        [Fact]
        public void RootOpensTheFirstScreenInTheFrame()
        {
            PortalResponse r = portal.Get("");

            // Because redirects are not followed, the test sees the 302 and its Location header.
            // The %2f in it is the encoded slash of the control path.
            Assert.Equal(302, r.StatusCode);
            Assert.EndsWith("/app/MainFrame.aspx?IdTab=RCB&PgUrl=KartaZajisteni%2fKZ_Filtr.ascx&KodUloha=CS", r.Location);
        }

        [Fact]
        public void PgUrlNamingNoControlGivesThePortalsErrorMessage()
        {
            PortalResponse r = portal.Get("app/MainFrame.aspx?IdTab=RCB&PgUrl=KartaZajisteni%2fNeni.ascx");
            string body = WebUtility.HtmlDecode(r.Body);

            // The page is a 404 and still the whole frame, since the form frmMain is in the body.
            Assert.Equal(404, r.StatusCode);
            Assert.Contains("Požadovaná stránka KartaZajisteni/Neni.ascx neexistuje.", body);
            Assert.Contains("id=\"frmMain\"", body);
            // Without a user in the request the frame signs in the web.config portal user.
            Assert.Contains("Portál Uživatel", body);
        }

        [Fact]
        public void UserNamedByTheRequestIsSignedInWithoutTheDomain()
        {
            // The domain-qualified name signs in as the same portal user the default case shows.
            PortalResponse r = portal.Get("app/MainFrame.aspx?IdTab=RCB&PgUrl=KartaZajisteni%2fNeni.ascx", "DOMENA\\ISOR");

            Assert.Contains("Portál Uživatel", WebUtility.HtmlDecode(r.Body));
        }

        [Fact]
        public void UserUnknownToThePortalIsRefused()
        {
            PortalResponse r = portal.Get("app/MainFrame.aspx?IdTab=RCB&PgUrl=KartaZajisteni%2fKZ_Filtr.ascx", "neznamy");
            string body = WebUtility.HtmlDecode(r.Body);

            // An unknown user gets 403 and a message naming that user, and no signed-in user
            // appears.
            Assert.Equal(403, r.StatusCode);
            Assert.Contains("Uživatel neznamy nemá přístup do portálu ISOR.", body);
            Assert.DoesNotContain("Portál Uživatel", body);
        }
    }
}
