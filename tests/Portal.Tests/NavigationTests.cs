using System;
using cz.belletix.isor.Utils;
using Xunit;

namespace Portal.Tests
{
    /// <summary>
    /// The frame's navigation: return addresses (AppUrlParameters) on the session's NavigationStack.
    /// </summary>
    public class NavigationTests
    {
        private static AppUrlParameters Screen(string pgUrl, string idZajisteni)
        {
            AppUrlParameters p = new AppUrlParameters();
            p.IdTab = "RCB";
            p.PgUrl = pgUrl;
            if (idZajisteni != null)
                p.AddParameter("idZajisteni", idZajisteni);
            return p;
        }

        [Fact]
        public void ParametersKeepOneValuePerKeyAndAreEncoded()
        {
            AppUrlParameters p = Screen("KartaZajisteni/KZ_Filtr.ascx", null);
            p.AddParameter("idtab", "Rcb");
            p.AddParameter("KodUloha", "CS");

            Assert.Equal("IdTab=Rcb&PgUrl=KartaZajisteni%2fKZ_Filtr.ascx&KodUloha=CS", p.GetUrlParamString());
            Assert.Equal("IdTab=Rcb&PgUrl=KartaZajisteni/KZ_Filtr.ascx&KodUloha=CS", p.GetUrlParamString(false));
        }

        [Fact]
        public void PopUrlSkipsTheCurrentScreenAndReturnsThePreviousOne()
        {
            NavigationStack ns = new NavigationStack();
            ns.PushOrSetTopUrl(Screen("KartaZajisteni/KZ_Filtr.ascx", null));
            ns.PushUrl(Screen("KartaZajisteni/KZ_Zalozky.ascx", "5"));

            string url = ns.PopUrl("KartaZajisteni/KZ_Zalozky.ascx");

            Assert.Equal("/app/MainFrame.aspx?IdTab=RCB&PgUrl=KartaZajisteni%2fKZ_Filtr.ascx", url);
            Assert.True(ns.IsEmpty);
        }

        [Fact]
        public void PopUrlWithParamSkipsOnlyTheSameRecord()
        {
            NavigationStack ns = new NavigationStack();
            ns.PushUrl(Screen("KartaZajisteni/KZ_Zalozky.ascx", "4"));
            ns.PushUrl(Screen("KartaZajisteni/KZ_Zalozky.ascx", "5"));

            string url = ns.PopUrlWithParam("KartaZajisteni/KZ_Zalozky.ascx", "idZajisteni", Screen("KartaZajisteni/KZ_Zalozky.ascx", "5"));

            Assert.EndsWith("idZajisteni=4", url);
        }

        [Fact]
        public void EmptyStackThrowsUnlessADefaultIsGiven()
        {
            NavigationStack ns = new NavigationStack();

            Assert.Throws<InvalidOperationException>(() => ns.PopUrl("KartaZajisteni/KZ_SupervizePartner.ascx"));
            Assert.Equal("/app/MainFrame.aspx?IdTab=RCB&PgUrl=Mimemex%2fDesktop.ascx",
                ns.PopUrl("KartaZajisteni/KZ_Duplicity.ascx", Screen("Mimemex/Desktop.ascx", null)));
        }
    }
}
